/*
 * Runs a tap-the-germ minigame. Start resets the kill counter, gives the fur widgets the chosen
 * character's colour, and launches germs every 1.5 s. Tapping a germ takes it out of the launch
 * list, swaps in a dead texture, spins it and advances the progress bar, and a delayed KillingBec
 * counts the kill. The ninth counted kill stops all timers and unwinds navigation to the spa
 * panel.
 */
using System.Collections.Generic;
using UnityEngine;

public class GermKillingScreen : BasePanel
{
    GameObject becteria;
    /// <summary>
    /// Germs that can still be launched. Each needs TweenPosition, BoxCollider, UITexture and
    /// TweenRotation, and a tapped germ is removed for good.
    /// </summary>
    public List<GameObject> germs = new List<GameObject>();
    /// <summary>
    /// Needs at least six entries, filled from the folder for character 0 to 3; any other number
    /// leaves the existing textures.
    /// </summary>
    public UITexture[] Furs;
    public GameObject progressBar;

    private void Start()
    {
        GameManager.Instance.becteriakillednumber = 0;

        if (GameManager.Instance.CharacterNumber == 0)
        {
            Furs[0].mainTexture = Resources.Load<Texture>("HairsPink/1");
            Furs[1].mainTexture = Resources.Load<Texture>("HairsPink/2");
            Furs[2].mainTexture = Resources.Load<Texture>("HairsPink/3");
            Furs[3].mainTexture = Resources.Load<Texture>("HairsPink/4");
            Furs[4].mainTexture = Resources.Load<Texture>("HairsPink/5");
            Furs[5].mainTexture = Resources.Load<Texture>("HairsPink/6");
            for (int i = 0; i < Furs.Length; i++)
                Furs[i].MakePixelPerfect();
        }
        else if (GameManager.Instance.CharacterNumber == 1)
        {
            Furs[0].mainTexture = Resources.Load<Texture>("HairsDarkbrown/1");
            Furs[1].mainTexture = Resources.Load<Texture>("HairsDarkbrown/2");
            Furs[2].mainTexture = Resources.Load<Texture>("HairsDarkbrown/3");
            Furs[3].mainTexture = Resources.Load<Texture>("HairsDarkbrown/4");
            Furs[4].mainTexture = Resources.Load<Texture>("HairsDarkbrown/5");
            Furs[5].mainTexture = Resources.Load<Texture>("HairsDarkbrown/6");
            for (int i = 0; i < Furs.Length; i++)
                Furs[i].MakePixelPerfect();
        }
        else if (GameManager.Instance.CharacterNumber == 2)
        {
            Furs[0].mainTexture = Resources.Load<Texture>("HairsWhite/1");
            Furs[1].mainTexture = Resources.Load<Texture>("HairsWhite/2");
            Furs[2].mainTexture = Resources.Load<Texture>("HairsWhite/3");
            Furs[3].mainTexture = Resources.Load<Texture>("HairsWhite/4");
            Furs[4].mainTexture = Resources.Load<Texture>("HairsWhite/5");
            Furs[5].mainTexture = Resources.Load<Texture>("HairsWhite/6");
            for (int i = 0; i < Furs.Length; i++)
                Furs[i].MakePixelPerfect();
        }
        else if (GameManager.Instance.CharacterNumber == 3)
        {
            Furs[0].mainTexture = Resources.Load<Texture>("HairsBrown/1");
            Furs[1].mainTexture = Resources.Load<Texture>("HairsBrown/2");
            Furs[2].mainTexture = Resources.Load<Texture>("HairsBrown/3");
            Furs[3].mainTexture = Resources.Load<Texture>("HairsBrown/4");
            Furs[4].mainTexture = Resources.Load<Texture>("HairsBrown/5");
            Furs[5].mainTexture = Resources.Load<Texture>("HairsBrown/6");
            for (int i = 0; i < Furs.Length; i++)
                Furs[i].MakePixelPerfect();
        }

        // Set here and cleared again by MainMenuPanel.Start.
        GameManager.Instance.becteriaKilling = true;
        InvokeRepeating("ShowBecteria", 1, 1.5f);
    }

    void ShowBecteria()
    {
        // Integer Random.Range excludes its upper bound, so each tick launches one or two germs.
        // The same germ can be picked twice, which just restarts it. The list must not be empty
        // when this runs.
        int no = Random.Range(1, 3);

        for (int i = 0; i < no; i++)
        {
            int randomGerm = Random.Range(0, germs.Count);
            // Resetting before playing makes a germ already in flight start its path over.
            // Enabling the collider makes it tappable.
            germs[randomGerm].GetComponent<TweenPosition>().ResetToBeginning();
            germs[randomGerm].GetComponent<TweenPosition>().PlayForward();
            germs[randomGerm].GetComponent<BoxCollider>().enabled = true;
        }
    }

    /// <summary>
    /// Makes a germ untappable while leaving it in germs, so it can still be launched again.
    /// </summary>
    public void RemoveCollider(GameObject becteria)
    {
        becteria.GetComponent<BoxCollider>().enabled = false;
    }

    public void BecteriaClick(GameObject bec)
    {
        becteria = bec;
        // Removed from the list so it cannot be relaunched, and its collider is disabled so a
        // second tap cannot count it twice.
        germs.Remove(becteria.gameObject);
        becteria.gameObject.GetComponent<BoxCollider>().enabled = false;
        // Each tap schedules its own KillingBec, so quick successive taps are all counted.
        Invoke("KillingBec", 0.3f);
        becteria.gameObject.GetComponent<UITexture>().mainTexture = Resources.Load<Texture>("germdead");
        becteria.gameObject.GetComponent<UITexture>().MakePixelPerfect();
        // Stopping the position tween leaves the dead germ where it was tapped while it spins.
        becteria.GetComponent<TweenPosition>().enabled = false;
        // Nine kills at 0.11 each bring the bar to 0.99 when the screen ends.
        progressBar.gameObject.GetComponent<UIProgressBar>().value += 0.11f;
        becteria.GetComponent<TweenRotation>().PlayForward();

        int randomSound = Random.Range(0, 2);
        if (randomSound == 0)
        {
            SoundManager.Instance.PlayBecteriasound();
        }
        else
        {
            SoundManager.Instance.PlayBecteriasound1();
        }
    }

    void KillingBec()
    {
        GameManager.Instance.becteriakillednumber += 1;

        // More than 8 means the ninth kill. CancelInvoke with no arguments stops the spawner and
        // any pending KillingBec calls, and JumpToSpa is scheduled after that so it still runs.
        if (GameManager.Instance.becteriakillednumber > 8)
        {
            EmitShineParticles.Instance.EmitTheParticles();
            CancelInvoke();
            Invoke("JumpToSpa", 1f);
        }
    }

    void JumpToSpa()
    {
        GameNavigationController.Instance.PopMenuToState(GameNavigationController.GameState.SpaPanel);
    }

}
