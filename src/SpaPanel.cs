/*
 * Drives the washing screen for the character in GameManager.CharacterNumber: 0 and 2 show the cat
 * panel with Cat1 or Cat2 textures, 1 and 3 the dog panel with Dog1 or Dog2, all loaded from
 * Resources at start. Start also sets the shared screen flags and chooses its entry state from
 * GameManager.becteriaKilling: when false it lays out the first shelf item and its progress bar,
 * otherwise it shows the next button, starts ear and tail animations through SendMessageUpwards
 * and hides the washing props. Blinks, ears and tails run as Invoke chains naming their next step
 * as a string.
 */
using UnityEngine;

public class SpaPanel : BasePanel
{
	/// <summary>
	/// Index 0 is the cat panel, index 1 the dog panel; Start activates one and hides the other.
	/// </summary>
	public GameObject[] petPanels;
	/// <summary>
	/// catFeatures slots 0 to 6 take body, head, tail, blink, lips and two ears; dogFeatures slots
	/// 0 to 5 the same without lips, so the arrays need at least seven and six entries.
	/// </summary>
	public UITexture[] catFeatures, dogFeatures;
	/// <summary>
	/// Indexed by EnableNextItemFirstScene: 0 Shower, 1 Shampu, 2 Towel, 3 Brush, 4 Megnify, 5
	/// Shower1.
	/// </summary>
	public GameObject[] shelfItems;
	public GameObject nextButton,previousButton;
	public GameObject CatBodyItems, DogBodyItems;
	/// <summary>
	/// Single eye widget for whichever cat is shown; the texture pair used is chosen from
	/// CharacterNumber each time a blink step runs.
	/// </summary>
	public UITexture catBlink;
	public Texture catCloseLidTexture ,catOpenLidTexture;
	public Texture cat2CloseLidTexture ,cat2OpenLidTexture;
	public UITexture DogBlink;
	public Texture DogCloseLidTexture,DogOpenLidTexture,Dog2CloseLidTexture,Dog2OpenLidTexture;
	public GameObject[] catEars,Dogsears;
	public GameObject CatTail,DogTail;
	/// <summary>
	/// Its child 0 must hold the UIProgressBar that activeProgressBar resets.
	/// </summary>
	public GameObject progressBar;

	private void Start ()
	{
			GoogleAnalytics.LogScreenView("Washing Screen");
			// Both blink loops start whatever the character is; on a dog the cat steps only call
			// MakePixelPerfect on catBlink, and on a cat the dog steps only touch DogBlink that
			// way, since no texture branch matches.
			InvokeRepeating ("startCatBlinking",1f,10f);
			Invoke ("StartDogBlinking",1f);
			Singleton<GameManager>.Instance.mainMenuCheck = false;
			Singleton<GameManager>.Instance.SelectionSceneCheck = false;
			Singleton<GameManager>.Instance.spaPenelCheck = true;
			Singleton<GameManager>.Instance.MakeOverCheck = false;

			// A CharacterNumber outside 0 to 3 matches no branch, leaving both pet panels and all
			// feature textures as set in the scene.
			if (Singleton<GameManager>.Instance.CharacterNumber == 0) {
				petPanels [0].SetActive (true);
				petPanels [1].SetActive (false);

				// Resources.Load returns null for a path it cannot find, which leaves the widget
				// without a texture rather than throwing.
				catFeatures [0].mainTexture = Resources.Load<Texture> ("CatFeatures/Cat1/body");
				catFeatures [1].mainTexture = Resources.Load<Texture> ("CatFeatures/Cat1/head");
				catFeatures [2].mainTexture = Resources.Load<Texture> ("CatFeatures/Cat1/tail");
				catFeatures [3].mainTexture = Resources.Load<Texture> ("CatFeatures/Cat1/blink-1");
				catFeatures [4].mainTexture = Resources.Load<Texture> ("CatFeatures/Cat1/lips");
				catFeatures [5].mainTexture = Resources.Load<Texture> ("CatFeatures/Cat1/ear1");
				catFeatures [6].mainTexture = Resources.Load<Texture> ("CatFeatures/Cat1/ear2");

			} else if (Singleton<GameManager>.Instance.CharacterNumber == 1) {
				petPanels [1].SetActive (true);
				petPanels [0].SetActive (false);
				
				dogFeatures [0].mainTexture = Resources.Load<Texture> ("DogFeatures/Dog1/body");
				dogFeatures [1].mainTexture = Resources.Load<Texture> ("DogFeatures/Dog1/head");
				dogFeatures [2].mainTexture = Resources.Load<Texture> ("DogFeatures/Dog1/tail");
				dogFeatures [3].mainTexture = Resources.Load<Texture> ("DogFeatures/Dog1/blink1");
				dogFeatures [4].mainTexture = Resources.Load<Texture> ("DogFeatures/Dog1/ear1");
				dogFeatures [5].mainTexture = Resources.Load<Texture> ("DogFeatures/Dog1/ear2");

			} else if (Singleton<GameManager>.Instance.CharacterNumber == 2) {
				petPanels [0].SetActive (true);
				petPanels [1].SetActive (false);

				catFeatures [0].mainTexture = Resources.Load<Texture> ("CatFeatures/Cat2/body");
				catFeatures [1].mainTexture = Resources.Load<Texture> ("CatFeatures/Cat2/head");
				catFeatures [2].mainTexture = Resources.Load<Texture> ("CatFeatures/Cat2/tail");
				catFeatures [3].mainTexture = Resources.Load<Texture> ("CatFeatures/Cat2/blink-1");
				catFeatures [4].mainTexture = Resources.Load<Texture> ("CatFeatures/Cat2/lips");
				catFeatures [5].mainTexture = Resources.Load<Texture> ("CatFeatures/Cat2/ear1");
				catFeatures [6].mainTexture = Resources.Load<Texture> ("CatFeatures/Cat2/ear2");

			} else if (Singleton<GameManager>.Instance.CharacterNumber == 3) {
				petPanels [1].SetActive (true);
				petPanels [0].SetActive (false);
				
				dogFeatures [0].mainTexture = Resources.Load<Texture> ("DogFeatures/Dog2/body");
				dogFeatures [1].mainTexture = Resources.Load<Texture> ("DogFeatures/Dog2/head");
				dogFeatures [2].mainTexture = Resources.Load<Texture> ("DogFeatures/Dog2/tail");
				dogFeatures [3].mainTexture = Resources.Load<Texture> ("DogFeatures/Dog2/blink1");
				dogFeatures [4].mainTexture = Resources.Load<Texture> ("DogFeatures/Dog2/ear1");
				dogFeatures [5].mainTexture = Resources.Load<Texture> ("DogFeatures/Dog2/ear2");
			}

		// When becteriaKilling is true the washing setup is skipped: props and progress bar are
		// hidden and the next button is shown with its position tween.
		if (!Singleton<GameManager>.Instance.becteriaKilling) {
						EnableNextItemFirstScene ("Shower");
						// With NextButtonOnSpa set, the next button appears at once with its
						// TweenPosition disabled, so it stays where it is instead of animating as
						// in the Next case.
						if (Singleton<GameManager>.Instance.NextButtonOnSpa) {
								nextButton.SetActive (true);
								nextButton.gameObject.GetComponent<TweenPosition> ().enabled = false;
						}
				} else {
						EnableNextItemFirstScene ("Next");
						if (Singleton<GameManager>.Instance.CharacterNumber == 0 ||
								Singleton<GameManager>.Instance.CharacterNumber == 2) {
								// SendMessageUpwards calls the named method on each component of
								// this object and its parents, which includes this class's own
								// startCatEars and StartCatTailMovement; each runs once here, not
								// on a repeat.
								SendMessageUpwards ("startCatEars");
								SendMessageUpwards ("StartCatTailMovement");
						} else if (Singleton<GameManager>.Instance.CharacterNumber == 1 ||
								Singleton<GameManager>.Instance.CharacterNumber == 3) {
								SendMessageUpwards ("DogEarsMovement");
								SendMessageUpwards ("DogTailMovement");	
						}
						progressBar.SetActive (false);
						CatBodyItems.SetActive (false);
						DogBodyItems.SetActive (false);
				}
        AdvertisementManager.Instance.ShowBannerAd();
	}

	/// <summary>
	/// Maps an item name to one shelf slot; every name except Megnify and Next also plays the table
	/// sound and shows a reset progress bar after 1 s, and an unknown name does nothing.
	/// Comparisons are exact and case-sensitive, so callers must pass these spellings.
	/// </summary>
	void EnableNextItemFirstScene (string itemName)
	{
		if (itemName == "Shower") {

			shelfItems [0].SetActive (true);
			Singleton<SoundManager>.Instance.playTableItemSound();
            Invoke("activeProgressBar", 1f);
		} 
        else if (itemName == "Shampu") {
            Singleton<SoundManager>.Instance.playTableItemSound();
            Invoke("activeProgressBar", 1f);
			shelfItems [1].SetActive (true);
		}
        else if (itemName == "Towel") {
            Singleton<SoundManager>.Instance.playTableItemSound();
            Invoke("activeProgressBar", 1f);
			shelfItems [2].SetActive (true);
		} 
        else if (itemName == "Brush") {
            Singleton<SoundManager>.Instance.playTableItemSound();
            Invoke("activeProgressBar", 1f);
			shelfItems [3].SetActive (true);
		} 
        else if (itemName == "Megnify") {
             Singleton<SoundManager>.Instance.playTableItemSound();
			shelfItems [4].SetActive (true);
		} 

		else if (itemName == "Next") {
			nextButton.SetActive(true);
			nextButton.gameObject.GetComponent<TweenPosition> ().PlayForward ();
		}
		else if (itemName == "Shower1") {
			
			Singleton<SoundManager>.Instance.playTableItemSound();
			Invoke ("activeProgressBar", 1f);
			shelfItems [5].SetActive (true);
		}
	}

	/// <summary>
	/// Resetting value to 0 makes the bar start empty each time an item brings it up.
	/// </summary>
	void activeProgressBar()
	{
		progressBar.SetActive (true);
		progressBar.transform.GetChild (0).GetComponent<UIProgressBar> ().value = 0;
		
	}

	public void NextButtonClicked ()
	{
		Singleton<SoundManager> .Instance.PlayButtonSound ();
			GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.MakeOver);
	}
	public void PreviousButtonClicked ()
	{
		Singleton<SoundManager> .Instance.PlayButtonSound ();
		GameNavigationController.Instance.PopMenu ();
	}
	/// <summary>
	/// Cat version of the 10 s triple blink; traced from t = 0: closed, open at 0.17, closed at
	/// 2.17, open at 2.34, closed at 2.51, open at 2.68, closed at 4.68, open at 4.83, after which
	/// OpenCatEyesFourthTime schedules nothing. Only CharacterNumber 0 and 2 change the texture.
	/// </summary>
	void startCatBlinking ()
	{
		if (Singleton<GameManager>.Instance.CharacterNumber == 0) {
			catBlink.mainTexture = catCloseLidTexture;
		} else if (Singleton<GameManager>.Instance.CharacterNumber == 2) {
			catBlink.mainTexture = cat2CloseLidTexture;
		}
		catBlink.MakePixelPerfect ();
		Invoke ("OpenCatEyesFirstTime",0.17f);
	}

	void OpenCatEyesFirstTime ()
	{
		if (Singleton<GameManager>.Instance.CharacterNumber == 0) {
			catBlink.mainTexture = catOpenLidTexture;
		} else if (Singleton<GameManager>.Instance.CharacterNumber == 2) {
			catBlink.mainTexture = cat2OpenLidTexture;
		}

		catBlink.MakePixelPerfect ();
		Invoke ("CloseCatEyesSecondTime",2f);
	}

	void CloseCatEyesSecondTime ()
	{
		if (Singleton<GameManager>.Instance.CharacterNumber == 0) {
			catBlink.mainTexture = catCloseLidTexture;
		} else if (Singleton<GameManager>.Instance.CharacterNumber == 2) {
			catBlink.mainTexture = cat2CloseLidTexture;
		}
		catBlink.MakePixelPerfect ();
		Invoke ("OpenCatEyesSecondTime",0.17f);
	}

	void OpenCatEyesSecondTime ()
	{
		if (Singleton<GameManager>.Instance.CharacterNumber == 0) {
			catBlink.mainTexture = catOpenLidTexture;
		} else if (Singleton<GameManager>.Instance.CharacterNumber == 2) {
			catBlink.mainTexture = cat2OpenLidTexture;
		}
		catBlink.MakePixelPerfect ();
		Invoke ("CloseCatEyesThirdTime",0.17f);
	}

	void CloseCatEyesThirdTime ()
	{
		if (Singleton<GameManager>.Instance.CharacterNumber == 0) {
			catBlink.mainTexture = catCloseLidTexture;
		} else if (Singleton<GameManager>.Instance.CharacterNumber == 2) {
					catBlink.mainTexture = cat2CloseLidTexture;
				}
		catBlink.MakePixelPerfect ();
		Invoke ("OpenCatEyesThirdTime",0.17f);
	}

	void OpenCatEyesThirdTime ()
	{
		if (Singleton<GameManager>.Instance.CharacterNumber == 0) {
			catBlink.mainTexture = catOpenLidTexture;
		} else if (Singleton<GameManager>.Instance.CharacterNumber == 2) {
					catBlink.mainTexture = cat2OpenLidTexture;
				}
		catBlink.MakePixelPerfect ();
		Invoke ("CloseCatEyesFourthTime",2f);
	}

	void CloseCatEyesFourthTime ()
	{
		if (Singleton<GameManager>.Instance.CharacterNumber == 0) {
			catBlink.mainTexture = catCloseLidTexture;
		} else if (Singleton<GameManager>.Instance.CharacterNumber == 2) {
					catBlink.mainTexture = cat2CloseLidTexture;
				}
		catBlink.MakePixelPerfect ();
		Invoke ("OpenCatEyesFourthTime",0.15f);
	}

	void OpenCatEyesFourthTime ()
	{
		if (Singleton<GameManager>.Instance.CharacterNumber == 0) {
			catBlink.mainTexture = catOpenLidTexture;
		} else if (Singleton<GameManager>.Instance.CharacterNumber == 2) {
					catBlink.mainTexture = cat2OpenLidTexture;
				}
		catBlink.MakePixelPerfect ();
	}

	/// <summary>
	/// Self-rescheduling dog blink: closed, open 0.15 s later, closed again 2 s after that, so it
	/// repeats every 2.15 s while the panel runs; only CharacterNumber 1 and 3 change the texture.
	/// </summary>
	void StartDogBlinking()
	{
		if (Singleton<GameManager>.Instance.CharacterNumber == 1) {
			DogBlink.mainTexture = DogCloseLidTexture;
		} else if (Singleton<GameManager>.Instance.CharacterNumber == 3) {
				DogBlink.mainTexture = Dog2CloseLidTexture;
		}
		DogBlink.MakePixelPerfect ();
		Invoke ("OpenDogEyes",0.15f);
	}
	
	void OpenDogEyes()
	{
		if (Singleton<GameManager>.Instance.CharacterNumber == 1) {
			DogBlink.mainTexture = DogOpenLidTexture;
		} else if (Singleton<GameManager>.Instance.CharacterNumber == 3) {
			DogBlink.mainTexture = Dog2OpenLidTexture;
		}
		DogBlink.MakePixelPerfect ();
		Invoke ("StartDogBlinking",2f);
	}

	/// <summary>
	/// Plays both cat ear tweens once and disables them 1.2 s later.
	/// </summary>
	void startCatEars()
	{
		catEars [0].GetComponent<TweenRotation> ().PlayForward ();
		catEars [0].GetComponent<TweenScale> ().PlayForward ();
		catEars [1].GetComponent<TweenRotation> ().PlayForward ();
		catEars [1].GetComponent<TweenScale> ().PlayForward ();
		Invoke ("StopCatEars",1.2f);
	}

	void StopCatEars()
	{
		catEars [0].GetComponent<TweenRotation> ().enabled = false;
		catEars [0].GetComponent<TweenScale> ().enabled = false;
		catEars [1].GetComponent<TweenRotation> ().enabled = false;
		catEars [1].GetComponent<TweenScale> ().enabled = false;
	}

	/// <summary>
	/// Both dog ears tween together and are disabled after 0.6 s.
	/// </summary>
	void DogEarsMovement()
	{
		int a = Random.Range (0, 2);
		Dogsears [0].GetComponent<TweenRotation> ().PlayForward ();
		Dogsears [1].GetComponent<TweenRotation> ().PlayForward ();
		
		Invoke ("stopDogsEarMovement",0.6f);
	}

	void stopDogsEarMovement()
	{
		Dogsears [0].GetComponent<TweenRotation> ().enabled = false;
		Dogsears [1].GetComponent<TweenRotation> ().enabled = false;
	}

	/// <summary>
	/// Swings the cat tail forward and plays it back 3 s later.
	/// </summary>
	void StartCatTailMovement()
	{
		CatTail.GetComponent<TweenRotation>().PlayForward();
		CatTail.GetComponent<TweenRotation>().PlayForward();
		Invoke("ResetTailMovement",3f);
	}
	
	void ResetTailMovement()
	{
		CatTail.GetComponent<TweenRotation>().PlayReverse();
		CatTail.GetComponent<TweenRotation>().PlayReverse();
	}

	/// <summary>
	/// Plays the dog tail rotation and scale, disabling both 1.5 s in.
	/// </summary>
	void DogTailMovement()
	{
		DogTail.GetComponent<TweenRotation>().PlayForward();
		DogTail.GetComponent<TweenScale>().PlayForward();
		Invoke("StopDogTail",1.5f);
	}

	void StopDogTail()
	{
		DogTail.GetComponent<TweenRotation>().enabled = false;
		DogTail.GetComponent<TweenScale>().enabled = false;
	}
}
