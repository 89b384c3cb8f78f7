/*
 * Checks what a first launch sets up and how the navigation stack of states and panels behaves.
 * Popups open over a screen and keep it, while full screens destroy the screen below, which a pop
 * builds again. PopMenuToState unwinds several levels at once.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void StartingTheSceneOpensTheMainMenu()
	{
		using Game game = new Game();

		// The launch leaves MainMenu as the only state, logs its screen view, loads a rewarded
		// video and ends by hiding the banner.
		Assert.Equal(new[] { GameNavigationController.GameState.MainMenu }, game.Navigation.states);
		Assert.True(game.Manager.mainMenuCheck);
		Assert.Contains("GoogleAnalytics: screen view MainMenu Screen", game.Output);
		Assert.Contains("Kidoz: loads a rewarded video", game.Output);
		Assert.EndsWith("Kidoz: banner hidden", game.Output.Trim());
	}

	[Fact]
	public void TheMainMenuCatMovesWhileIdle()
	{
		using Game game = new Game();
		// Idle movement starts only after 1.1 s. A blink closes the lids, and 0.2 s later they are
		// open again.
		Assert.DoesNotContain("turned", game.Do("show"));

		string screen = game.Do("wait 1.1", "show");

		Assert.Contains("head turned", screen);
		Assert.Contains("tail turned", screen);
		Assert.Contains("ear1 turned", screen);
		Assert.Contains("blink [catCloseLidTexture]", screen);
		Assert.Contains("blink [catOpenLidTexture]", game.Do("wait 0.2", "show"));
	}

	[Fact]
	public void APopupOpensOverTheScreenAndClosesBackToIt()
	{
		using Game game = new Game();
		GameObject menu = game.Navigation.panels[0];

		game.Do("tap OnClickPrivacyPolicy");
		Assert.Equal(GameNavigationController.GameState.PrivacyPolicy, game.TopState);
		// A destroyed UnityEngine.Object converts to false, so this shows the menu panel stays
		// alive under the popup.
		Assert.True(menu);

		game.Do("tap OnOkButtonClicked");
		// Closing leaves the very same menu object, not a rebuilt one.
		Assert.Same(menu, game.Navigation.panels.Single());
	}

	[Fact]
	public void APopRemakesTheScreenThatAFullScreenDestroyed()
	{
		using Game game = new Game();
		// mainMenuCheck is cleared first, so its return to true shows the menu was rebuilt. Play
		// destroys the menu panel, and a pop plus a short wait makes a new one.
		game.Manager.mainMenuCheck = false;

		game.Do("tap OnClickPlay");
		Assert.False(game.Navigation.panels[0]);
		Assert.False(game.Manager.mainMenuCheck);

		game.Navigation.PopMenu();
		game.Do("wait 0.02");
		Assert.True(game.Navigation.panels.Single());
		Assert.True(game.Manager.mainMenuCheck);
	}

	[Fact]
	public void PopMenuToStatePopsDownToThatStateOnly()
	{
		using Game game = new Game();
		game.Do("tap OnClickPlay", "tap OnCharacterSelection 0", "wait 1.5", "tap PreviousButtonClicked");
		Assert.Equal(GameNavigationController.GameState.SelectionScene, game.TopState);
		game.Navigation.PushPanel(GameNavigationController.GameState.SpaPanel);
		game.Navigation.PushPanel(GameNavigationController.GameState.RateUs);

		// Popping to MainMenu drops the three states above it and remakes only the menu, so no
		// selection screen view is logged.
		game.Navigation.PopMenuToState(GameNavigationController.GameState.MainMenu);
		string output = game.Do("wait 0.02");
		Assert.Equal(new[] { GameNavigationController.GameState.MainMenu }, game.Navigation.states);
		Assert.DoesNotContain("Selection Screen", output);
		Assert.Contains("MainMenu Screen", output);
	}
}
