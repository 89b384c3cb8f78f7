/*
 * Rating popup. Clicking a star fills that many stars and remembers the count. Rate pops the
 * panel, then opens a prefilled feedback email for one to three stars and the store page
 * otherwise. Not Now logs an event and pops the panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class RateScript : BasePanel
{
    public Texture emptyStar;
    public Texture fullStar;
    List<GameObject> stars;
    public GameObject starsRoot;
    string rateUsURL = "market://details?id=com.zalvovo.android.petsalon";
    /// <summary>
    /// Starts at 1, so pressing Rate without touching a star takes the email path.
    /// </summary>
    int currentStars = 1;

    void Start()
    {
        stars = new List<GameObject>();
        // Star order is the child order under starsRoot, and Enable fills stars from the first
        // child.
        foreach (Transform child in starsRoot.transform)
        {
            stars.Add(child.gameObject);
        }
        currentStars = 1;
    }

    void DisableAll()
    {
        foreach (GameObject star in stars)
        {
            star.GetComponent<UITexture>().mainTexture = emptyStar;
        }
    }

    /// <summary>
    /// Clears every star, then fills the first count of them. A count above the number of stars
    /// throws on stars[i].
    /// </summary>
    void Enable(int count)
    {
        DisableAll();
        for (int i = 0; i < count; i++)
        {
            stars[i].GetComponent<UITexture>().mainTexture = fullStar;
        }
    }

    public void btnStarClicked(GameObject star)
    {
        Singleton<SoundManager>.Instance.PlayButtonSound();
        // The star object's name must be its count as a number, so a star named 4 fills stars 0 to
        // 3.
        int starCount = int.Parse(star.gameObject.name);
        Enable(starCount);
        currentStars = starCount;
    }

    public void btnNotNow()
    {
        Singleton<SoundManager>.Instance.PlayButtonSound();
        GoogleAnalytics.LogEvent("Feedback", "Not Now", "Button Clicked", 0);

        GameNavigationController.Instance.PopMenu();
    }

    public void btnRate()
    {
        Singleton<SoundManager>.Instance.PlayButtonSound();
        GameNavigationController.Instance.PopMenu();


        // One to three stars send an email, and more than three or zero open the store. A negative
        // count does neither.
        if (currentStars <= 3 && currentStars > 0)
        {
            GoogleAnalytics.LogEvent("Feedback", "Rate", "Email", 0);

            SendEmail();
        }
        else if (currentStars > 3 || currentStars == 0)
        {
            GoogleAnalytics.LogEvent("Feedback", "Rate", "Store", 0);

            Application.OpenURL(rateUsURL);
        }
    }

    void SendEmail()
    {
        var email = "feedback@studio.example";
        var subject = MyEscapeURL("Deficiencies in Pet Salon");
        var body = MyEscapeURL("Hello! Following is what is think can improve the game Pet Salon" + "\n" + "Sent from Android");
        Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body);
    }

    string MyEscapeURL(string url)
    {
        return WWW.EscapeURL(url).Replace("+", "%20");
    }
}
