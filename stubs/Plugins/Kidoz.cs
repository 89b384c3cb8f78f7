// Stand-in for the Kidoz ads plug-in: prints each thing it is asked to do. A rewarded video, once
// shown, reports at once that it was watched.
using System;

namespace KidozSDK
{
	public static class Kidoz
	{
		public enum BANNER_POSITION
		{
			TOP,
		}

		public enum PANEL_TYPE
		{
			BOTTOM,
		}

		public enum HANDLE_POSITION
		{
			START,
		}

		public static event Action onRewardedDone;

		public static void loadBanner(bool autoShow, BANNER_POSITION position)
		{
			Console.WriteLine("Kidoz: loads the banner at the " + position + (autoShow ? ", shown" : ", hidden"));
		}

		/// <summary>
		/// autoShow is ignored here, as in loadRewardedAd: nothing is shown, whereas the plug-in
		/// shows the ad once it loads when autoShow is true.
		/// </summary>
		public static void loadInterstitialAd(bool autoShow)
		{
			Console.WriteLine("Kidoz: loads an interstitial");
		}

		public static void addPanelToView(PANEL_TYPE panelType, HANDLE_POSITION handlePosition)
		{
			Console.WriteLine("Kidoz: adds its panel at the " + panelType + ", handle at the " + handlePosition);
		}

		public static void changePanelVisibility(bool visible)
		{
			Console.WriteLine("Kidoz: panel " + (visible ? "shown" : "hidden"));
		}

		public static void loadRewardedAd(bool autoShow)
		{
			Console.WriteLine("Kidoz: loads a rewarded video");
		}

		public static void showBanner()
		{
			Console.WriteLine("Kidoz: banner shown");
		}

		public static void hideBanner()
		{
			Console.WriteLine("Kidoz: banner hidden");
		}

		public static void showInterstitial()
		{
			Console.WriteLine("Kidoz: interstitial shown");
		}

		public static void showRewarded()
		{
			Console.WriteLine("Kidoz: rewarded video shown and watched");
			onRewardedDone?.Invoke();
		}
	}
}
