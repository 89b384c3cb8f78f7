/*
 * Panel with only an OK handler, which plays a button sound and pops the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class PrivacyPolicyPanel : BasePanel
{
    void Start()
    {
    }

    public void OnOkButtonClicked()
    {
        Singleton<SoundManager>.Instance.PlayButtonSound();
        GameNavigationController.Instance.PopMenu();
    }
}
