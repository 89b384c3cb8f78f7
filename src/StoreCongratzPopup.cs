/*
 * Waits five seconds, starts its TweenAlpha fade, then pops itself one second later.
 */
using UnityEngine;

public class StoreCongratzPopup : BasePanel
{
	void Start ()
	{
		Invoke ("HidePopup",5f);
	}

	void HidePopup()
	{
		gameObject.GetComponent<TweenAlpha>().PlayForward();
		Invoke("PopPanel",1f);
	}

	void PopPanel()
	{
		GameNavigationController.Instance.PopMenu ();
	}
}
