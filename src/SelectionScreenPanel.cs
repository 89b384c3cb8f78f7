/*
 * Runs the character-selection screen: it resets the shared GameManager screen flags, hides the
 * lock overlay of each unlocked character, and keeps the four pets animated with timed Invoke
 * chains. Each animation is a start method that plays tweens or swaps eye textures and schedules
 * its own stop or next step by method name as a string, so renaming any of these methods breaks
 * its chain. A tap on an unlocked character stores its number in GameManager.CharacterNumber,
 * which SpaPanel reads to pick a cat or a dog, and pushes the spa panel 1.5 s later; a locked one
 * fills the InAppPurchases unlock fields and opens the watch-video popup.
 */
using UnityEngine;

public class SelectionScreenPanel : BasePanel
{
  /// <summary>
  /// Two-element ear arrays; the Kiky and Mittens ears need both TweenRotation and TweenScale, the
  /// Arnold and Juno ears only TweenRotation.
  /// </summary>
  public GameObject[] earsOfKiky;
  public GameObject[] earsOfMittens;
  public GameObject[] earsOfArnold;
  public GameObject[] earsOfJuno;
  /// <summary>
  /// Paired eye widgets with their closed and open textures; texture index 0 and 1 always go to
  /// widget 0 and 1 respectively.
  /// </summary>
  public UITexture[] KikkyBlink;
  public Texture[] kikkyCloseLidTexture;
  public Texture[] kikkyOpenLidTexture;
  public UITexture[] DogBlink;
  public Texture[] DogCloseLidTexture;
  public Texture[] DogOpenLidTexture;
  /// <summary>
  /// Each head object needs at least two TweenRotation components: the first is played by
  /// startKikyHeadMovement, the second by RestartKikyHeadMovement.
  /// </summary>
  public GameObject[] kikkyHead, kikkyTail,DogTail,DogHead;
  /// <summary>
  /// Indexed by the position of each key in GameManager.characterList; child 0 of each entry is
  /// hidden once that character is unlocked.
  /// </summary>
  public Transform[] charactersList;
  /// <summary>
  /// Indexed by the parsed character number in OnCharacterSelection and handed to the unlock popup.
  /// </summary>
  public Texture[] charactersTextures;
  public string[] charactersNames;

  // Use this for initialization
  void Start ()
  {
		GoogleAnalytics.LogScreenView("Selection Screen");
		// Clearing becteriaKilling and NextButtonOnSpa makes SpaPanel's Start, reached after a
		// selection, begin at the shower item instead of the next-button state.
		Singleton<GameManager>.Instance.NextButtonOnSpa = false;
		Singleton<GameManager>.Instance.becteriaKilling = false;
		Singleton<GameManager>.Instance.mainMenuCheck = false;
		Singleton<GameManager>.Instance.SelectionSceneCheck = true;
		Singleton<GameManager>.Instance.spaPenelCheck = false;
		Singleton<GameManager>.Instance.MakeOverCheck = false;
		// Timings: ears play every 2.4 s and stop 1.2 s in; the triple blink starts every 10 s and
		// lasts about 4.75 s, so runs never overlap; dog blink and head movement are started once
		// and reschedule themselves; every loop first fires after 1 s.
		InvokeRepeating ("startKikyEarsMovement", 1f,2.4f);
		InvokeRepeating ("startKikyBlinking",1f,10f);
		Invoke ("StartDogBlinking",1f);
		Invoke ("startKikyHeadMovement",1f);
		InvokeRepeating ("kikkyTailMovement",1f, 6f);
		InvokeRepeating ("DogEarsMovement",1f,3.6f);
		InvokeRepeating ("DogTailMovement",1,3f);
        InitializeItems();
        AdvertisementManager.Instance.HideBannerAd();
        AdvertisementManager.Instance.ShowAd(eAdsLoop.MAINMENU);
	}

    /// <summary>
    /// Walks characterList in its enumeration order with a running counter as the index into
    /// charactersList, so the n-th key must correspond to the n-th Transform; more keys than
    /// Transforms throws IndexOutOfRangeException. Locked characters keep child 0 visible.
    /// </summary>
    public void InitializeItems()
    {
        int i = 0;
        foreach (string character in Singleton<GameManager>.Instance.characterList.Keys)
        {
            if (
                !Singleton<GameManager>.Instance.characterList[character].isLocked)
            {
                charactersList[i].GetChild(0).gameObject.SetActive(false);
            }
            i++;
        }
    }
	
	/// <summary>
	/// Plays both ear tweens of two cats; the stop call disables them 1.2 s later, halfway through
	/// the 2.4 s repeat period, at whatever point they have reached.
	/// </summary>
	void startKikyEarsMovement()
	{
		earsOfKiky [0].GetComponent<TweenRotation> ().PlayForward ();
		earsOfKiky [0].GetComponent<TweenScale> ().PlayForward ();
		earsOfKiky [1].GetComponent<TweenRotation> ().PlayForward ();
		earsOfKiky [1].GetComponent<TweenScale> ().PlayForward ();
		earsOfMittens [0].GetComponent<TweenRotation> ().PlayForward ();
		earsOfMittens [0].GetComponent<TweenScale> ().PlayForward ();
		earsOfMittens [1].GetComponent<TweenRotation> ().PlayForward ();
		earsOfMittens [1].GetComponent<TweenScale> ().PlayForward ();
		Invoke ("stopKikyEarsMovement",1.2f);
	}

	void stopKikyEarsMovement()
	{
		earsOfKiky [0].GetComponent<TweenRotation> ().enabled = false;
		earsOfKiky [0].GetComponent<TweenScale> ().enabled = false;
		earsOfKiky [1].GetComponent<TweenRotation> ().enabled = false;
		earsOfKiky [1].GetComponent<TweenScale> ().enabled = false;
		earsOfMittens [0].GetComponent<TweenRotation> ().enabled = false;
		earsOfMittens [0].GetComponent<TweenScale> ().enabled = false;
		earsOfMittens [1].GetComponent<TweenRotation> ().enabled = false;
		earsOfMittens [1].GetComponent<TweenScale> ().enabled = false;

	}

	/// <summary>
	/// First of eight texture swaps; traced from a call at t = 0: closed, open at 0.15, closed at
	/// 2.15, open at 2.3, closed at 2.45, open at 2.6, closed at 4.6, open at 4.75, after which
	/// OpenLastTime schedules nothing and the 10 s InvokeRepeating starts it again.
	/// </summary>
	void startKikyBlinking()
	{
		KikkyBlink [0].mainTexture = kikkyCloseLidTexture [0];
		// MakePixelPerfect resizes the widget to the newly assigned texture, so closed and open
		// textures of different sizes still display at their own size.
		KikkyBlink [0].MakePixelPerfect ();
		KikkyBlink [1].mainTexture = kikkyCloseLidTexture [1];
		KikkyBlink [1].MakePixelPerfect ();
		Invoke ("OpenKikkyEyes",0.15f);
	}

	void OpenKikkyEyes()
	{
		KikkyBlink [0].mainTexture = kikkyOpenLidTexture [0];
		KikkyBlink [0].MakePixelPerfect ();
		KikkyBlink [1].mainTexture = kikkyOpenLidTexture [1];
		KikkyBlink [1].MakePixelPerfect ();
		Invoke ("BlinkKikyTwoTime",2f);
	}

	void BlinkKikyTwoTime()
	{
		KikkyBlink [0].mainTexture = kikkyCloseLidTexture [0];
		KikkyBlink [0].MakePixelPerfect ();
		KikkyBlink [1].mainTexture = kikkyCloseLidTexture [1];
		KikkyBlink [1].MakePixelPerfect ();
		Invoke ("OpenForTwoTime",0.15f);
	}

	void OpenForTwoTime()
	{
		KikkyBlink [0].mainTexture = kikkyOpenLidTexture [0];
		KikkyBlink [0].MakePixelPerfect ();
		KikkyBlink [1].mainTexture = kikkyOpenLidTexture [1];
		KikkyBlink [1].MakePixelPerfect ();
		Invoke ("shutForTwoTime",0.15f);
	}

	void shutForTwoTime()
	{
		KikkyBlink [0].mainTexture = kikkyCloseLidTexture [0];
		KikkyBlink [0].MakePixelPerfect ();
		KikkyBlink [1].mainTexture = kikkyCloseLidTexture [1];
		KikkyBlink [1].MakePixelPerfect ();
		Invoke ("OpenAgain",0.15f);
	}

	void OpenAgain()
	{
		KikkyBlink [0].mainTexture = kikkyOpenLidTexture [0];
		KikkyBlink [0].MakePixelPerfect ();
		KikkyBlink [1].mainTexture = kikkyOpenLidTexture [1];
		KikkyBlink [1].MakePixelPerfect ();
		Invoke ("shutAgainForTwoTime",2f);
	}

	void shutAgainForTwoTime()
	{
		KikkyBlink [0].mainTexture = kikkyCloseLidTexture [0];
		KikkyBlink [0].MakePixelPerfect ();
		KikkyBlink [1].mainTexture = kikkyCloseLidTexture [1];
		KikkyBlink [1].MakePixelPerfect ();
		Invoke ("OpenLastTime",0.15f);
	}

	void OpenLastTime()
	{
		KikkyBlink [0].mainTexture = kikkyOpenLidTexture [0];
		KikkyBlink [0].MakePixelPerfect ();
		KikkyBlink [1].mainTexture = kikkyOpenLidTexture [1];
		KikkyBlink [1].MakePixelPerfect ();

	}

	/// <summary>
	/// Swings both tails forward; ResetTailMovement plays them back after 3 s, which fills the 6 s
	/// repeat period.
	/// </summary>
	void kikkyTailMovement()
	{
		kikkyTail [0].GetComponent<TweenRotation> ().PlayForward ();
		kikkyTail [1].GetComponent<TweenRotation> ().PlayForward ();
		Invoke ("ResetTailMovement",3f);
	}

	void ResetTailMovement()
	{
		kikkyTail [0].GetComponent<TweenRotation> ().PlayReverse ();
		kikkyTail [1].GetComponent<TweenRotation> ().PlayReverse ();
	}

	/// <summary>
	/// Plays the first TweenRotation on every head; after 5 s RestartKikyHeadMovement plays the
	/// second, and 10 s after that this method runs again, giving a 15 s cycle from the single
	/// Invoke in Start.
	/// </summary>
	void startKikyHeadMovement()
	{
		// ResetToBeginning before PlayForward makes each run start from the tween's start value
		// instead of where the previous run ended.
		kikkyHead [0].GetComponents<TweenRotation> () [0].ResetToBeginning ();
		kikkyHead [0].GetComponents<TweenRotation> () [0].PlayForward ();

		kikkyHead [1].GetComponents<TweenRotation> () [0].ResetToBeginning ();
		kikkyHead [1].GetComponents<TweenRotation> () [0].PlayForward ();


		DogHead [0].GetComponents<TweenRotation> () [0].ResetToBeginning ();
		DogHead [0].GetComponents<TweenRotation> () [0].PlayForward ();
		
		DogHead [1].GetComponents<TweenRotation> () [0].ResetToBeginning ();
		DogHead [1].GetComponents<TweenRotation> () [0].PlayForward ();

		Invoke ("RestartKikyHeadMovement",5f);

	}

	/// <summary>
	/// GetComponents&lt;TweenRotation&gt;()[1] depends on component order on the object; without a
	/// second tween this index throws.
	/// </summary>
	void RestartKikyHeadMovement()
	{
		kikkyHead [0].GetComponents<TweenRotation> () [1].ResetToBeginning ();
		kikkyHead [0].GetComponents<TweenRotation> () [1].PlayForward ();
		
		kikkyHead [1].GetComponents<TweenRotation> () [1].ResetToBeginning ();
		kikkyHead [1].GetComponents<TweenRotation> () [1].PlayForward ();

		DogHead [0].GetComponents<TweenRotation> () [1].ResetToBeginning ();
		DogHead [0].GetComponents<TweenRotation> () [1].PlayForward ();
		
		DogHead [1].GetComponents<TweenRotation> () [1].ResetToBeginning ();
		DogHead [1].GetComponents<TweenRotation> () [1].PlayForward ();
		Invoke ("startKikyHeadMovement",10f);

	}

	/// <summary>
	/// Random.Range with int arguments excludes the maximum, so a is 0 or 1 and each run moves the
	/// same-side ear on both dogs; the stop 0.6 s later disables all four tweens, started or not.
	/// </summary>
	void DogEarsMovement()
	{
		int a = Random.Range (0, 2);
		if (a == 0) {
			earsOfArnold [0].GetComponent<TweenRotation> ().PlayForward ();
			earsOfJuno [0].GetComponent<TweenRotation> ().PlayForward ();
		} else {
			earsOfArnold [1].GetComponent<TweenRotation> ().PlayForward ();
			earsOfJuno [1].GetComponent<TweenRotation> ().PlayForward ();
		}
		Invoke ("stopDogsEarMovement",0.6f);
	}

	void stopDogsEarMovement()
	{
		earsOfArnold [0].GetComponent<TweenRotation> ().enabled = false;
		earsOfArnold [1].GetComponent<TweenRotation> ().enabled = false;
		earsOfJuno [0].GetComponent<TweenRotation> ().enabled = false;
		earsOfJuno [1].GetComponent<TweenRotation> ().enabled = false;
	}

	/// <summary>
	/// Loops on its own: closed, open 0.15 s later, closed again 2 s after that, so a blink recurs
	/// every 2.15 s while the panel runs; Start schedules it just once.
	/// </summary>
	void StartDogBlinking()
	{
		DogBlink [0].mainTexture = DogCloseLidTexture [0];
		DogBlink [0].MakePixelPerfect ();
		DogBlink [1].mainTexture = DogCloseLidTexture [1];
		DogBlink [1].MakePixelPerfect ();
		Invoke ("OpenDogEyes",0.15f);
	}

	void OpenDogEyes()
	{
		DogBlink [0].mainTexture = DogOpenLidTexture [0];
		DogBlink [0].MakePixelPerfect ();
		DogBlink [1].mainTexture = DogOpenLidTexture [1];
		DogBlink [1].MakePixelPerfect ();
		Invoke ("StartDogBlinking",2f);
	}

	/// <summary>
	/// Tail tweens start every 3 s and are disabled 1.5 s in.
	/// </summary>
	void DogTailMovement()
	{
		DogTail[0].GetComponent<TweenRotation>().PlayForward();
		DogTail[0].GetComponent<TweenScale>().PlayForward();
		DogTail[1].GetComponent<TweenRotation>().PlayForward();
		DogTail[1].GetComponent<TweenScale>().PlayForward();
		Invoke("StopDogTail",1.5f);

	}

	void StopDogTail()
	{
		DogTail [0].GetComponent<TweenRotation> ().enabled = false;
		DogTail [0].GetComponent<TweenScale> ().enabled = false;
		DogTail [1].GetComponent<TweenRotation> ().enabled = false;
		DogTail [1].GetComponent<TweenScale> ().enabled = false;
	}

    /// <summary>
    /// characterName is both the characterList key and, once parsed, the character number; a
    /// non-numeric string makes int.Parse throw a FormatException before any lookup.
    /// </summary>
    public void OnCharacterSelection(string characterName)
    {
        int number = int.Parse(characterName);
        if (
            !Singleton<GameManager>.Instance.characterList[characterName].
                isLocked)
        {
            Singleton<GameManager>.Instance.CharacterNumber = number;
            // Numbers 0 and 2 are cats and 1 and 3 dogs, matching the Cat and Dog texture folders
            // SpaPanel loads; any other number plays no sound but still goes on to the spa.
            if (Singleton<GameManager>.Instance.CharacterNumber == 0 ||
                Singleton<GameManager>.Instance.CharacterNumber == 2)
            {
                Singleton<SoundManager>.Instance.PlaycharacterSound();
            }
            else
            if (Singleton<GameManager>.Instance.CharacterNumber == 1 ||
                Singleton<GameManager>.Instance.CharacterNumber == 3)
            {
                Singleton<SoundManager>.Instance.PlaydogSound();
            }
						EmitShineParticles.Instance.EmitTheParticles ();
            // The spa panel is pushed 1.5 s later, so the sound and particles play on this screen
            // first.
            Invoke("SwitchPanel",1.5f);
		}
		else
		{
            // For a locked character the popup is primed with the item, its display name and its
            // texture, indexed by the same number, before the popup is pushed.
            Singleton<InAppPurchases>.Instance.itemToUnlock = Singleton<GameManager>.Instance.
							characterList[characterName];
            Singleton<InAppPurchases>.Instance.itemToUnlockText = charactersNames[number];
            Singleton<InAppPurchases>.Instance.itemToUnlockTexture = charactersTextures[number];
            GameNavigationController.Instance.PushPanel(
                GameNavigationController.GameState.WatchVideoPopUp);
        }
    }

		public void SwitchPanel()
		{
			GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.SpaPanel);
		}
}
