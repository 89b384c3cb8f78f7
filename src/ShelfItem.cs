using UnityEngine;

/// <summary>
/// A washing tool on the spa's shelf. Rubbed over the pet, it fills the progress bar; once the bar
/// is full, the tool and the bar go away and SpaPanel brings the next tool. The magnifier has no
/// bar: used on the pet, it opens the germ screen.
/// </summary>
public class ShelfItem : MonoBehaviour
{
	/// <summary>
	/// SpaPanel's progress bar, whose child 0 holds the bar; none for the magnifier.
	/// </summary>
	public GameObject progressBar;

	public string nextItem;

	/// <summary>
	/// How far, in pixels, the tool is dragged over the pet to fill the bar.
	/// </summary>
	public float dragLength = 1000;

	float rubbed;

	void OnDrag(Vector2 delta)
	{
		if (progressBar == null)
		{
			GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.GermKillingScreen);
		}
		// The bar shows 1 s after the tool; until then the tool does nothing.
		else if (progressBar.activeSelf)
		{
			rubbed += delta.magnitude;
			progressBar.transform.GetChild(0).GetComponent<UIProgressBar>().value = rubbed / dragLength;
			if (rubbed >= dragLength)
			{
				SendMessageUpwards("EnableNextItemFirstScene", nextItem);
				progressBar.SetActive(false);
				gameObject.SetActive(false);
			}
		}
	}
}
