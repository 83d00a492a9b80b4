/*
 * Checks the sound option: toggling it changes the carousel icon, the music and the stored
 * isSound, and a stored 0 starts the menu muted.
 */
using UnityEngine;
using Xunit;

public class StaticValuesTests
{
	[Fact]
	public void SoundOptionTogglesIconMusicAndStoredSetting()
	{
		MenuScene scene = MainMenuTests.Started();
		scene.Run("click Clicked_Next");

		string off = scene.Run("click Clicked_CurrentButton");
		Assert.Contains("carousel: play | no-sound | Achivement", off);
		Assert.Contains("sound: off, music stopped", off);
		// The default of 1 makes this fail if the key was never stored.
		Assert.Equal(0, PlayerPrefs.GetInt("isSound", 1));
		Assert.Contains("carousel: no-sound | Achivement | Licence", scene.Run("click Clicked_Next"));
		scene.Run("click Clicked_Prev");
		Assert.Contains("sound: on, music playing", scene.Run("click Clicked_CurrentButton"));
		Assert.Equal(1, PlayerPrefs.GetInt("isSound"));
	}

	[Fact]
	public void SoundOptionIsStoredAndDrawnInASceneStartedWithoutStaticValues()
	{
		MenuScene scene = new MenuScene();
		// Deactivated before Start, so GameObject.Find and Describe treat it as absent; the option
		// must still toggle, be drawn and be stored.
		GameObject.Find("Controller_StaticValues").SetActive(false);
		scene.Start();
		scene.Run("click Clicked_Next");

		Assert.Contains("carousel: play | no-sound | Achivement", scene.Run("click Clicked_CurrentButton"));
		Assert.Equal(0, PlayerPrefs.GetInt("isSound", 1));
	}

	[Fact]
	public void StoredSoundOffStartsMutedWithNoMusic()
	{
		// Awake loads the stored 0, so the music never starts.
		string screen = MainMenuTests.Started("isSound 0").Describe();
		Assert.Contains("carousel: About us | play | no-sound", screen);
		Assert.Contains("music stopped", screen);
	}
}
