using UnityEngine;

/// <summary>
/// Offers a locked pet or item for a rewarded video, showing the name and picture that
/// InAppPurchases holds to unlock.
/// </summary>
public class WatchVideoPopup : BasePanel
{
	public UITexture imageHolder;
	public UILabel imageName;

	void Start()
	{
		imageName.text = InAppPurchases.Instance.itemToUnlockText;
		imageHolder.mainTexture = InAppPurchases.Instance.itemToUnlockTexture;
		imageHolder.MakePixelPerfect();
	}

	/// <summary>
	/// Closes before the video, as the store does, so that the Congratulations popup opens over
	/// the screen.
	/// </summary>
	public void OnWatchButtonClicked()
	{
		SoundManager.Instance.PlayButtonSound();
		GameNavigationController.Instance.PopMenu();
		AdvertisementManager.Instance.ShowAd(eAdsLoop.INCENTIVIZED);
	}

	public void OnCloseButtonClicked()
	{
		SoundManager.Instance.PlayButtonSound();
		GameNavigationController.Instance.PopMenu();
	}
}
