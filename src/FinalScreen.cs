/*
 * Builds the end-of-game screen for the character in GameManager.CharacterNumber. Numbers 0 and 2
 * use the cat panel and 1 and 3 the dog panel, each filled with its own body textures and the
 * accessories chosen earlier. Start also chooses which unlock prompt or next-character button to
 * show, and starts every idle animation through Invoke and InvokeRepeating. Blinking, ears, tail
 * and head run as timer chains that call each other by method name. Buttons navigate back, share a
 * screenshot, or fill InAppPurchases before opening the video popup used to unlock a character.
 */
using UnityEngine;

public class FinalScreen : BasePanel
{


    /// <summary>
    /// Hats and bows each have a second widget (dogHat1, catBow1), and a GameManager flag in Start
    /// chooses which of the two gets the texture.
    /// </summary>
    public UITexture catGlasses;
    public UITexture dogGlasses;
    public UITexture catHats;
    public UITexture dogHats;
    public UITexture dogHat1;
    public UITexture catAddOn;
    public UITexture dogAddOn;
    public UITexture catBows;
    public UITexture catBow1;
    public UITexture dogBows;
    /// <summary>
    /// Index 0 is the cat panel and index 1 the dog panel. For character numbers 0 to 3 Start
    /// activates exactly one of them; any other number leaves both unchanged.
    /// </summary>
    public GameObject[] petPanels;
    /// <summary>
    /// Filled in the order body, head, tail, blink, lips, ear1, ear2, so it needs at least seven
    /// entries.
    /// </summary>
    public UITexture[] catFeatures;
    /// <summary>
    /// Same order as catFeatures but without lips, so it needs at least six entries.
    /// </summary>
    public UITexture[] dogFeatures;
    /// <summary>
    /// Swapped between closed-lid and open-lid textures. The cat textures serve character 0 and the
    /// cat2 textures character 2; for any other number the texture is left as it is.
    /// </summary>
    public UITexture catBlink;
    public Texture catCloseLidTexture;
    public Texture catOpenLidTexture;
    public Texture cat2CloseLidTexture;
    public Texture cat2OpenLidTexture;



    /// <summary>
    /// Dog version of catBlink: the Dog textures serve character 1 and the Dog2 textures character
    /// 3.
    /// </summary>
    public UITexture DogBlink;
    public Texture DogCloseLidTexture;
    public Texture DogOpenLidTexture;
    public Texture Dog2CloseLidTexture;
    public Texture Dog2OpenLidTexture;



    /// <summary>
    /// Each cat ear needs TweenRotation and TweenScale components; each entry of Dogsears needs a
    /// TweenRotation only.
    /// </summary>
    public GameObject[] catEars;
    public GameObject[] Dogsears;
    /// <summary>
    /// CatTail needs a TweenRotation; DogTail needs both TweenRotation and TweenScale.
    /// </summary>
    public GameObject CatTail;
    public GameObject DogTail;
    /// <summary>
    /// Each head needs at least two TweenRotation components, addressed by their index in
    /// GetComponents order.
    /// </summary>
    public GameObject catHead;
    public GameObject DogHead;




    /// <summary>
    /// Unlock prompts for the characters keyed "2" and "3"; Start shows at most one of them.
    /// </summary>
    public UITexture mitty;
    public UITexture juno;
    /// <summary>
    /// Index 0 is the picture passed on when unlocking character "2", and index 1 the one for
    /// character "3".
    /// </summary>
    public Texture[] charTextures;

    /// <summary>
    /// Shown only when both characters "2" and "3" are unlocked.
    /// </summary>
    public GameObject nextCharacterButton;


    void Start()
    {
        GoogleAnalytics.LogScreenView("Final Screen");
        AdvertisementManager.Instance.firstSessionPlayed = true;
        // Character "2" is checked first, so its prompt wins while both are locked. Only when
        // neither is locked does the next-character button appear.
        if (GameManager.Instance.characterList["2"].isLocked)
        {
            mitty.gameObject.SetActive(true);
            juno.gameObject.SetActive(false);
            nextCharacterButton.SetActive(false);
        }
        else if (GameManager.Instance.characterList["3"].isLocked)
        {
            mitty.gameObject.SetActive(false);
            juno.gameObject.SetActive(true);
            nextCharacterButton.SetActive(false);
        }
        else
        {
            mitty.gameObject.SetActive(false);
            juno.gameObject.SetActive(false);
            nextCharacterButton.SetActive(true);
        }



        #region eyesAndHeadMovement
        // Cat and dog timers all start one second in, whichever pet is on screen. The head chains
        // and dog blinking are started once and then keep themselves going by re-invoking.
        Invoke("startCatHeadMovement", 1);
        Invoke("startDogsHeadMovement", 1);
        // Repeat periods: cat ears every 2.4 s, dog ears 3.6 s, cat blink cycle 10 s, cat tail 6
        // s, dog tail 3 s.
        InvokeRepeating("startCatEars", 1, 2.4f);
        InvokeRepeating("DogEarsMovement", 1, 3.6f);
        InvokeRepeating("startCatBlinking", 1, 10f);
        Invoke("StartDogBlinking", 1);
        InvokeRepeating("StartCatTailMovement", 1, 6f);
        InvokeRepeating("DogTailMovement", 1, 3f);

        // Loads the chosen pet's body parts from Resources by fixed path. Resources.Load returns
        // null for a path it cannot find, which leaves that widget without a texture.
        if (GameManager.Instance.CharacterNumber == 0)
        {
            petPanels[0].SetActive(true);
            petPanels[1].SetActive(false);
            catFeatures[0].mainTexture = Resources.Load<Texture>("CatFeatures/Cat1/body");
            catFeatures[1].mainTexture = Resources.Load<Texture>("CatFeatures/Cat1/head");
            catFeatures[2].mainTexture = Resources.Load<Texture>("CatFeatures/Cat1/tail");
            catFeatures[3].mainTexture = Resources.Load<Texture>("CatFeatures/Cat1/blink-1");
            catFeatures[4].mainTexture = Resources.Load<Texture>("CatFeatures/Cat1/lips");
            catFeatures[5].mainTexture = Resources.Load<Texture>("CatFeatures/Cat1/ear1");
            catFeatures[6].mainTexture = Resources.Load<Texture>("CatFeatures/Cat1/ear2");
        }
        else if (GameManager.Instance.CharacterNumber == 1)
        {
            petPanels[1].SetActive(true);
            petPanels[0].SetActive(false);
            dogFeatures[0].mainTexture = Resources.Load<Texture>("DogFeatures/Dog1/body");
            dogFeatures[1].mainTexture = Resources.Load<Texture>("DogFeatures/Dog1/head");
            dogFeatures[2].mainTexture = Resources.Load<Texture>("DogFeatures/Dog1/tail");
            dogFeatures[3].mainTexture = Resources.Load<Texture>("DogFeatures/Dog1/blink1");
            dogFeatures[4].mainTexture = Resources.Load<Texture>("DogFeatures/Dog1/ear1");
            dogFeatures[5].mainTexture = Resources.Load<Texture>("DogFeatures/Dog1/ear2");
        }
        else if (GameManager.Instance.CharacterNumber == 2)
        {
            petPanels[0].SetActive(true);
            petPanels[1].SetActive(false);
            catFeatures[0].mainTexture = Resources.Load<Texture>("CatFeatures/Cat2/body");
            catFeatures[1].mainTexture = Resources.Load<Texture>("CatFeatures/Cat2/head");
            catFeatures[2].mainTexture = Resources.Load<Texture>("CatFeatures/Cat2/tail");
            catFeatures[3].mainTexture = Resources.Load<Texture>("CatFeatures/Cat2/blink-1");
            catFeatures[4].mainTexture = Resources.Load<Texture>("CatFeatures/Cat2/lips");
            catFeatures[5].mainTexture = Resources.Load<Texture>("CatFeatures/Cat2/ear1");
            catFeatures[6].mainTexture = Resources.Load<Texture>("CatFeatures/Cat2/ear2");
        }
        else if (GameManager.Instance.CharacterNumber == 3)
        {
            petPanels[1].SetActive(true);
            petPanels[0].SetActive(false);
            dogFeatures[0].mainTexture = Resources.Load<Texture>("DogFeatures/Dog2/body");
            dogFeatures[1].mainTexture = Resources.Load<Texture>("DogFeatures/Dog2/head");
            dogFeatures[2].mainTexture = Resources.Load<Texture>("DogFeatures/Dog2/tail");
            dogFeatures[3].mainTexture = Resources.Load<Texture>("DogFeatures/Dog2/blink1");
            dogFeatures[4].mainTexture = Resources.Load<Texture>("DogFeatures/Dog2/ear1");
            dogFeatures[5].mainTexture = Resources.Load<Texture>("DogFeatures/Dog2/ear2");
        }

        #endregion

        // Accessory names come from GameManager and are loaded by name. MakePixelPerfect then
        // resizes each widget to its texture's native size.
        if (GameManager.Instance.CharacterNumber == 0 || GameManager.Instance.CharacterNumber == 2)
        {
            catGlasses.mainTexture = Resources.Load<Texture>("Cats/Glasses/" + GameManager.Instance.glassesName);
            catGlasses.MakePixelPerfect();
            catHats.mainTexture = Resources.Load<Texture>("Cats/Hats/" + GameManager.Instance.hatName);
            catHats.MakePixelPerfect();

            // Only one of the two bow widgets receives the bow; the other keeps whatever texture
            // it already had.
            if (GameManager.Instance.catBowCheck)
            {
                catBow1.mainTexture = Resources.Load<Texture>("Cats/Bows/" + GameManager.Instance.bowName);
                catBow1.MakePixelPerfect();
            }
            else
            {
                catBows.mainTexture = Resources.Load<Texture>("Cats/Bows/" + GameManager.Instance.bowName);
                catBows.MakePixelPerfect();
            }
            catAddOn.mainTexture = Resources.Load<Texture>("Cats/Addons/" + GameManager.Instance.addOnName);
            catAddOn.MakePixelPerfect();
            // The add-on's local position is taken from GameManager.addOnPosition, not from the
            // layout.
            catAddOn.gameObject.transform.localPosition = GameManager.Instance.addOnPosition;
        }
        else if (GameManager.Instance.CharacterNumber == 1 || GameManager.Instance.CharacterNumber == 3)
        {
            dogGlasses.mainTexture = Resources.Load<Texture>("Dogs/Glasses/" + GameManager.Instance.glassesName);
            dogGlasses.MakePixelPerfect();

            // Chooses between the two dog hat widgets in the same way catBowCheck does for bows.
            if (GameManager.Instance.dogHatCheck)
            {
                dogHat1.mainTexture = Resources.Load<Texture>("Cats/Hats/" + GameManager.Instance.hatName);
                dogHat1.MakePixelPerfect();
            }
            else
            {
                dogHats.mainTexture = Resources.Load<Texture>("Cats/Hats/" + GameManager.Instance.hatName);
                dogHats.MakePixelPerfect();
            }
            dogBows.mainTexture = Resources.Load<Texture>("Cats/Bows/" + GameManager.Instance.bowName);
            dogBows.MakePixelPerfect();

            dogAddOn.mainTexture = Resources.Load<Texture>("Cats/Addons/" + GameManager.Instance.addOnName);
            dogAddOn.MakePixelPerfect();
            dogAddOn.gameObject.transform.localPosition = GameManager.Instance.addOnPosition;
        }
           
        // Particles and the game-over ad come only after the pet is dressed. The banner is hidden
        // before the ad is shown.
        EmitShineParticles.Instance.EmitTheParticles();


        AdvertisementManager.Instance.HideBannerAd();
        AdvertisementManager.Instance.ShowAd(eAdsLoop.GAMEOVER);

    }

    /// <summary>
    /// Hides the banner, then unwinds the navigation stack down to the main menu state instead of
    /// pushing a new panel.
    /// </summary>
    public void HomeFunctionClicked()
    {
        AdvertisementManager.Instance.HideBannerAd();
        SoundManager.Instance.PlayButtonSound();

        GameNavigationController.Instance.PopMenuToState(GameNavigationController.GameState.MainMenu);
    }

    /// <summary>
    /// Returns to character selection by popping the stack down to that state.
    /// </summary>
    public void characterbuttonClicked()
    {
        SoundManager.Instance.PlayButtonSound();
        GameNavigationController.Instance.PopMenuToState(GameNavigationController.GameState.SelectionScene);
    }

    /// <summary>
    /// Shares a screenshot with a fixed promotional message through NativeShare.
    /// </summary>
    public void SharingClicked()
    {
        SoundManager.Instance.PlayButtonSound();
        NativeShare.Instance.ShareScreenshotWithText("Hey, Checkout this awesome Pet Salon game, its just amazing. \n" +
                                                    "https://play.google.com/store/apps/details?id=com.example.android.petsalon&hl=en");
    }

    /// <summary>
    /// Makes the same GameManager.ShowMoreApps call that the main menu's more-games button uses.
    /// </summary>
    public void MoreFunClicked()
    {
        SoundManager.Instance.PlayButtonSound();
        GameManager.Instance.ShowMoreApps();

    }

    #region CatFacialMovements

    /// <summary>
    /// Begins one blink cycle. Steps and delays: close, 0.17 s open, 2 s close, 0.17 s open, 0.17 s
    /// close, 0.17 s open, 2 s close, 0.15 s open, which adds up to 4.83 s. That fits inside the 10
    /// s InvokeRepeating period, so cycles never overlap. For character numbers other than 0 and 2
    /// the texture stays as it is, but MakePixelPerfect still runs.
    /// </summary>
    void startCatBlinking()
    {
        if (GameManager.Instance.CharacterNumber == 0)
        {
            catBlink.mainTexture = catCloseLidTexture;
        }
        else if (GameManager.Instance.CharacterNumber == 2)
        {
            catBlink.mainTexture = cat2CloseLidTexture;
        }
        catBlink.MakePixelPerfect();
        Invoke("OpenCatEyesFirstTime", 0.17f);
    }

    /// <summary>
    /// The eyes stay open for two seconds before the next blink.
    /// </summary>
    void OpenCatEyesFirstTime()
    {
        if (GameManager.Instance.CharacterNumber == 0)
        {
            catBlink.mainTexture = catOpenLidTexture;
        }
        else if (GameManager.Instance.CharacterNumber == 2)
        {
            catBlink.mainTexture = cat2OpenLidTexture;
        }
        catBlink.MakePixelPerfect();
        Invoke("CloseCatEyesSecondTime", 2f);
    }

    /// <summary>
    /// Starts a quick double blink: this close and the next two steps are 0.17 s apart.
    /// </summary>
    void CloseCatEyesSecondTime()
    {
        if (GameManager.Instance.CharacterNumber == 0)
        {
            catBlink.mainTexture = catCloseLidTexture;
        }
        else if (GameManager.Instance.CharacterNumber == 2)
        {
            catBlink.mainTexture = cat2CloseLidTexture;
        }
        catBlink.MakePixelPerfect();
        Invoke("OpenCatEyesSecondTime", 0.17f);
    }

    void OpenCatEyesSecondTime()
    {
        if (GameManager.Instance.CharacterNumber == 0)
        {
            catBlink.mainTexture = catOpenLidTexture;
        }
        else if (GameManager.Instance.CharacterNumber == 2)
        {
            catBlink.mainTexture = cat2OpenLidTexture;
        }
        catBlink.MakePixelPerfect();
        Invoke("CloseCatEyesThirdTime", 0.17f);
    }

    void CloseCatEyesThirdTime()
    {
        if (GameManager.Instance.CharacterNumber == 0)
        {
            catBlink.mainTexture = catCloseLidTexture;
        }
        else if (GameManager.Instance.CharacterNumber == 2)
        {
            catBlink.mainTexture = cat2CloseLidTexture;
        }
        catBlink.MakePixelPerfect();
        Invoke("OpenCatEyesThirdTime", 0.17f);
    }

    /// <summary>
    /// Another two-second open pause before the last blink of the cycle.
    /// </summary>
    void OpenCatEyesThirdTime()
    {
        if (GameManager.Instance.CharacterNumber == 0)
        {
            catBlink.mainTexture = catOpenLidTexture;
        }
        else if (GameManager.Instance.CharacterNumber == 2)
        {
            catBlink.mainTexture = cat2OpenLidTexture;
        }
        catBlink.MakePixelPerfect();
        Invoke("CloseCatEyesFourthTime", 2f);
    }

    void CloseCatEyesFourthTime()
    {
        if (GameManager.Instance.CharacterNumber == 0)
        {
            catBlink.mainTexture = catCloseLidTexture;
        }
        else if (GameManager.Instance.CharacterNumber == 2)
        {
            catBlink.mainTexture = cat2CloseLidTexture;
        }
        catBlink.MakePixelPerfect();
        Invoke("OpenCatEyesFourthTime", 0.15f);
    }

    /// <summary>
    /// Ends the cycle without scheduling anything; the next cycle comes from the InvokeRepeating in
    /// Start.
    /// </summary>
    void OpenCatEyesFourthTime()
    {
        if (GameManager.Instance.CharacterNumber == 0)
        {
            catBlink.mainTexture = catOpenLidTexture;
        }
        else if (GameManager.Instance.CharacterNumber == 2)
        {
            catBlink.mainTexture = cat2OpenLidTexture;
        }
        catBlink.MakePixelPerfect();
    }
    #endregion

    #region EyesMovementDog

    /// <summary>
    /// With OpenDogEyes this forms an endless loop: closed for 0.15 s, then open for 2 s, a period
    /// of 2.15 s. Start invokes it once, so only one loop runs.
    /// </summary>
    void StartDogBlinking()
    {
        if (GameManager.Instance.CharacterNumber == 1)
        {
            DogBlink.mainTexture = DogCloseLidTexture;
        }
        else if (GameManager.Instance.CharacterNumber == 3)
        {
            DogBlink.mainTexture = Dog2CloseLidTexture;
        }
        DogBlink.MakePixelPerfect();
        Invoke("OpenDogEyes", 0.15f);
    }

    void OpenDogEyes()
    {
        if (GameManager.Instance.CharacterNumber == 1)
        {
            DogBlink.mainTexture = DogOpenLidTexture;
        }
        else if (GameManager.Instance.CharacterNumber == 3)
        {
            DogBlink.mainTexture = Dog2OpenLidTexture;
        }
        DogBlink.MakePixelPerfect();
        Invoke("StartDogBlinking", 2f);
    }

    #endregion

    #region EarsMovemnt for both characters

    /// <summary>
    /// Plays both ears forward. StopCatEars disables the tweens 1.2 s later, halting them where
    /// they are, and the next repeat 2.4 s after this call plays them forward again.
    /// </summary>
    void startCatEars()
    {
        catEars[0].GetComponent<TweenRotation>().PlayForward();
        catEars[0].GetComponent<TweenScale>().PlayForward();
        catEars[1].GetComponent<TweenRotation>().PlayForward();
        catEars[1].GetComponent<TweenScale>().PlayForward();
        Invoke("StopCatEars", 1.2f);
    }

    void StopCatEars()
    {
        catEars[0].GetComponent<TweenRotation>().enabled = false;
        catEars[0].GetComponent<TweenScale>().enabled = false;
        catEars[1].GetComponent<TweenRotation>().enabled = false;
        catEars[1].GetComponent<TweenScale>().enabled = false;
    }

    /// <summary>
    /// Rotates both dog ears for 0.6 s of every 3.6 s repeat, then stopDogsEarMovement disables the
    /// tweens.
    /// </summary>
    void DogEarsMovement()
    {
        int i = Random.Range(0, 2);

        Dogsears[0].GetComponent<TweenRotation>().PlayForward();
        Dogsears[1].GetComponent<TweenRotation>().PlayForward();

        Invoke("stopDogsEarMovement", 0.6f);
    }

    void stopDogsEarMovement()
    {
        Dogsears[0].GetComponent<TweenRotation>().enabled = false;
        Dogsears[1].GetComponent<TweenRotation>().enabled = false;
    }
    #endregion
    #region CatTailMovemnt 
    /// <summary>
    /// The tail rotates forward for 3 s and back for 3 s, which exactly fills the 6 s repeat period
    /// set in Start.
    /// </summary>
    void StartCatTailMovement()
    {
        CatTail.GetComponent<TweenRotation>().PlayForward();
        CatTail.GetComponent<TweenRotation>().PlayForward();
        Invoke("ResetTailMovement", 3);
    }

    void ResetTailMovement()
    {
        CatTail.GetComponent<TweenRotation>().PlayReverse();
        CatTail.GetComponent<TweenRotation>().PlayReverse();
    }

    /// <summary>
    /// Runs the dog tail tweens for 1.5 s of each 3 s repeat.
    /// </summary>
    void DogTailMovement()
    {
        DogTail.GetComponent<TweenRotation>().PlayForward();
        DogTail.GetComponent<TweenScale>().PlayForward();
        Invoke("StopDogTail", 1.5f);
    }

    void StopDogTail()
    {
        DogTail.GetComponent<TweenRotation>().enabled = false;
        DogTail.GetComponent<TweenScale>().enabled = false;
    }

    #endregion

    #region CatHeadMovement

    /// <summary>
    /// Alternates the two head tweens in a 15 s loop. Tween 0 plays, tween 1 plays 5 s later, and
    /// tween 0 plays again 10 s after that. Each tween is reset so it replays from its start.
    /// </summary>
    void startCatHeadMovement()
    {
        catHead.GetComponents<TweenRotation>()[0].ResetToBeginning();
        catHead.GetComponents<TweenRotation>()[0].PlayForward();
        Invoke("CatLeftHeadMovement", 5);
    }
    void CatLeftHeadMovement()
    {
        catHead.GetComponents<TweenRotation>()[1].ResetToBeginning();
        catHead.GetComponents<TweenRotation>()[1].PlayForward();
        Invoke("startCatHeadMovement", 10);
    }
    #endregion 

    #region DogHeadMovement

    /// <summary>
    /// Plays dog head tween 0 once; after 5 s RestartDogHeadMovement takes over and repeats tween 1
    /// every 10 s.
    /// </summary>
    void startDogsHeadMovement()
    {
        DogHead.GetComponents<TweenRotation>()[0].ResetToBeginning();
        DogHead.GetComponents<TweenRotation>()[0].PlayForward();
        Invoke("RestartDogHeadMovement", 5);
    }

    /// <summary>
    /// Sets the unlock flag and stores the character record, display name and picture on
    /// InAppPurchases before pushing the video popup. These are the fields CongratzPopup later
    /// shows.
    /// </summary>
    public void OnMittyClicked()
    {
        SoundManager.Instance.PlayButtonSound();
        GameManager.Instance.onUnlockCharacterClicked = true;
        InAppPurchases.Instance.itemToUnlock = GameManager.Instance.characterList["2"];
        InAppPurchases.Instance.itemToUnlockText = "Mitty";
        InAppPurchases.Instance.itemToUnlockTexture = charTextures[0];
        GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopUp);
    }

    /// <summary>
    /// Same as OnMittyClicked, but for the character keyed "3" and the second picture in
    /// charTextures.
    /// </summary>
    public void OnJunoClicked()
    {
        SoundManager.Instance.PlayButtonSound();
        GameManager.Instance.onUnlockCharacterClicked = true;
        InAppPurchases.Instance.itemToUnlock = GameManager.Instance.characterList["3"];
        InAppPurchases.Instance.itemToUnlockText = "Juno";
        InAppPurchases.Instance.itemToUnlockTexture = charTextures[1];
        GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopUp);

    }

    /// <summary>
    /// Schedules itself again, so tween 1 replays every 10 s for as long as this screen runs.
    /// </summary>
    void RestartDogHeadMovement()
    {
        DogHead.GetComponents<TweenRotation>()[1].ResetToBeginning();
        DogHead.GetComponents<TweenRotation>()[1].PlayForward();
        Invoke("RestartDogHeadMovement", 10);
    }

    #endregion

    /// <summary>
    /// Same destination as characterbuttonClicked, but without the click sound.
    /// </summary>
    public void NavigateToSelection()
    {
        GameNavigationController.Instance.PopMenuToState(GameNavigationController.GameState.SelectionScene);
    }
}
