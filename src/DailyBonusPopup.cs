/*
 * A popup with no setup whose close button plays the click sound and pops it.
 */
using UnityEngine;

public class DailyBonusPopup : BasePanel
{

    void Start()
    {

    }

    public void OnCloseButtonClicked()
    {
        SoundManager.Instance.PlayButtonSound();
        GameNavigationController.Instance.PopMenu();
    }
}
