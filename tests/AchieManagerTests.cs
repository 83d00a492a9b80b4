/*
 * Tests the achievement and licence panels opened from the carousel. Stored prefs decide which
 * achievements are locked and how many licence pages are open. The tests also check that ads are
 * hidden while a panel is open, and that licence paging stops at both ends.
 */
using com.games.apps.main;
using Xunit;

public class AchieManagerTests
{
	/// <summary>
	/// Option 2, play, is centred at start, so option 4 takes two Clicked_Next clicks and option 5
	/// takes three.
	/// </summary>
	static MenuScene OnOption(int option, params string[] prefs)
	{
		MenuScene scene = MainMenuTests.Started(prefs);
		for(int i = 2; i < option; i++)
			scene.Run("click Clicked_Next");
		return scene;
	}

	[Fact]
	public void AchievementsShowStoredLocksAndEachText()
	{
		// Only the value 1 unlocks an achievement, so Achieve_7 set to 2 stays locked, while 1 and
		// 5 drop out of the locked list.
		MenuScene scene = OnOption(4, "Achieve_1 1", "Achieve_5 1", "Achieve_7 2");

		string screen = scene.Run("click Clicked_CurrentButton");
		Assert.Contains("panels: Achievment\n", screen);
		Assert.Contains("achievements: Press Any Achievment to see details. | locked: 2 3 4 6 7 8 9 10 11 12 13 14 15 16\n", screen);
		Assert.False(MainPanelActivity.ctx.adsShown);
		Assert.Contains("achievements: HOT STREAK - Unlock 4th Engine|", scene.Run("click Clicked_Achieve_16"));
		Assert.Contains("panels: MainMenu\n", scene.Run("click Clicked_Back"));
		Assert.True(MainPanelActivity.ctx.adsShown);
	}

	[Fact]
	public void LicencePagesUnlockUpToTheStoredCountAndStopAtBothEnds()
	{
		// A stored totalLicence of 3 unlocks Lic_1 to Lic_3. Six more Nexts from Lic_4 would go
		// past the end, and the page must stay on Lic_9.
		MenuScene scene = OnOption(5, "totalLicence 3");

		Assert.Contains("licence: Lic_1 unlocked", scene.Run("click Clicked_CurrentButton"));
		Assert.Contains("licence: Lic_1 unlocked", scene.Run("click Clicked_PrevLicence"));
		scene.Run("click Clicked_NextLicence");
		Assert.Contains("licence: Lic_3 unlocked", scene.Run("click Clicked_NextLicence"));
		Assert.Contains("licence: Lic_4 locked", scene.Run("click Clicked_NextLicence"));
		for(int i = 0; i < 6; i++)
			scene.Run("click Clicked_NextLicence");
		Assert.Contains("licence: Lic_9 locked", scene.Describe());
		Assert.Contains("panels: MainMenu\n", scene.Run("escape"));
	}

	[Fact]
	public void OneLicenceIsUnlockedWhereNoneIsStored()
	{
		// With no totalLicence stored, GetLice falls back to 1, so only Lic_1 is unlocked.
		MenuScene scene = OnOption(5);

		Assert.Contains("licence: Lic_1 unlocked", scene.Run("click Clicked_CurrentButton"));
		Assert.Contains("licence: Lic_2 locked", scene.Run("click Clicked_NextLicence"));
	}
}
