using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Holds the item that a video or a bonus unlocks, with its name and picture, and buys or restores
/// the unlocking of everything through the app store's billing.
/// </summary>
public class InAppPurchases : Singleton<InAppPurchases>
{
	private const string UNLOCK_EVERYTHING = "unlock_everything";

	public BaseItem itemToUnlock;

	public string itemToUnlockText;

	public Texture itemToUnlockTexture;

	public bool EverythingUnlocked
	{
		get
		{
			return AllItems().All(item => !item.isLocked);
		}
	}

	public void purchaseEverything()
	{
		if (Billing.Purchase(UNLOCK_EVERYTHING))
		{
			UnlockEverything();
		}
	}

	public void restorePurchases()
	{
		if (Billing.Restore().Contains(UNLOCK_EVERYTHING))
		{
			UnlockEverything();
		}
	}

	void UnlockEverything()
	{
		foreach (BaseItem item in AllItems())
		{
			item.isLocked = false;
		}
		GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.StoreCongratzPopup);
	}

	IEnumerable<BaseItem> AllItems()
	{
		GameManager gameManager = Singleton<GameManager>.Instance;
		return new[] { gameManager.characterList, gameManager.glassesList, gameManager.hatsList, gameManager.bowsList, gameManager.toysList }.SelectMany(list => list.Values);
	}
}
