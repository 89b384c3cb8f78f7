using UnityEngine;
using Xunit;

public class StoreTests
{
	[Fact]
	public void UnlockedItemsShowGreyedAndDisabled()
	{
		using Game game = new Game();
		// Unlocking glasses 7 greys and disables watch button 2 while button 3 stays enabled.
		// Tapping a disabled button only prints that it is disabled.
		game.Manager.glassesList["7"].isLocked = false;
		game.Do("tap OnStoreButtonClicked");
		StorePanel store = game.Top<StorePanel>();

		Assert.Equal("watchButtonGreyed", store.watchVideoButtons[2].mainTexture.name);
		Assert.False(store.watchVideoButtons[2].GetComponent<UIButton>().isEnabled);
		Assert.True(store.watchVideoButtons[3].GetComponent<UIButton>().isEnabled);
		Assert.True(store.buyButton.isEnabled);
		Assert.Equal("Watch is disabled\n", game.Do("tap OnItemClicked 2"));

		// Once everything is paid for and the congratulations have closed, a reopened store greys
		// its buy button.
		Billing.answersPaid = true;
		game.Do("tap OnUnlockEverythingClicked", "wait 6", "tap OnStoreButtonClicked");
		Assert.False(game.Top<StorePanel>().buyButton.isEnabled);
		Assert.Equal("buyButtonGreyed", game.Top<StorePanel>().buyButton.GetComponent<UITexture>().mainTexture.name);
	}

	[Fact]
	public void AnItemsVideoUnlocksItAndTheCongratulationsShowItThenCloseThemselves()
	{
		using Game game = new Game();
		game.Do("tap OnStoreButtonClicked");

		// Button 5 plays a video for hat 8 alone, and the popup shows that hat's name and texture.
		Assert.Contains("Kidoz: rewarded video shown", game.Do("tap OnItemClicked 5"));
		Assert.False(game.Manager.hatsList["8"].isLocked);
		Assert.True(game.Manager.hatsList["7"].isLocked);
		Assert.Equal("Hat 8", game.Top<CongratzPopup>().imageName.text);
		Assert.Equal("Hat 8", game.Top<CongratzPopup>().imageHolder.mainTexture.name);

		// At 5.5 s the congratulations are half faded; half a second later they are gone and only
		// the menu is left.
		Assert.Contains("alpha 0.50", game.Do("wait 5.5", "show"));
		game.Do("wait 0.5");
		Assert.Equal(new[] { GameNavigationController.GameState.MainMenu }, game.Navigation.states);
	}

	[Fact]
	public void UnlockEverythingUnpaidUnlocksNothing()
	{
		using Game game = new Game();

		// Unpaid, the purchase leaves everything locked and the menu on top.
		Assert.Contains("Billing: purchase of unlock_everything not paid", game.Do("tap OnStoreButtonClicked", "tap OnUnlockEverythingClicked"));
		Assert.False(InAppPurchases.Instance.EverythingUnlocked);
		Assert.True(game.Manager.characterList["2"].isLocked);
		Assert.Equal(GameNavigationController.GameState.MainMenu, game.TopState);
	}

	[Fact]
	public void UnlockEverythingPaidUnlocksEveryItemAndCongratulates()
	{
		using Game game = new Game();
		Billing.answersPaid = true;

		// Paid, the purchase unlocks everything, and its congratulations close within 6 s.
		game.Do("tap OnStoreButtonClicked", "tap OnUnlockEverythingClicked");

		Assert.True(InAppPurchases.Instance.EverythingUnlocked);
		Assert.Equal(GameNavigationController.GameState.StoreCongratzPopup, game.TopState);
		game.Do("wait 6");
		Assert.Equal(GameNavigationController.GameState.MainMenu, game.TopState);
	}

	[Fact]
	public void RestoreUnlocksWhatWasBoughtAndNothingElse()
	{
		using Game game = new Game();
		// Restoring with nothing bought unlocks nothing and returns to the menu.
		game.Do("tap OnStoreButtonClicked", "tap OnRestoreButtonClicked");
		Assert.False(InAppPurchases.Instance.EverythingUnlocked);
		Assert.Equal(GameNavigationController.GameState.MainMenu, game.TopState);

		// Billing.Purchase records the product, so the later restore unlocks everything.
		Billing.answersPaid = true;
		Billing.Purchase("unlock_everything");
		game.Do("tap OnStoreButtonClicked", "tap OnRestoreButtonClicked");

		Assert.True(InAppPurchases.Instance.EverythingUnlocked);
		Assert.Equal(GameNavigationController.GameState.StoreCongratzPopup, game.TopState);
	}

	[Fact]
	public void TheWatchVideoPopupShowsTheLockedPetAndUnlocksItForAVideo()
	{
		using Game game = new Game();
		// Pet 3 is locked, so selecting it opens the video popup for Juno.
		game.Do("tap OnClickPlay", "tap OnCharacterSelection 3");
		WatchVideoPopup popup = game.Top<WatchVideoPopup>();
		Assert.Equal("Juno", popup.imageName.text);
		Assert.Equal("Juno", popup.imageHolder.mainTexture.name);

		game.Do("tap OnCloseButtonClicked");
		Assert.Equal(GameNavigationController.GameState.SelectionScene, game.TopState);
		Assert.True(game.Manager.characterList["3"].isLocked);

		// Watching the video unlocks the pet. panels[1] is still alive, so the congratulations
		// open over the screen below instead of destroying it.
		game.Do("tap OnCharacterSelection 3", "tap OnWatchButtonClicked");
		Assert.False(game.Manager.characterList["3"].isLocked);
		Assert.Equal(GameNavigationController.GameState.Congratulations, game.TopState);
		Assert.True(game.Navigation.panels[1]);

		// After the congratulations close, picking the pet now goes straight to the spa with
		// CharacterNumber 3.
		game.Do("wait 6", "tap OnCharacterSelection 3", "wait 1.5");
		Assert.Equal(GameNavigationController.GameState.SpaPanel, game.TopState);
		Assert.Equal(3, game.Manager.CharacterNumber);
	}
}
