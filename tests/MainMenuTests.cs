using com.games.apps.main;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time, each on a freshly built scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MainMenuTests
{
	/// <summary>
	/// The prefs are stored before Start, as Main does, so Awake reads them.
	/// </summary>
	internal static MenuScene Started(params string[] prefs)
	{
		MenuScene scene = new MenuScene();
		foreach(string pref in prefs)
			scene.Run("pref " + pref);
		scene.Start();
		return scene;
	}

	[Fact]
	public void StartsOnTheMainPanelWithPlayInTheCentreAndAdsShown()
	{
		string screen = Started().Describe();

		Assert.Contains("panels: MainMenu\n", screen);
		Assert.Contains("carousel: About us | play | Sound On (Detail_2 shown)", screen);
		Assert.Equal(new int[] { 1, 0 }, MainPanelActivity.ctx.adLayout);
		Assert.True(MainPanelActivity.ctx.adsShown);
	}

	[Fact]
	public void CarouselWrapsAroundSixOptionsByButtonsAndLongSwipesOnly()
	{
		MenuScene scene = Started();

		// From play, two Prevs reach Licence in the centre, so the six options wrap around.
		Assert.Contains("carousel: Help | About us | play (Detail_1 shown)", scene.Run("click Clicked_Prev"));
		Assert.Contains("carousel: Licence | Help | About us (Detail_6 shown)", scene.Run("click Clicked_Prev"));
		Assert.Contains("carousel: Help | About us | play (Detail_1 shown)", scene.Run("click Clicked_Next"));
		// 10% of the 1080 px screen is 108 px: a left swipe moves forward, a right one back.
		Assert.Contains("carousel: About us | play | Sound On", scene.Run("swipe -109"));
		Assert.Contains("carousel: About us | play | Sound On", scene.Run("swipe 108"));
		Assert.Contains("carousel: Help | About us | play", scene.Run("swipe 109"));
	}

	[Fact]
	public void PlayShowsLoadingAndLoadsTheGarageAfterHalfASecondKeepingStaticValues()
	{
		MenuScene scene = Started();
		// Static values are not reset by the MenuScene constructor, so the flag is cleared here
		// before the test checks that Play sets it.
		Controller_StaticValues.showTut = false;

		Assert.Contains("panels: LoadingMenu\n", scene.Run("click Clicked_CurrentButton"));
		Assert.True(Controller_StaticValues.showTut);
		// After 0.4 s the level has not changed; 0.1 s more loads Scene_Garage, and only the kept
		// Controller_StaticValues root remains.
		Assert.Contains("level: main menu", scene.Run("wait 0.4"));
		Assert.Contains("level: Scene_Garage; objects: Controller_StaticValues", scene.Run("wait 0.1"));
	}

	[Fact]
	public void AboutAndHelpOpenFromTheCarouselAndCloseWithBack()
	{
		MenuScene scene = Started();

		scene.Run("click Clicked_Prev");
		Assert.Contains("panels: AboutMenu\n", scene.Run("click Clicked_CurrentButton"));
		// A tap meant for the main panel does nothing while another is open.
		scene.Run("click Clicked_Next");
		Assert.Contains("panels: MainMenu\n", scene.Run("click Clicked_Back"));
		Assert.Contains("carousel: Help | About us | play", scene.Describe());
		scene.Run("click Clicked_Prev");
		Assert.Contains("panels: HelpMenu\n", scene.Run("click Clicked_CurrentButton"));
		Assert.Contains("panels: MainMenu\n", scene.Run("click Clicked_Back"));
	}

	[Fact]
	public void EscapeClosesThePrivacyPromptBeforeTheOpenPanel()
	{
		MenuScene scene = Started();

		scene.Run("click Clicked_Prev");
		scene.Run("click Clicked_CurrentButton");
		scene.Run("click OnPrivacyClick");
		Assert.Contains("panels: AboutMenu\n", scene.Run("escape"));
		Assert.Contains("panels: MainMenu\n", scene.Run("escape"));
	}

	[Fact]
	public void PrivacyPromptOpensAtTheTopWithAdsHiddenAndClosesWithAdsShown()
	{
		MenuScene scene = Started();

		scene.Run("click OnPrivacyClick");
		Assert.False(MainPanelActivity.ctx.adsShown);
		// Find works here only because the prompt is open and active.
		UIScrollBar scrollBar = GameObject.Find("UI Root/privacy_policy_prompt/Draggable/LagPosition/DragTilt/Panel/Quest Log/Scroll Bar").GetComponent<UIScrollBar>();
		scrollBar.value = 0.7f;
		Assert.Contains("panels: MainMenu\n", scene.Run("click OnprivacyBackClick"));
		Assert.True(MainPanelActivity.ctx.adsShown);
		Assert.Contains("panels: MainMenu privacy_policy_prompt\n", scene.Run("click OnPrivacyClick"));
		// Reopening the prompt must move the scroll bar from 0.7 back to the top.
		Assert.Equal(0f, scrollBar.value);
	}

	[Fact]
	public void FacebookSignsInFirstThenShowsTheLeaderboards()
	{
		MenuScene scene = Started();

		scene.Run("click Clicked_Facebook");
		Assert.True(MainPanelActivity.ctx.signedIn);
		Assert.False(MainPanelActivity.ctx.leaderboardsShown);
		scene.Run("click Clicked_Facebook");
		Assert.True(MainPanelActivity.ctx.leaderboardsShown);
	}

	[Fact]
	public void SharePassesItsTextToTheShareService()
	{
		Started().Run("click Clicked_Share");

		Assert.Contains("Beat me on'City Taxi Game'", MainPanelActivity.ctx.sharedText);
	}

	[Fact]
	public void LowerMessageShowsTheLatestTextAndPlaysItsAnimation()
	{
		MenuScene scene = Started();

		// The second message must replace the first in the label while the animation plays.
		scene.Run("message First");
		Assert.Contains("message: Second (showLowerMessage playing)", scene.Run("message Second"));
	}
}
