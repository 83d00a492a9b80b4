/*
 * Checks that Escape toggles the exit prompt with ads hidden while it shows, that No restores the
 * main panel and ads, and that Yes calls Application.Quit.
 */
using com.games.apps.main;
using Xunit;

public class ExitPromptTests
{
	[Fact]
	public void EscapeTogglesTheExitPromptAndNoOrYesAnswerIt()
	{
		MenuScene scene = MainMenuTests.Started();

		Assert.Contains("panels: ExitPrompt\n", scene.Run("escape"));
		Assert.False(MainPanelActivity.ctx.adsShown);
		Assert.Contains("panels: MainMenu\n", scene.Run("escape"));
		Assert.True(MainPanelActivity.ctx.adsShown);
		scene.Run("escape");
		Assert.Contains("panels: MainMenu\n", scene.Run("click Clicked_ExitNo"));
		Assert.True(MainPanelActivity.ctx.adsShown);
		scene.Run("escape");
		Assert.Contains("Application.Quit: the program ends", scene.Run("click Clicked_ExitYes"));
	}
}
