/*
 * Runs the main menu: two self-restarting coroutines pulse two named squares as a tutorial hint,
 * and the button handlers stop that pulse, hide the menu panel and switch MainScript on the
 * MainObj object into one-player, two-player or penalty mode. turnToMainMenu restarts the pulse
 * and clears the mode flags. Every object is looked up by name with GameObject.Find on each call,
 * so each must exist and be active when a handler runs.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class MainMenuScript : MonoBehaviour {
    /// <summary>
    /// Stopping by name works because the loops were started by name. Kill(false) leaves a square
    /// wherever its fade stopped, so the closing 0.1 s tweens return both squares to alpha 0.
    /// </summary>
    public void resetTutorial()
    {
        StopCoroutine("sag_GreenYap");
        StopCoroutine("sol_GreenYap");

        t1.Kill(false);
        t2.Kill(false);
        t3.Kill(false);
        t4.Kill(false);
        t5.Kill(false);
        t6.Kill(false);
        t7.Kill(false);
        t8.Kill(false);

        GameObject.Find("pixel_square_greenforstartred").GetComponent<SpriteRenderer>().DOColor(hotColor1, 0.1f);
        GameObject.Find("pixel_square_greenforstartblue").GetComponent<SpriteRenderer>().DOColor(hotColor1, 0.1f);

    }
    /// <summary>
    /// Starts new loops without stopping running ones, so calling this twice without resetTutorial
    /// in between runs two copies of each loop.
    /// </summary>
    public void tutorialBasla()
    {
        StartCoroutine("sag_GreenYap");
        StartCoroutine("sol_GreenYap");
    }
    void Start()
    {
        tutorialBasla();
    }
    /// <summary>
    /// t3 and t4 hold the latest fades of the red-named square, t5 and t6 those of the blue-named
    /// one, so resetTutorial can kill them.
    /// </summary>
    Tween t1, t2, t3, t4, t5, t6, t7, t8;
    /// <summary>
    /// Both colors share one RGB and differ only in alpha, 0 against about 0.47, so fading between
    /// them makes a square appear and vanish without a change of hue.
    /// </summary>
    Vector4 hotColor1 = new Vector4(0.93333333333f,0.06274509803f,0.11764705882f, 0), hotColor2 = new Vector4(0.93333333333f, 0.06274509803f, 0.11764705882f, 0.47058823529f);
    /// <summary>
    /// Each cycle fades in over 0.2 s, waits 0.2 s, fades out over 0.2 s, waits 0.2 s, then starts
    /// a fresh copy of itself by name, giving a 0.4 s pulse until stopped.
    /// </summary>
    IEnumerator sag_GreenYap()
    {
        t3=GameObject.Find("pixel_square_greenforstartred").GetComponent<SpriteRenderer>().DOColor(hotColor2, 0.2f);
        yield return new WaitForSeconds(0.2f);
        t4=GameObject.Find("pixel_square_greenforstartred").GetComponent<SpriteRenderer>().DOColor(hotColor1, 0.2f);
        yield return new WaitForSeconds(0.2f);
        StartCoroutine("sag_GreenYap");
    }
    /// <summary>
    /// Same 0.4 s pulse as sag_GreenYap, for the square named pixel_square_greenforstartblue.
    /// </summary>
    IEnumerator sol_GreenYap()
    {
        t5 = GameObject.Find("pixel_square_greenforstartblue").GetComponent<SpriteRenderer>().DOColor(hotColor2, 0.2f);
        yield return new WaitForSeconds(0.2f);
        t6=GameObject.Find("pixel_square_greenforstartblue").GetComponent<SpriteRenderer>().DOColor(hotColor1, 0.2f);
        yield return new WaitForSeconds(0.2f);
        StartCoroutine("sol_GreenYap");
    }

    /// <summary>
    /// The PlayerPrefs key isMultiplayer_ picks the path: 0, also what GetInt returns when the key
    /// is missing, runs the one-player intro; 1 branches on currentSide, 0 for red and 1 for blue.
    /// Each path calls requestIntAd, fades the menu panel to alpha 0 over 0.1 s, runs the intro
    /// that oneButtonMode picks, sets _1player, clears the other mode flags, calls newRound and
    /// Kale_InFunction, then sets cpuMode.
    /// </summary>
    public void onePlayerStart()
    {
        resetTutorial();
        if (PlayerPrefs.GetInt("isMultiplayer_") == 0) { 
        GameObject.Find("PluginDeposu").gameObject.GetComponent<adsManager>().requestIntAd();
        TweenAlpha.Begin(GameObject.Find("MainMenuButtonsPanel"), 0.1f, 0);
        if (GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().oneButtonMode == true)
        {
            GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().oneplayer_onebuttonIn();
        }
        else
            GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().oneplayer_twobuttonsIn();
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._1player = true;
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._2players = false;
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._penaltymode = false;
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().newRound();
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().Kale_InFunction();
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().cpuMode = true;
        }
        else if (PlayerPrefs.GetInt("isMultiplayer_") == 1)
        {
            // Any other value of currentSide or isMultiplayer_ skips all of this setup.
            if (PlayerPrefs.GetInt("currentSide") == 0)
            {//red
                GameObject.Find("PluginDeposu").gameObject.GetComponent<adsManager>().requestIntAd();
                TweenAlpha.Begin(GameObject.Find("MainMenuButtonsPanel"), 0.1f, 0);
                if (GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().oneButtonMode == true)
                {
                    GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().multiplayer_red_onebuttonIn();
                }
                else
                    GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().multiplayer_red_twobuttonsIn();
                GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._1player = true;
                GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._2players = false;
                GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._penaltymode = false;
                GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().newRound();
                GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().Kale_InFunction();
                GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().cpuMode = true;
            }
            else if (PlayerPrefs.GetInt("currentSide") == 1)
            {//blue
                GameObject.Find("PluginDeposu").gameObject.GetComponent<adsManager>().requestIntAd();
                TweenAlpha.Begin(GameObject.Find("MainMenuButtonsPanel"), 0.1f, 0);
                if (GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().oneButtonMode == true)
                {
                    GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().multiplayer_blue_onebuttonIn();
                }
                else
                    GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().multiplayer_blue_twobuttonsIn();
                GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._1player = true;
                GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._2players = false;
                GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._penaltymode = false;
                GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().newRound();
                GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().Kale_InFunction();
                GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().cpuMode = true;
            }
        }

        // These two release calls run for red and blue after whichever branch ran, or when none
        // did.
        GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersRed_onebuttonmodeKickRelease();
        GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersBlue_onebuttonmodeKickRelease();
    }
    /// <summary>
    /// Same order of steps as the one-player path, but with _2players set, no PlayerPrefs check and
    /// cpuMode left as it was.
    /// </summary>
    public void twoPlayerStart()
    {
        resetTutorial();
        GameObject.Find("PluginDeposu").gameObject.GetComponent<adsManager>().requestIntAd();
        TweenAlpha.Begin(GameObject.Find("MainMenuButtonsPanel"), 0.1f, 0);
        if (GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().oneButtonMode == true)
        {
            GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().twoplayers_onebuttonIn();
        }
        else
            GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().twoplayers_twobuttonsIn();
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._2players = true;
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._1player = false;
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._penaltymode = false;
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().newRound();
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().Kale_InFunction();
        GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersRed_onebuttonmodeKickRelease();
        GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersBlue_onebuttonmodeKickRelease();
    }
    /// <summary>
    /// Unlike the other start handlers, this one calls no requestIntAd, always runs the one-button
    /// penalty intro whatever oneButtonMode holds, and skips newRound, Kale_InFunction and the
    /// release calls.
    /// </summary>
    public void penaltyMode()
    {
        resetTutorial();
        TweenAlpha.Begin(GameObject.Find("MainMenuButtonsPanel"), 0.1f, 0);

        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().penaltyMode_oneButtonIn();
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._penaltymode = true;
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._1player = false;
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._2players = false;
    }
    /// <summary>
    /// Fades the menu panel back to alpha 1 over 0.1 s and clears all three mode flags, leaving
    /// cpuMode unchanged.
    /// </summary>
    public void turnToMainMenu()
    {
        tutorialBasla();
        TweenAlpha.Begin(GameObject.Find("MainMenuButtonsPanel"), 0.1f, 1);
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._1player = false;
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._2players = false;
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>()._penaltymode = false;
    }   

}
