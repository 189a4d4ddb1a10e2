/*
 * Forwards kick presses to the PlayerController of the four players, which are looked up by the
 * scene names "RedPlayer1", "RedPlayer2", "BluePlayer1" and "BluePlayer2" on every call. Methods
 * with onebutton in their name press or release both players of one team at once. The twobuttons
 * methods numbered 1 or 2 drive a single player. Each Hold should be followed by its matching
 * Release, because PlayerController keeps the motor speeds of the last call until the next one.
 * Player_AI calls the twoplayers one-button methods to make the computer team kick.
 */
using UnityEngine;

public class PlayerButtonControls : MonoBehaviour
{
    /// <summary>
    /// Presses both Blue players in one call. GameObject.Find returns null when no active object
    /// has the name, so the .gameObject access that follows then throws a NullReferenceException.
    /// In that case a missing first player also stops the second one from being reached.
    /// </summary>
    public void multiplayer_onebuttonBluemodeKickHold()
    {
        GameObject.Find("BluePlayer1").gameObject.GetComponent<PlayerController>().KickHold();
        GameObject.Find("BluePlayer2").gameObject.GetComponent<PlayerController>().KickHold();
    }
    public void multiplayer_onebuttonBluemodeKickRelease()
    {
        GameObject.Find("BluePlayer1").gameObject.GetComponent<PlayerController>().KickRelease();
        GameObject.Find("BluePlayer2").gameObject.GetComponent<PlayerController>().KickRelease();
    }
    /// <summary>
    /// Two-button mode splits the team: the methods numbered 1 act on BluePlayer1 only and those
    /// numbered 2 on BluePlayer2 only. This gives each player its own Hold and Release pair.
    /// </summary>
    public void multiplayerBlue_twobuttonsmode1KickHold()
    {
        GameObject.Find("BluePlayer1").gameObject.GetComponent<PlayerController>().KickHold();
    }
    public void multiplayerBlue_twobuttonsmode2KickHold()
    {
        GameObject.Find("BluePlayer2").gameObject.GetComponent<PlayerController>().KickHold();
    }
    public void multiplayerBlue_twobuttonsmode1KickRelease()
    {
        GameObject.Find("BluePlayer1").gameObject.GetComponent<PlayerController>().KickRelease();
    }
    public void multiplayerBlue_twobuttonsmode2KickRelease()
    {
        GameObject.Find("BluePlayer2").gameObject.GetComponent<PlayerController>().KickRelease();
    }


    /// <summary>
    /// Red counterpart of the Blue one-button pair. PlayerController picks opposite motor
    /// directions for Red and Blue from the object name, so the same KickHold call turns the two
    /// teams' limbs in mirrored directions.
    /// </summary>
    public void multiplayer_onebuttonRedmodeKickHold()
    {
        GameObject.Find("RedPlayer1").gameObject.GetComponent<PlayerController>().KickHold();
        GameObject.Find("RedPlayer2").gameObject.GetComponent<PlayerController>().KickHold();
    }
    public void multiplayer_onebuttonRedmodeKickRelease()
    {
        GameObject.Find("RedPlayer1").gameObject.GetComponent<PlayerController>().KickRelease();
        GameObject.Find("RedPlayer2").gameObject.GetComponent<PlayerController>().KickRelease();
    }
    public void multiplayerRed_twobuttonsmode1KickHold()
    {
        GameObject.Find("RedPlayer1").gameObject.GetComponent<PlayerController>().KickHold();
    }
    public void multiplayerRed_twobuttonsmode2KickHold()
    {
        GameObject.Find("RedPlayer2").gameObject.GetComponent<PlayerController>().KickHold();
    }
    public void multiplayerRed_twobuttonsmode1KickRelease()
    {
        GameObject.Find("RedPlayer1").gameObject.GetComponent<PlayerController>().KickRelease();
    }
    public void multiplayerRed_twobuttonsmode2KickRelease()
    {
        GameObject.Find("RedPlayer2").gameObject.GetComponent<PlayerController>().KickRelease();
    }




    /// <summary>
    /// The single-player one-button methods act on the Red team, with the same body as
    /// twoplayersRed_onebuttonmodeKickHold.
    /// </summary>
    public void oneplayer_onebuttonmodeKickHold()
    {
        GameObject.Find("RedPlayer1").gameObject.GetComponent<PlayerController>().KickHold();
        GameObject.Find("RedPlayer2").gameObject.GetComponent<PlayerController>().KickHold();
    }
    public void oneplayer_onebuttonmodeKickRelease()
    {
        GameObject.Find("RedPlayer1").gameObject.GetComponent<PlayerController>().KickRelease();
        GameObject.Find("RedPlayer2").gameObject.GetComponent<PlayerController>().KickRelease();
    }


    /// <summary>
    /// Player_AI presses this pair for the Red team when PlayerPrefs "currentSide" is 1. Once the
    /// match is over (macBittimi), it also releases through it.
    /// </summary>
    public void twoplayersRed_onebuttonmodeKickHold()
    {
        GameObject.Find("RedPlayer1").gameObject.GetComponent<PlayerController>().KickHold();
        GameObject.Find("RedPlayer2").gameObject.GetComponent<PlayerController>().KickHold();
    }
    public void twoplayersRed_onebuttonmodeKickRelease()
    {
        GameObject.Find("RedPlayer1").gameObject.GetComponent<PlayerController>().KickRelease();
        GameObject.Find("RedPlayer2").gameObject.GetComponent<PlayerController>().KickRelease();
    }


    /// <summary>
    /// Player_AI presses this pair for the Blue team when "isMultiplayer_" is 0, or when it is 1
    /// and "currentSide" is 0.
    /// </summary>
    public void twoplayersBlue_onebuttonmodeKickHold()
    {
        GameObject.Find("BluePlayer1").gameObject.GetComponent<PlayerController>().KickHold();
        GameObject.Find("BluePlayer2").gameObject.GetComponent<PlayerController>().KickHold();
    }
    public void twoplayersBlue_onebuttonmodeKickRelease()
    {
        GameObject.Find("BluePlayer1").gameObject.GetComponent<PlayerController>().KickRelease();
        GameObject.Find("BluePlayer2").gameObject.GetComponent<PlayerController>().KickRelease();
    }


    /// <summary>
    /// Single-player two-button methods drive RedPlayer1 (1) and RedPlayer2 (2) separately. They
    /// have the same bodies as the twoplayersRed_twobuttons methods below.
    /// </summary>
    public void oneplayerRed_twobuttonsmode1KickHold()
    {
        GameObject.Find("RedPlayer1").gameObject.GetComponent<PlayerController>().KickHold();
    }
    public void oneplayerRed_twobuttonsmode2KickHold()
    {
        GameObject.Find("RedPlayer2").gameObject.GetComponent<PlayerController>().KickHold();
    }
    public void oneplayerRed_twobuttonsmode1KickRelease()
    {
        GameObject.Find("RedPlayer1").gameObject.GetComponent<PlayerController>().KickRelease();
    }
    public void oneplayerRed_twobuttonsmode2KickRelease()
    {
        GameObject.Find("RedPlayer2").gameObject.GetComponent<PlayerController>().KickRelease();
    }

    /// <summary>
    /// Two-player two-button methods give each of the four players its own Hold and Release. These
    /// must pair up, because a Hold without its Release leaves that player's motors at their kick
    /// speeds.
    /// </summary>
    public void twoplayersRed_twobuttonsmode1KickHold()
    {
        GameObject.Find("RedPlayer1").gameObject.GetComponent<PlayerController>().KickHold();
    }
    public void twoplayersRed_twobuttonsmode2KickHold()
    {
        GameObject.Find("RedPlayer2").gameObject.GetComponent<PlayerController>().KickHold();
    }
    public void twoplayersBlue_twobuttonsmode1KickHold()
    {
        GameObject.Find("BluePlayer1").gameObject.GetComponent<PlayerController>().KickHold();
    }
    public void twoplayersBlue_twobuttonsmode2KickHold()
    {
        GameObject.Find("BluePlayer2").gameObject.GetComponent<PlayerController>().KickHold();
    }
    public void twoplayersRed_twobuttonsmode1KickRelease()
    {
        GameObject.Find("RedPlayer1").gameObject.GetComponent<PlayerController>().KickRelease();
    }
    public void twoplayersRed_twobuttonsmode2KickRelease()
    {
        GameObject.Find("RedPlayer2").gameObject.GetComponent<PlayerController>().KickRelease();
    }
    public void twoplayersBlue_twobuttonsmode1KickRelease()
    {
        GameObject.Find("BluePlayer1").gameObject.GetComponent<PlayerController>().KickRelease();
    }
    public void twoplayersBlue_twobuttonsmode2KickRelease()
    {
        GameObject.Find("BluePlayer2").gameObject.GetComponent<PlayerController>().KickRelease();
    }
}
