/*
 * Shows the item name and picture stored on InAppPurchases. After five seconds it fades itself
 * out, and one second after that it pops itself off the navigation stack.
 */
using UnityEngine;

public class CongratzPopup : BasePanel
{
    public UITexture imageHolder;
    public UILabel imageName;

    void Start()
    {
        imageName.text = InAppPurchases.Instance.itemToUnlockText;
        imageHolder.mainTexture = InAppPurchases.Instance.itemToUnlockTexture;
        imageHolder.MakePixelPerfect();
        // Images taller than 290 pixels are capped at 290 high, with the width following the
        // aspect ratio.
        if (InAppPurchases.Instance.itemToUnlockTexture.height > 290)
        {
            imageHolder.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnHeight;
            imageHolder.height = 290;
        }
        Invoke("HidePopup", 5f);
    }

    private void HidePopup()
    {
        gameObject.GetComponent<TweenAlpha>().PlayForward();
        Invoke("PopPanel", 1f);
    }

    void PopPanel()
    {
       
        GameNavigationController.Instance.PopMenu();
    }


}
