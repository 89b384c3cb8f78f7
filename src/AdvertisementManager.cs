using KidozSDK;
using UnityEngine;

/// <summary>
/// Shows Kidoz's ads: the banner, an interstitial at the main menu (once a first session was
/// played) and at the game's end, and the rewarded video that unlocks InAppPurchases.itemToUnlock.
/// </summary>
public class AdvertisementManager : Singleton<AdvertisementManager>
{
	public bool firstSessionPlayed;

	void Awake()
	{
		Kidoz.onRewardedDone += OnRewardedVideoWatched;
	}

	void OnDestroy()
	{
		Kidoz.onRewardedDone -= OnRewardedVideoWatched;
	}

	public void ShowBannerAd()
	{
		Kidoz.showBanner();
	}

	public void HideBannerAd()
	{
		Kidoz.hideBanner();
	}

	public void ShowAd(eAdsLoop adType)
	{
		if (adType == eAdsLoop.MAINMENU)
		{
			if (firstSessionPlayed)
			{
				Kidoz.showInterstitial();
			}
		}
		else if (adType == eAdsLoop.GAMEOVER)
		{
			Kidoz.showInterstitial();
		}
		else if (adType == eAdsLoop.INCENTIVIZED)
		{
			Kidoz.showRewarded();
		}
	}

	void OnRewardedVideoWatched()
	{
		Singleton<InAppPurchases>.Instance.itemToUnlock.isLocked = false;
		GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.Congratulations);
	}
}
