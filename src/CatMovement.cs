/*
 * Animates an idle cat made of separate ear, eye-lid, tail and head objects using only timers:
 * Start schedules each part's loop, and each step schedules the next by method name through
 * Invoke. Ears, blinking and tail repeat on fixed periods, and the head chains itself. Renaming
 * any of these methods silently stops its timer, because Invoke finds them by string.
 */
using UnityEngine;

public class CatMovement : MonoBehaviour {

	/// <summary>
	/// Must hold at least two objects, each carrying both a TweenRotation and a TweenScale.
	/// </summary>
	public GameObject[] catEars;

	public UITexture catBlink;
	
	public Texture catCloseLidTexture;
	
	public Texture catOpenLidTexture;
	
	public GameObject CatTail;
	
	public GameObject catHead;

	// Use this for initialization
	void Start () {
		// Every loop first runs 1 second after Start; ears then repeat every 2.4 s, blinking every
		// 10 s and the tail every 6 s.
		InvokeRepeating("startEarsMovement", 1, 2.4f);
		
		InvokeRepeating("startCatBlinking", 1, 10);
		
		InvokeRepeating("StartCatTailMovement", 1, 6);
		
		Invoke("startCatHeadMovement", 1);
	}

	
	private void startEarsMovement(){
		catEars[0].GetComponent<TweenRotation>().PlayForward();
		
		catEars[0].GetComponent<TweenScale>().PlayForward();
		
		catEars[1].GetComponent<TweenRotation>().PlayForward();
		
		catEars[1].GetComponent<TweenScale>().PlayForward();
		
		// 1.2 s is half the 2.4 s repeat, so the ear tweens are disabled midway through each
		// cycle.
		Invoke("StopEarsMovement", 1.2f);
	}
	
	private void StopEarsMovement(){
		
		catEars[0].GetComponent<TweenRotation>().enabled = false;	
		
		catEars[0].GetComponent<TweenScale>().enabled = false;	
		
		catEars[1].GetComponent<TweenRotation>().enabled = false;	
		
		catEars[1].GetComponent<TweenScale>().enabled = false;
	}
	
	
	
	private void startCatBlinking(){
		catBlink.mainTexture = catCloseLidTexture;
		
		catBlink.MakePixelPerfect();
		
		// One blink call closes the lid four times: closed at 0, open 0.15, closed 2.15, open 2.3,
		// closed 2.45, open 2.6, closed 4.6, open 4.75 s, well inside the 10 s repeat.
		Invoke("OpenCatEyesFirstTime", 0.15f);
	}

	void OpenCatEyesFirstTime(){
		catBlink.mainTexture = catOpenLidTexture;
		
		catBlink.MakePixelPerfect();
		
		Invoke("CloseCatEyesSecondTime", 2);
	}
	
	void CloseCatEyesSecondTime(){
		catBlink.mainTexture = catCloseLidTexture;
		
		catBlink.MakePixelPerfect();
		
		Invoke("OpenCatEyesSecondTime", 0.15f);
	}
	
	void OpenCatEyesSecondTime(){
		catBlink.mainTexture = catOpenLidTexture;
		
		catBlink.MakePixelPerfect();
		
		Invoke("CloseCatEyesThirdTime", 0.15f);
	}
	
	void CloseCatEyesThirdTime(){
		catBlink.mainTexture = catCloseLidTexture;
		
		catBlink.MakePixelPerfect();
		
		Invoke("OpenCatEyesThirdTime", 0.15f);
	}
	
	void OpenCatEyesThirdTime(){
		catBlink.mainTexture = catOpenLidTexture;
		
		catBlink.MakePixelPerfect();
		
		Invoke("CloseCatEyesFourthTime", 2);
	}
	
	
	void CloseCatEyesFourthTime(){
		catBlink.mainTexture = catCloseLidTexture;
		
		catBlink.MakePixelPerfect();

		Invoke("OpenCatEyesFourthTime", 0.15f);
	}
	
	
	void OpenCatEyesFourthTime(){
		catBlink.mainTexture = catOpenLidTexture;
		
		catBlink.MakePixelPerfect();
	}
	

	
	void StartCatTailMovement(){
		CatTail.GetComponent<TweenRotation>().PlayForward();
		
		CatTail.GetComponent<TweenRotation>().PlayForward();
		
		// Reverses after 3 s, half the 6 s repeat, so the tail goes out and back once per cycle.
		Invoke("ResetTailMovement", 3);
	}
	
	void ResetTailMovement(){
		CatTail.GetComponent<TweenRotation>().PlayReverse();
		
		CatTail.GetComponent<TweenRotation>().PlayReverse();
	}

	
	void startCatHeadMovement(){
		// catHead needs at least two TweenRotation components; index 0 and index 1 are the two
		// head moves.
		catHead.GetComponents<TweenRotation>()[0].ResetToBeginning();
		
		catHead.GetComponents<TweenRotation>()[0].PlayForward();
			
		Invoke("CatLeftHeadMovement", 5);
	}
	
	void CatLeftHeadMovement(){
		catHead.GetComponents<TweenRotation>()[1].ResetToBeginning();
		
		catHead.GetComponents<TweenRotation>()[1].PlayForward();
		
		// 5 s on the first move plus 10 s on the second makes a 15 s head cycle.
		Invoke("startCatHeadMovement", 10);
	}
}
