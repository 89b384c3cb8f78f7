/// <summary>
/// The places where AdvertisementManager.ShowAd shows an ad.
/// </summary>
public enum eAdsLoop
{
	MAINMENU,
	GAMEOVER,
	INCENTIVIZED
}
