/*
 * Checks item locks, the rewarded-video unlock, the main menu interstitial and unpaid billing,
 * mostly by calling the game's singletons directly rather than by tapping.
 */
using System.Linq;
using Xunit;

public class ItemTests
{
	[Fact]
	public void AnUnlockIsStillThereForANewGameManager()
	{
		using Game game = new Game();
		GameManager first = game.Manager;
		Assert.True(first.characterList["3"].isLocked);
		Assert.False(first.characterList["1"].isLocked);

		// Launch builds a new GameManager, yet this unlock survives it while item 2 stays locked.
		first.characterList["3"].isLocked = false;
		game.Launch();

		Assert.NotSame(first, game.Manager);
		Assert.False(game.Manager.characterList["3"].isLocked);
		Assert.True(game.Manager.characterList["2"].isLocked);
	}

	[Fact]
	public void AWatchedRewardedVideoUnlocksTheItemAndShowsIt()
	{
		using Game game = new Game();
		// These three fields name what the next rewarded video grants and how the congratulations
		// show it, so they are set before ShowAd.
		InAppPurchases.Instance.itemToUnlock = game.Manager.bowsList["8"];
		InAppPurchases.Instance.itemToUnlockText = "Bow 8";
		InAppPurchases.Instance.itemToUnlockTexture = UnityEngine.Resources.Load<UnityEngine.Texture>("Cats/Bows/Bow8");

		AdvertisementManager.Instance.ShowAd(eAdsLoop.INCENTIVIZED);
		// One short wait is enough for the unlock and the congratulations panel.
		game.Do("wait 0.02");

		Assert.False(game.Manager.bowsList["8"].isLocked);
		Assert.Equal(GameNavigationController.GameState.Congratulations, game.TopState);
		Assert.Equal("Bow 8", game.Top<CongratzPopup>().imageName.text);
	}

	[Fact]
	public void TheMainMenuInterstitialWaitsForAFirstSessionPlayed()
	{
		using Game game = new Game();

		// On a fresh game Play shows no interstitial. Once a first session is flagged, going back
		// to the menu and tapping Play shows one.
		Assert.DoesNotContain("interstitial shown", game.Do("tap OnClickPlay"));
		AdvertisementManager.Instance.firstSessionPlayed = true;
		game.Navigation.PopMenu();
		Assert.Contains("interstitial shown", game.Do("wait 0.02", "tap OnClickPlay"));
	}

	[Fact]
	public void BillingAnswersUnpaidAndOwnsNothing()
	{
		using Game game = new Game();

		// With Billing.answersPaid false, both buying and restoring leave everything locked and
		// the menu on top.
		InAppPurchases.Instance.purchaseEverything();
		InAppPurchases.Instance.restorePurchases();

		Assert.Contains("Billing: purchase of unlock_everything not paid", game.Output);
		Assert.Empty(Billing.Restore());
		Assert.False(InAppPurchases.Instance.EverythingUnlocked);
		Assert.True(game.Manager.toysList["7"].isLocked);
		Assert.Equal(GameNavigationController.GameState.MainMenu, game.TopState);
	}
}
