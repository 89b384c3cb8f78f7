/*
 * Drives a dress-up screen for one of four pets. CharacterNumber 0 and 2 pick the cat panel and 1
 * and 3 the dog panel. Start loads that pet's body textures, clears the outfit names kept on
 * GameManager and marks which catalogue items are unlocked. Category tabs open a sub scroll view,
 * and an item click either dresses the pet, with ear and tail tweens and shine particles, or, for
 * a locked item, hands it to InAppPurchases and opens the watch-video popup. Four used flags gate
 * the Next button, and NextButtonClicked copies the worn texture names and add-on position into
 * GameManager before the final screen. Blinking and head sway run on self-scheduling Invoke chains
 * for as long as the panel lives.
 */
using UnityEngine;

public class MakeOver : BasePanel
{
    /// <summary>
    /// Item buttons per category. InitializeItems pairs the n-th entry of each array with the n-th
    /// key of the matching GameManager list, so each array must be at least as long as that list
    /// and kept in the same order.
    /// </summary>
    public Transform[] glasses, hats, bows, toys;
    public GameObject nextButton, backButton, subscrollViewbg;
    public GameObject[] subScrollViews;


    /// <summary>
    /// Outfit slots on the two pets. Item clicks fill them with a texture, the bin option sets them
    /// to null, and NextButtonClicked reads their texture names.
    /// </summary>
    public UITexture catGlasses, dogGlasses;               
    /// <summary>
    /// dogHat1 and dogHats are alternative hat widgets on the dog. HatsItemClicked keeps only one
    /// of them active.
    /// </summary>
    public UITexture catHats, dogHats, dogHat1;           
    public UITexture catAddOn, dogAddOn;                   
    /// <summary>
    /// catBow1 and catBows are alternative bow widgets on the cat, switched by BowsItemClicked.
    /// </summary>
    public UITexture catBows, catBow1, dogBows;           

    /// <summary>
    /// Each flag is set once an item of that category has been worn, and the Next button is shown
    /// when all four are true. Nothing here sets them back to false, not even the bin option.
    /// </summary>
    bool hatsUsed, addOnUsed, glassesUsed, bowsUsed;

    public GameObject[] petPanels;

    /// <summary>
    /// Start writes indices 0 to 6 of catFeatures and 0 to 5 of dogFeatures, so the arrays need at
    /// least seven and six entries.
    /// </summary>
    public UITexture[] catFeatures;
    public UITexture[] dogFeatures;

    public UITexture catBlink;
    /// <summary>
    /// The first lid pair is used when CharacterNumber is 0 and the cat2 pair when it is 2.
    /// </summary>
    public Texture catCloseLidTexture, catOpenLidTexture;
    public Texture cat2CloseLidTexture, cat2OpenLidTexture;

    public UITexture DogBlink;
    /// <summary>
    /// The first lid pair is used when CharacterNumber is 1 and the Dog2 pair when it is 3.
    /// </summary>
    public Texture DogCloseLidTexture, DogOpenLidTexture;
    public Texture Dog2CloseLidTexture, Dog2OpenLidTexture;

    /// <summary>
    /// Every entry needs a TweenRotation. Cat ears and DogTail also need a TweenScale, because
    /// their start and stop helpers drive both tweens.
    /// </summary>
    public GameObject[] catEars, Dogsears;
    public GameObject CatTail, DogTail;

    /// <summary>
    /// Idle tabs get the pink texture and the selected tab gets the green one.
    /// </summary>
    public Texture buttonGreenState, buttonPinkState;
    public UITexture[] TableButtons;

    /// <summary>
    /// Each head needs at least two TweenRotation components, because indices 0 and 1 alternate in
    /// the head sway loop.
    /// </summary>
    public GameObject catHead, DogHead;


    // Use this for initialization
    void Start()
    {
        GoogleAnalytics.LogScreenView("DressUp Screen");
        // Head sway for both pets starts after one second. After that, each chain reschedules
        // itself.
        Invoke("startCatHeadMovement", 1);
        Invoke("startDogsHeadMovement", 1);

        // This is a default. NextButtonClicked overwrites it with the add-on widget's real local
        // position.
        Singleton<GameManager>.Instance.addOnPosition = new Vector3(146, -229, 0);
        // Cat blinks repeat every 10 s from t = 1 s. One cycle ends 4.83 s after it starts, well
        // before the next one. The dog chain instead reschedules itself from OpenDogEyes. Both
        // chains run whatever the pet, and for the pet that is not shown no branch matches.
        InvokeRepeating("startCatBlinking", 1, 10f);
        Invoke("StartDogBlinking", 1);

        // Of these four screen flags on the shared GameManager, this panel sets only MakeOverCheck
        // to true.
        Singleton<GameManager>.Instance.mainMenuCheck = false;
        Singleton<GameManager>.Instance.SelectionSceneCheck = false;
        Singleton<GameManager>.Instance.spaPenelCheck = false;
        Singleton<GameManager>.Instance.MakeOverCheck = true;


        // Each branch shows one pet panel and loads that pet's parts from its Resources folder.
        // For example, CharacterNumber 2 loads CatFeatures/Cat2/body into catFeatures[0]. Any
        // other value leaves both panels and textures as the scene set them.
        if (Singleton<GameManager>.Instance.CharacterNumber == 0)
        {
            petPanels[0].SetActive(true);
            petPanels[1].SetActive(false);

            // Cat index order is body, head, tail, blink, lips, ear1, ear2. A missing asset leaves
            // a null texture.
            catFeatures[0].mainTexture = Resources.Load("CatFeatures/Cat1/body") as Texture;
            catFeatures[1].mainTexture = Resources.Load("CatFeatures/Cat1/head") as Texture;
            catFeatures[2].mainTexture = Resources.Load("CatFeatures/Cat1/tail") as Texture;
            catFeatures[3].mainTexture = Resources.Load("CatFeatures/Cat1/blink-1") as Texture;
            catFeatures[4].mainTexture = Resources.Load("CatFeatures/Cat1/lips") as Texture;
            catFeatures[5].mainTexture = Resources.Load("CatFeatures/Cat1/ear1") as Texture;
            catFeatures[6].mainTexture = Resources.Load("CatFeatures/Cat1/ear2") as Texture;
        }
        else if (Singleton<GameManager>.Instance.CharacterNumber == 1)
        {
            petPanels[1].SetActive(true);
            petPanels[0].SetActive(false);

            // Dogs have no lips entry, so their ears sit at indices 4 and 5 instead of 5 and 6.
            dogFeatures[0].mainTexture = Resources.Load("DogFeatures/Dog1/body") as Texture;
            dogFeatures[1].mainTexture = Resources.Load("DogFeatures/Dog1/head") as Texture;
            dogFeatures[2].mainTexture = Resources.Load("DogFeatures/Dog1/tail") as Texture;
            dogFeatures[3].mainTexture = Resources.Load("DogFeatures/Dog1/blink1") as Texture;
            dogFeatures[4].mainTexture = Resources.Load("DogFeatures/Dog1/ear1") as Texture;
            dogFeatures[5].mainTexture = Resources.Load("DogFeatures/Dog1/ear2") as Texture;
        }
        else if (Singleton<GameManager>.Instance.CharacterNumber == 2)
        {
            petPanels[0].SetActive(true);
            petPanels[1].SetActive(false);

            catFeatures[0].mainTexture = Resources.Load("CatFeatures/Cat2/body") as Texture;
            catFeatures[1].mainTexture = Resources.Load("CatFeatures/Cat2/head") as Texture;
            catFeatures[2].mainTexture = Resources.Load("CatFeatures/Cat2/tail") as Texture;
            catFeatures[3].mainTexture = Resources.Load("CatFeatures/Cat2/blink-1") as Texture;
            catFeatures[4].mainTexture = Resources.Load("CatFeatures/Cat2/lips") as Texture;
            catFeatures[5].mainTexture = Resources.Load("CatFeatures/Cat2/ear1") as Texture;
            catFeatures[6].mainTexture = Resources.Load("CatFeatures/Cat2/ear2") as Texture;
        }
        else if (Singleton<GameManager>.Instance.CharacterNumber == 3)
        {
            petPanels[1].SetActive(true);
            petPanels[0].SetActive(false);

            dogFeatures[0].mainTexture = Resources.Load("DogFeatures/Dog2/body") as Texture;
            dogFeatures[1].mainTexture = Resources.Load("DogFeatures/Dog2/head") as Texture;
            dogFeatures[2].mainTexture = Resources.Load("DogFeatures/Dog2/tail") as Texture;
            dogFeatures[3].mainTexture = Resources.Load("DogFeatures/Dog2/blink1") as Texture;
            dogFeatures[4].mainTexture = Resources.Load("DogFeatures/Dog2/ear1") as Texture;
            dogFeatures[5].mainTexture = Resources.Load("DogFeatures/Dog2/ear2") as Texture;
        }

        // NextButtonClicked only writes names for slots that hold a texture. Clearing these here
        // means empty slots stay null instead of keeping names from an earlier visit.
        Singleton<GameManager>.Instance.glassesName = null;
        Singleton<GameManager>.Instance.hatName = null;
        Singleton<GameManager>.Instance.bowName = null;
        Singleton<GameManager>.Instance.addOnName = null;

        // This only hides child 0 for unlocked items and never shows it again.
        InitializeItems();
        AdvertisementManager.Instance.ShowBannerAd();
    }

    /// <summary>
    /// Walks each category list in key enumeration order, using a running counter to pair the n-th
    /// key with the n-th button. Child 0 of that button is hidden when the item is unlocked. For
    /// example, if the second glasses key is unlocked, glasses[1].GetChild(0) is deactivated. A
    /// list longer than its button array throws on the index.
    /// </summary>
    public void InitializeItems()
    {
        // Glasses
        int count = 0;
        foreach (string key in Singleton<GameManager>.Instance.glassesList.Keys)
        {
            if (!Singleton<GameManager>.Instance.glassesList[key].isLocked)
            {
                glasses[count].GetChild(0).gameObject.SetActive(false);
            }
            // The counter also advances for locked items, so positions stay aligned with the keys.
            count++;
        }

        // Hats
        count = 0;
        foreach (string key in Singleton<GameManager>.Instance.hatsList.Keys)
        {
            if (!Singleton<GameManager>.Instance.hatsList[key].isLocked)
            {
                hats[count].GetChild(0).gameObject.SetActive(false);
            }
            count++;
        }

        // Bows
        count = 0;
        foreach (string key in Singleton<GameManager>.Instance.bowsList.Keys)
        {
            if (!Singleton<GameManager>.Instance.bowsList[key].isLocked)
            {
                bows[count].GetChild(0).gameObject.SetActive(false);
            }
            count++;
        }

        // Toys
        count = 0;
        foreach (string key in Singleton<GameManager>.Instance.toysList.Keys)
        {
            if (!Singleton<GameManager>.Instance.toysList[key].isLocked)
            {
                toys[count].GetChild(0).gameObject.SetActive(false);
            }
            count++;
        }
    }

    /// <summary>
    /// itemName must be a decimal index that is valid for both TableButtons and subScrollViews. A
    /// non-numeric string makes int.Parse throw before any UI changes.
    /// </summary>
    public void OnClickTableItem(string itemName)
    {
        Singleton<SoundManager>.Instance.PlayButton1Sound();
        int buttonNo = int.Parse(itemName);
        // Every tab is reset to pink first, so only the clicked one ends up green.
        for (int i = 0; i < TableButtons.Length; i += 1)
        {
            TableButtons[i].mainTexture = buttonPinkState;
            TableButtons[i].MakePixelPerfect();
        }
        TableButtons[buttonNo].mainTexture = buttonGreenState;
        TableButtons[buttonNo].MakePixelPerfect();

        // Every sub view is hidden before the chosen one is shown, so only one stays open.
        for (int i = 0; i < subScrollViews.Length; i++)
        {
            subScrollViews[i].SetActive(false);
        }

        subscrollViewbg.SetActive(true);
        subScrollViews[buttonNo].SetActive(true);
        // Resetting before playing makes the slide-in tween on the view's first child replay from
        // its start on every click, even when it had already finished.
        subScrollViews[buttonNo].transform.GetChild(0).GetComponent<TweenPosition>().ResetToBeginning();
        subScrollViews[buttonNo].transform.GetChild(0).GetComponent<TweenPosition>().PlayForward();
    }

    /// <summary>
    /// Has three outcomes. "bin" empties the glasses slot on both pets, an unlocked key dresses the
    /// current pet, and a locked key opens the unlock popup. The bin option leaves glassesUsed as
    /// it was.
    /// </summary>
    public void GlassesItemClicked(string ItemName)
    {
        if (ItemName == "bin")
        {
            catGlasses.mainTexture = null;
            dogGlasses.mainTexture = null;
        }
        else if (!Singleton<GameManager>.Instance.glassesList[ItemName].isLocked)
        {
            glassesUsed = true;
            if (Singleton<GameManager>.Instance.CharacterNumber == 0 || Singleton<GameManager>.Instance.CharacterNumber == 2)           //Cat
            {
                startCatEars();
                StartCatTailMovement();

                // The path is the folder prefix plus the key, so key 3 gives
                // Cats/Glasses/Glasses3. MakePixelPerfect then resizes the widget to the loaded
                // texture.
                catGlasses.mainTexture = Resources.Load("Cats/Glasses/Glasses" + ItemName) as Texture;
                catGlasses.MakePixelPerfect();
            }
            else if (Singleton<GameManager>.Instance.CharacterNumber == 1 || Singleton<GameManager>.Instance.CharacterNumber == 3)      // Dog
            {
                DogEarsMovement();
                DogTailMovement();

                dogGlasses.mainTexture = Resources.Load("Dogs/Glasses/Glasses" + ItemName) as Texture;
                dogGlasses.MakePixelPerfect();
            }

            if ((hatsUsed && addOnUsed && dogGlasses && bowsUsed) == true)
            {
                nextButton.SetActive(true);
            }

            EmitShineParticles.Instance.EmitTheParticles();
        }
        else
        {
            // The item, its label and a preview texture are stored on InAppPurchases before the
            // popup is pushed. Unlike the dressing branch, any non-cat CharacterNumber gets the
            // dog preview here.
            Singleton<InAppPurchases>.Instance.itemToUnlock = Singleton<GameManager>.Instance.glassesList[ItemName];
            Singleton<InAppPurchases>.Instance.itemToUnlockText = "Glasses";
            if (Singleton<GameManager>.Instance.CharacterNumber == 0 || Singleton<GameManager>.Instance.CharacterNumber == 2)           //Cat
            {
                Singleton<InAppPurchases>.Instance.itemToUnlockTexture = Resources.Load("Cats/Glasses/Glasses" + ItemName) as Texture;
            }
            else
            {
                Singleton<InAppPurchases>.Instance.itemToUnlockTexture = Resources.Load("Dogs/Glasses/Glasses" + ItemName) as Texture; 
            }
            GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopUp);
        }
    }

    /// <summary>
    /// Follows the same three-way flow as GlassesItemClicked. Dog hats also load from the Cats/Hats
    /// folder. One key goes to dogHat1 and every other key goes to dogHats, and dogHatCheck on
    /// GameManager records which widget is in use.
    /// </summary>
    public void HatsItemClicked(string ItemName)
    {
        if (ItemName == "bin")
        {
            catHats.mainTexture = null;
            // Both dog hat widgets are cleared because either one may be the active one.
            dogHat1.mainTexture = null;
            dogHats.mainTexture = null;
        }
        else if (!Singleton<GameManager>.Instance.hatsList[ItemName].isLocked)
        {
            EmitShineParticles.Instance.EmitTheParticles();
            hatsUsed = true;
            if (Singleton<GameManager>.Instance.CharacterNumber == 0 || Singleton<GameManager>.Instance.CharacterNumber == 2)          //Cat
            {
                startCatEars();
                StartCatTailMovement();

                catHats.mainTexture = Resources.Load("Cats/Hats/Hat" + ItemName) as Texture;
                catHats.MakePixelPerfect();
            }
            else if (Singleton<GameManager>.Instance.CharacterNumber == 1 || Singleton<GameManager>.Instance.CharacterNumber == 3)      //Dog
            {
                DogEarsMovement();
                DogTailMovement();

                // Only this key uses the separate dogHat1 widget. The two widgets are toggled so
                // that just one hat shows.
                if (ItemName == "Hat4")
                {
					Singleton<GameManager>.Instance.dogHatCheck = true;
                    dogHat1.gameObject.SetActive(true);
                    dogHats.gameObject.SetActive(false);
                    dogHat1.mainTexture = Resources.Load("Cats/Hats/Hat" + ItemName) as Texture;
                    dogHat1.MakePixelPerfect();
                }
                else
                {
					Singleton<GameManager>.Instance.dogHatCheck = false;
                    dogHat1.gameObject.SetActive(false);
                    // Cleared, or NextButtonClicked would still read the hidden hat's name.
                    dogHat1.mainTexture = null;
                    dogHats.gameObject.SetActive(true);
                    dogHats.mainTexture = Resources.Load("Cats/Hats/Hat" + ItemName) as Texture;
                    dogHats.MakePixelPerfect();
                }
            }

            // Next appears only after at least one item from each of the four categories has been
            // worn, in any order.
            if ((hatsUsed && addOnUsed && glassesUsed && bowsUsed) == true)
            {
                nextButton.SetActive(true);
            }
        }
        else
        {
            // The preview always comes from the cat hat folder, which is also where dog hats load
            // from.
            Singleton<InAppPurchases>.Instance.itemToUnlock = Singleton<GameManager>.Instance.hatsList[ItemName];
            Singleton<InAppPurchases>.Instance.itemToUnlockText = "Hat";
            Singleton<InAppPurchases>.Instance.itemToUnlockTexture = Resources.Load("Cats/Hats/Hat" + ItemName) as Texture;
            GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopUp);
        }
    }

    /// <summary>
    /// Works like HatsItemClicked with the roles swapped. Here the cat has two bow widgets: the key
    /// Bow6 goes to catBow1 and catBowCheck records the choice. The dog has a single bow widget.
    /// </summary>
    public void BowsItemClicked(string ItemName)
    {
        if (ItemName == "bin")
        {
            // Both cat bow widgets are cleared because either one could hold the current bow.
            catBow1.mainTexture = null;
            catBows.mainTexture = null;
            dogBows.mainTexture = null;
        }
        else if (!Singleton<GameManager>.Instance.bowsList[ItemName].isLocked)
        {
            EmitShineParticles.Instance.EmitTheParticles();
            bowsUsed = true;
            if (Singleton<GameManager>.Instance.CharacterNumber == 0 || Singleton<GameManager>.Instance.CharacterNumber == 2)       //Cat
            {
                startCatEars();
                StartCatTailMovement();

                if (ItemName == "Bow6")
                {
                    catBow1.gameObject.SetActive(true);
                    catBows.gameObject.SetActive(false);
                    catBow1.mainTexture = Resources.Load("Cats/Bows/Bow" + ItemName) as Texture;
                    catBow1.MakePixelPerfect();
					Singleton<GameManager>.Instance.catBowCheck = true;
                }
                else
                {
                    catBow1.gameObject.SetActive(false);
                    // Cleared, or NextButtonClicked would still read the hidden bow's name.
                    catBow1.mainTexture = null;
                    catBows.gameObject.SetActive(true);
                    catBows.mainTexture = Resources.Load("Cats/Bows/Bow" + ItemName) as Texture;
                    catBows.MakePixelPerfect();
					Singleton<GameManager>.Instance.catBowCheck = false;
                }
            }
            else if (Singleton<GameManager>.Instance.CharacterNumber == 1 || Singleton<GameManager>.Instance.CharacterNumber == 3)    //Dog
            {
                DogEarsMovement();
                DogTailMovement();

                // Dog bows also load from the Cats/Bows folder.
                dogBows.mainTexture = Resources.Load("Cats/Bows/Bow" + ItemName) as Texture;
                dogBows.MakePixelPerfect();
            }

            if ((hatsUsed && addOnUsed && glassesUsed && bowsUsed) == true)
            {
                nextButton.SetActive(true);
            }
        }
        else
        {
            Singleton<InAppPurchases>.Instance.itemToUnlock = Singleton<GameManager>.Instance.bowsList[ItemName];
            Singleton<InAppPurchases>.Instance.itemToUnlockText = "Bow";
            Singleton<InAppPurchases>.Instance.itemToUnlockTexture = Resources.Load("Cats/Bows/Bow" + ItemName) as Texture;
            GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopUp);
        }
    }

    /// <summary>
    /// Follows the same flow for add-ons, but unlock state is read from toysList. Both pets load
    /// from Cats/Addons, so key 2 gives Cats/Addons/AddOn2.
    /// </summary>
    public void AddOnItemClicked(string ItemName)
    {
        if (ItemName == "bin")
        {
            catAddOn.mainTexture = null;
            dogAddOn.mainTexture = null;
        }
        else if (!Singleton<GameManager>.Instance.toysList[ItemName].isLocked)
        {
            EmitShineParticles.Instance.EmitTheParticles();
            addOnUsed = true;
            if (Singleton<GameManager>.Instance.CharacterNumber == 0 || Singleton<GameManager>.Instance.CharacterNumber == 2)
            {
                startCatEars();
                StartCatTailMovement();

                catAddOn.mainTexture = Resources.Load("Cats/Addons/AddOn" + ItemName) as Texture;
                catAddOn.MakePixelPerfect();
            }
            else if (Singleton<GameManager>.Instance.CharacterNumber == 1 || Singleton<GameManager>.Instance.CharacterNumber == 3)
            {
                DogEarsMovement();
                DogTailMovement();

                dogAddOn.mainTexture = Resources.Load("Cats/Addons/AddOn" + ItemName) as Texture;
                dogAddOn.MakePixelPerfect();
            }

            if ((hatsUsed && addOnUsed && glassesUsed && bowsUsed) == true)
            {
                nextButton.SetActive(true);
            }
        }
        else
        {
            Singleton<InAppPurchases>.Instance.itemToUnlock = Singleton<GameManager>.Instance.toysList[ItemName];
            Singleton<InAppPurchases>.Instance.itemToUnlockText = "Addon";
            Singleton<InAppPurchases>.Instance.itemToUnlockTexture = Resources.Load("Cats/Addons/AddOn" + ItemName) as Texture;
            GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopUp);
        }
    }

    /// <summary>
    /// Copies what the current pet wears into GameManager as texture names, then pushes the final
    /// screen. Slots left empty keep the null that Start set.
    /// </summary>
    public void NextButtonClicked()
    {
        Singleton<SoundManager>.Instance.PlayButtonSound();
        if (Singleton<GameManager>.Instance.CharacterNumber == 0 || Singleton<GameManager>.Instance.CharacterNumber == 2)     //Cat
        {
            // Takes the add-on widget's current local position, replacing the default set in
            // Start.
            Singleton<GameManager>.Instance.addOnPosition = catAddOn.transform.localPosition;
            if (catGlasses.mainTexture != null)
            {
                Singleton<GameManager>.Instance.glassesName = catGlasses.mainTexture.name;
            }
            if (catHats.mainTexture != null)
            {
                Singleton<GameManager>.Instance.hatName = catHats.mainTexture.name;
            }
            if (catBows.mainTexture != null)
            {
                Singleton<GameManager>.Instance.bowName = catBows.mainTexture.name;
            }
            // Read after catBows on purpose. When Bow6 is worn, catBows may still hold an older
            // texture, and this later write makes catBow1's name the one kept.
            if (catBow1.mainTexture != null)
            {
                Singleton<GameManager>.Instance.bowName = catBow1.mainTexture.name;
            }
            if (catAddOn.mainTexture != null)
            {
                Singleton<GameManager>.Instance.addOnName = catAddOn.mainTexture.name;
            }
        }
        else if (Singleton<GameManager>.Instance.CharacterNumber == 1 || Singleton<GameManager>.Instance.CharacterNumber == 3)   //Dog
        {
            Singleton<GameManager>.Instance.addOnPosition = dogAddOn.transform.localPosition;
            if (dogGlasses.mainTexture != null)
            {
                Singleton<GameManager>.Instance.glassesName = dogGlasses.mainTexture.name;
            }
            if (dogHats.mainTexture != null)
            {
                Singleton<GameManager>.Instance.hatName = dogHats.mainTexture.name;
            }
            // Read after dogHats for the same reason. When the dogHat1 key is worn, dogHats may
            // still hold an older texture, and this write wins.
            if (dogHat1.mainTexture != null)
            {
                Singleton<GameManager>.Instance.hatName = dogHat1.mainTexture.name;
            }
            if (dogBows.mainTexture != null)
            {
                Singleton<GameManager>.Instance.bowName = dogBows.mainTexture.name;
            }
            if (dogAddOn.mainTexture != null)
            {
                Singleton<GameManager>.Instance.addOnName = dogAddOn.mainTexture.name;
            }
        }
        // Pushed only after every name has been stored in GameManager.
        GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.FinalScreen);
    }

    /// <summary>
    /// Sets two GameManager flags, then calls PopMenu on the navigation controller.
    /// </summary>
    public void BackButtonClicked()
    {
        Singleton<GameManager>.Instance.becteriaKilling = false;
        Singleton<GameManager>.Instance.NextButtonOnSpa = true;
        GameNavigationController.Instance.PopMenu();
    }

    /// <summary>
    /// First step of the cat blink chain that Start repeats every 10 s. Each step swaps the lid
    /// texture for the current cat and schedules the next step with Invoke. From a call at 0 s the
    /// eyes are closed at 0, open at 0.17, closed at 2.17, open at 2.34, closed at 2.51, open at
    /// 2.68, closed at 4.68 and open at 4.83.
    /// </summary>
    void startCatBlinking()
    {
        if (Singleton<GameManager>.Instance.CharacterNumber == 0)
        {
            catBlink.mainTexture = catCloseLidTexture;
        }
        else if (Singleton<GameManager>.Instance.CharacterNumber == 2)
        {
            catBlink.mainTexture = cat2CloseLidTexture;
        }
        // Called after every swap so the widget size follows the new lid texture.
        catBlink.MakePixelPerfect();
        Invoke("OpenCatEyesFirstTime", 0.17f);
    }

    void OpenCatEyesFirstTime()
    {
        if (Singleton<GameManager>.Instance.CharacterNumber == 0)
        {
            catBlink.mainTexture = catOpenLidTexture;
        }
        else if (Singleton<GameManager>.Instance.CharacterNumber == 2)
        {
            catBlink.mainTexture = cat2OpenLidTexture;
        }
        catBlink.MakePixelPerfect();
        Invoke("CloseCatEyesSecondTime", 2);
    }

    void CloseCatEyesSecondTime()
    {
        if (Singleton<GameManager>.Instance.CharacterNumber == 0)
        {
            catBlink.mainTexture = catCloseLidTexture;
        }
        else if (Singleton<GameManager>.Instance.CharacterNumber == 2)
        {
            catBlink.mainTexture = cat2CloseLidTexture;
        }
        catBlink.MakePixelPerfect();
        Invoke("OpenCatEyesSecondTime", 0.17f);
    }

    void OpenCatEyesSecondTime()
    {
        if (Singleton<GameManager>.Instance.CharacterNumber == 0)
        {
            catBlink.mainTexture = catOpenLidTexture;
        }
        else if (Singleton<GameManager>.Instance.CharacterNumber == 2)
        {
            catBlink.mainTexture = cat2OpenLidTexture;
        }
        catBlink.MakePixelPerfect();
        Invoke("CloseCatEyesThirdTime", 0.17f);
    }

    void CloseCatEyesThirdTime()
    {
        if (Singleton<GameManager>.Instance.CharacterNumber == 0)
        {
            catBlink.mainTexture = catCloseLidTexture;
        }
        else if (Singleton<GameManager>.Instance.CharacterNumber == 2)
        {
            catBlink.mainTexture = cat2CloseLidTexture;
        }
        catBlink.MakePixelPerfect();
        Invoke("OpenCatEyesThirdTime", 0.17f);

    }

    void OpenCatEyesThirdTime()
    {
        if (Singleton<GameManager>.Instance.CharacterNumber == 0)
        {
            catBlink.mainTexture = catOpenLidTexture;
        }
        else if (Singleton<GameManager>.Instance.CharacterNumber == 2)
        {
            catBlink.mainTexture = cat2OpenLidTexture;
        }
        catBlink.MakePixelPerfect();
        Invoke("CloseCatEyesFourthTime", 2);
    }

    void CloseCatEyesFourthTime()
    {
        if (Singleton<GameManager>.Instance.CharacterNumber == 0)
        {
            catBlink.mainTexture = catCloseLidTexture;
        }
        else if (Singleton<GameManager>.Instance.CharacterNumber == 2)
        {
            catBlink.mainTexture = cat2CloseLidTexture;
        }
        catBlink.MakePixelPerfect();
        Invoke("OpenCatEyesFourthTime", 0.15f);

    }

    void OpenCatEyesFourthTime()
    {
        if (Singleton<GameManager>.Instance.CharacterNumber == 0)
        {
            catBlink.mainTexture = catOpenLidTexture;
        }
        else if (Singleton<GameManager>.Instance.CharacterNumber == 2)
        {
            catBlink.mainTexture = cat2OpenLidTexture;
        }
        // This is the last step and it schedules nothing. The next cycle comes from
        // InvokeRepeating in Start.
        catBlink.MakePixelPerfect();
    }

    /// <summary>
    /// Dog blink loop. The eyes close now, open 0.15 s later, and close again 2 s after that,
    /// giving one blink every 2.15 s with no end. For cats neither branch matches.
    /// </summary>
    void StartDogBlinking()
    {
        if (Singleton<GameManager>.Instance.CharacterNumber == 1)
        {
            DogBlink.mainTexture = DogCloseLidTexture;
        }
        else if (Singleton<GameManager>.Instance.CharacterNumber == 3)
        {
            DogBlink.mainTexture = Dog2CloseLidTexture;
            Debug.Log(DogBlink.mainTexture.name);
        }
        DogBlink.MakePixelPerfect();
        Invoke("OpenDogEyes", 0.15f);
    }

    void OpenDogEyes()
    {
        if (Singleton<GameManager>.Instance.CharacterNumber == 1)
        {
            DogBlink.mainTexture = DogOpenLidTexture;
        }
        else if (Singleton<GameManager>.Instance.CharacterNumber == 3)
        {
            DogBlink.mainTexture = Dog2OpenLidTexture;
        }
        DogBlink.MakePixelPerfect();
        // Restarts the loop. There is no InvokeRepeating for the dog, so this call alone keeps
        // blinking going.
        Invoke("StartDogBlinking", 2);
    }

    /// <summary>
    /// Plays both ear tweens forward and disables them 1.2 s later, which leaves the ears wherever
    /// the tweens had reached. Each item click schedules one more StopCatEars.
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
    /// Dog ears only rotate, and their tweens are disabled after 0.6 s.
    /// </summary>
    void DogEarsMovement()
    {
        Dogsears[0].GetComponent<TweenRotation>().PlayForward();
        Dogsears[1].GetComponent<TweenRotation>().PlayForward();
        Invoke("stopDogsEarMovement", 0.6f);
    }

    void stopDogsEarMovement()
    {
        Dogsears[0].GetComponent<TweenRotation>().enabled = false;
        Dogsears[1].GetComponent<TweenRotation>().enabled = false;
    }

    /// <summary>
    /// The cat tail tween plays forward. 3 s later, ResetTailMovement plays the same tween in
    /// reverse back toward its start pose.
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
    /// The dog tail rotates and scales, then both tweens are disabled after 1.5 s.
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

    /// <summary>
    /// Cat head sway loop. Tween 0 plays, tween 1 plays 5 s later, and tween 0 plays again 10 s
    /// after that, so a full cycle takes 15 s. ResetToBeginning before each PlayForward makes every
    /// pass start from the tween's beginning.
    /// </summary>
    void startCatHeadMovement()
    {
        catHead.GetComponents<TweenRotation>()[0].ResetToBeginning();
        catHead.GetComponents<TweenRotation>()[0].PlayForward();
        Invoke("CatLeftHeadMovement", 5f);
    }

    void CatLeftHeadMovement()
    {
        catHead.GetComponents<TweenRotation>()[1].ResetToBeginning();
        catHead.GetComponents<TweenRotation>()[1].PlayForward();
        Invoke("startCatHeadMovement", 10);
    }

    /// <summary>
    /// The dog head uses the same 5 s and 10 s alternation of its two rotation tweens.
    /// </summary>
    void startDogsHeadMovement()
    {
        DogHead.GetComponents<TweenRotation>()[0].ResetToBeginning();
        DogHead.GetComponents<TweenRotation>()[0].PlayForward();
        Invoke("RestartDogHeadMovement", 5);
    }

    void RestartDogHeadMovement()
    {
        DogHead.GetComponents<TweenRotation>()[1].ResetToBeginning();
        DogHead.GetComponents<TweenRotation>()[1].PlayForward();
        Invoke("startDogsHeadMovement", 10);
    }
}
