/*
 * Resets GameManager's screen flags when the main menu opens and loads Kidoz banner, interstitial,
 * panel and rewarded ads. Each button is routed to a navigation push, the more-apps call or the
 * sound toggle.
 */
using UnityEngine;
using KidozSDK;

public class MainMenuPanel : BasePanel
{

    public GameObject musicOn;
    public GameObject musicOff;
    void Start()
    {
        GoogleAnalytics.LogScreenView("MainMenu Screen");
        // Returning to the menu clears the flag that GermKillingScreen sets.
        GameManager.Instance.becteriaKilling = false;

        // Of the four screen flags, only the main menu flag is left true.
        GameManager.Instance.mainMenuCheck = true;
        GameManager.Instance.SelectionSceneCheck = false;
        GameManager.Instance.spaPenelCheck = false;
        GameManager.Instance.MakeOverCheck = false;
        Kidoz.loadBanner(false, Kidoz.BANNER_POSITION.TOP);
        Kidoz.loadInterstitialAd(false);
        // The bottom panel is hidden straight after it is added.
        Kidoz.addPanelToView(Kidoz.PANEL_TYPE.BOTTOM, Kidoz.HANDLE_POSITION.START);
        Kidoz.changePanelVisibility(false);
        Kidoz.loadRewardedAd(false);
        AdvertisementManager.Instance.HideBannerAd();

    }


    public void OnClickPrivacyPolicy()
    {
        Debug.Log("privacy");
        SoundManager.Instance.PlayButtonSound();
        GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.PrivacyPolicy);
    }

    public void OnClickPlay()
    {
        SoundManager.Instance.PlayButtonSound();
        GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.SelectionScene);
    }

    public void OnClickMoreGames()
    {
        print("A gyaaa");
        SoundManager.Instance.PlayButtonSound();
        GameManager.Instance.ShowMoreApps();
    }
    public void OnClickFeedBack()
    {
        SoundManager.Instance.PlayButtonSound();
        GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.RateUs);
    }

    public void OnStoreButtonClicked()
    {
        SoundManager.Instance.PlayButtonSound();
        GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.Store);
    }

    public void OnDailyBonusClicked()
    {
        SoundManager.Instance.PlayButtonSound();
        GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.DailyBonusPopup);
    }


    public void SoundOnBtnCallBack()
    {
        SoundManager.Instance.PlayButtonSound();

        // AudioListener.volume scales all game audio. Exactly 0 turns it up to 1, and any other
        // value turns it down to 0. The two icons swap to match the new state.
        if (AudioListener.volume == 0)
        {
            AudioListener.volume = 1;
            musicOff.SetActive(false);
            musicOn.SetActive(true);
        }
        else
        {
            AudioListener.volume = 0;
            musicOff.SetActive(true);
            musicOn.SetActive(false);
        }

    }
  
}
