/*
 * Covers the main menu's buttons: the sound toggle, the makers' page, the daily bonus popup and
 * the rating flow. Each test taps named handlers and checks the printed output or the top state.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void SoundGoesOffAndOnAgain()
	{
		using Game game = new Game();
		MainMenuPanel menu = game.Top<MainMenuPanel>();

		// Muting sets the listener volume to 0 and swaps the on and off icons. Sounds still play,
		// printed as muted.
		game.Do("tap SoundOnBtnCallBack");
		Assert.Equal(0, AudioListener.volume);
		Assert.True(menu.musicOff.activeSelf);
		Assert.False(menu.musicOn.activeSelf);
		Assert.Contains("AudioSource: plays button (muted)", game.Do("tap OnClickMoreGames"));

		// A second tap brings the volume back to 1.
		game.Do("tap SoundOnBtnCallBack");
		Assert.Equal(1, AudioListener.volume);
		Assert.True(menu.musicOn.activeSelf);
		Assert.False(menu.musicOff.activeSelf);
	}

	[Fact]
	public void MoreGamesOpensTheMakersPage()
	{
		using Game game = new Game();

		Assert.Contains("Application.OpenURL: market://search?q=pub:", game.Do("tap OnClickMoreGames"));
	}

	[Fact]
	public void TheDailyBonusPopupOpensAndCloses()
	{
		using Game game = new Game();

		game.Do("tap OnDailyBonusClicked");
		Assert.Equal(GameNavigationController.GameState.DailyBonusPopup, game.TopState);

		game.Do("tap OnCloseButtonClicked");
		Assert.Equal(GameNavigationController.GameState.MainMenu, game.TopState);
	}

	[Fact]
	public void StarsFillUpToTheOneTapped()
	{
		using Game game = new Game();
		// Star 5 and then star 3 leaves three full stars, so the last tap decides, not the
		// highest.
		game.Do("tap OnClickFeedBack", "tap btnStarClicked 5", "tap btnStarClicked 3");

		// The stars are read in child order, left to right.
		Assert.Equal(new[] { "fullStar", "fullStar", "fullStar", "emptyStar", "emptyStar" },
			game.Top<RateScript>().starsRoot.transform.Cast<Transform>().Select(star => star.GetComponent<UITexture>().mainTexture.name));
	}

	[Theory]
	[InlineData("3", "Application.OpenURL: mailto:feedback@studio.example?subject=")]
	[InlineData("4", "Application.OpenURL: market://details?id=")]
	public void RateOpensTheEmailForFewStarsAndTheStoreForMany(string stars, string opened)
	{
		using Game game = new Game();
		// Three stars opens an email and four the store page, so the line between them falls
		// between 3 and 4.
		game.Do("tap OnClickFeedBack", "tap btnStarClicked " + stars);

		Assert.Contains(opened, game.Do("tap btnRate"));
		Assert.Equal(GameNavigationController.GameState.MainMenu, game.TopState);
	}

	[Fact]
	public void NotNowClosesTheRating()
	{
		using Game game = new Game();
		game.Do("tap OnClickFeedBack");

		// Not Now logs an analytics event, opens no link and closes the rating.
		string output = game.Do("tap btnNotNow");

		Assert.Contains("GoogleAnalytics: event Feedback / Not Now", output);
		Assert.DoesNotContain("OpenURL", output);
		Assert.Equal(GameNavigationController.GameState.MainMenu, game.TopState);
	}
}
