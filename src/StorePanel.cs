/*
 * Builds the store list of ten fixed unlockable items, greys and disables the watch-video button
 * of each item already unlocked and the buy button once everything is unlocked, and routes taps to
 * InAppPurchases before popping the store.
 */
using UnityEngine;
using System.Collections.Generic;

public class StorePanel : BasePanel
{
		public Texture [] itemsTextures;
		public UITexture[] watchVideoButtons;
	public UIButton buyButton;
		public Texture watchButtonGreyed, buyButtonGreyed;
	public string [] itemNames;
	List<BaseItem> storeItems;

		void Start ()
		{
		GoogleAnalytics.LogScreenView( "StoreScreen" );
		// This order is the index shared by watchVideoButtons, itemNames, itemsTextures and the
		// string passed to OnItemClicked, so all must list the same ten items in the same
		// sequence.
		storeItems = new List<BaseItem> ();
		storeItems.Add (Singleton<GameManager>.Instance.characterList ["2"]);
		storeItems.Add (Singleton<GameManager>.Instance.characterList ["3"]);
		storeItems.Add (Singleton<GameManager>.Instance.glassesList ["7"]);
		storeItems.Add (Singleton<GameManager>.Instance.glassesList ["8"]);
		storeItems.Add (Singleton<GameManager>.Instance.hatsList ["7"]);
		storeItems.Add (Singleton<GameManager>.Instance.hatsList ["8"]);
		storeItems.Add (Singleton<GameManager>.Instance.bowsList ["7"]);
		storeItems.Add (Singleton<GameManager>.Instance.bowsList ["8"]);
		storeItems.Add (Singleton<GameManager>.Instance.toysList ["7"]);
		storeItems.Add (Singleton<GameManager>.Instance.toysList ["8"]);
		int i = 0;
		foreach (BaseItem item in storeItems)
		{
			if (!item.isLocked)
			{
				watchVideoButtons [i].mainTexture = watchButtonGreyed;
				watchVideoButtons [i].transform.GetComponent<UIButton>().isEnabled = false;
			}
			i++;
		}
		if (Singleton<InAppPurchases>.Instance.EverythingUnlocked)
		{
			buyButton.isEnabled = false;
			buyButton.transform.GetComponent<UITexture> ().mainTexture = buyButtonGreyed;
			buyButton.transform.GetComponent<UIButton> ().isEnabled = false;
		}
	}

		public void OnItemClicked(string itemIndex)
		{
      // itemIndex is parsed three times to the same index; the chosen item, name and texture are
      // stored on InAppPurchases, then the store is popped and an incentivized ad shown.
      Singleton<InAppPurchases>.Instance.itemToUnlock = storeItems[int.Parse(itemIndex)];
      Singleton<InAppPurchases>.Instance.itemToUnlockText = itemNames[int.Parse(itemIndex)];
      Singleton<InAppPurchases>.Instance.itemToUnlockTexture = itemsTextures[int.Parse(itemIndex)];
      Singleton<SoundManager>.Instance.PlayButtonSound();
			GameNavigationController.Instance.PopMenu();
      AdvertisementManager.Instance.ShowAd(eAdsLoop.INCENTIVIZED);
		}
	
	public void OnUnlockEverythingClicked()
	{
		Singleton<SoundManager> .Instance.PlayButtonSound ();
		GameNavigationController.Instance.PopMenu();
		// The store is popped before the purchase call, as it is for restore.
		Singleton<InAppPurchases>.Instance.purchaseEverything ();
	}
		public void OnCloseButtonClicked()
		{
				Singleton<SoundManager> .Instance.PlayButtonSound (); 
				GameNavigationController.Instance.PopMenu ();	
		}

	public void OnRestoreButtonClicked()
	{
		Singleton<SoundManager> .Instance.PlayButtonSound ();
		GameNavigationController.Instance.PopMenu();
		Singleton<InAppPurchases>.Instance.restorePurchases ();
	}
}
