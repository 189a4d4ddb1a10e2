/*
 * Plays a computer-controlled team by pressing and releasing kicks through PlayerButtonControls on
 * timers. Update starts kickFunc whenever canKick is set. If either Blue player is within 2.5
 * units of the object named "Top", Update restarts kickFunc at once, limited by canKick2. Nothing
 * kicks while startWaitFlag is set: startDelay clears it after an opening firstkickFunc, and
 * resetVariables sets it again. PlayerPrefs "isMultiplayer_" and "currentSide" choose whether the
 * Blue or the Red team is pressed.
 */
using UnityEngine;
using System.Collections;

public class Player_AI : MonoBehaviour {

	private bool cpuFlag;
	private bool canKick;
	private bool canKick2;
	private Transform ballPoint;

	private GameObject p1;
	private GameObject p2;

	private MainScript m;

	public bool startWaitFlag = true;
	// Use this for initialization
	void Start () {
		canKick = true;
		canKick2 = true;
		p1 = GameObject.Find("BluePlayer1").gameObject;
		p2 = GameObject.Find("BluePlayer2").gameObject;
		startWaitFlag = true;
		m = GameObject.Find("MainObj").GetComponent<MainScript>();

	}
	
	public void resetVariables(){
		// StopCoroutine with a string only stops coroutines that were started with the same string
		// name.
		StopCoroutine("startDelay");
		canKick = true;
		canKick2 = true;
		startWaitFlag = true;
	}

	/// <summary>
	/// Re-enables near-ball kicks after a random 0.4 to 1 s, which limits how often the close-range
	/// trigger can fire.
	/// </summary>
	IEnumerator canKick2Changer(){

		float random_t = Random.Range(0.4f, 1f);
		yield return new WaitForSeconds(random_t);
		canKick2 = true;
	}

	// Update is called once per frame
	void Update () {
		cpuFlag = GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().cpuMode;
		ballPoint = GameObject.Find("Top").gameObject.transform;
		if(cpuFlag == true){
			// Distance is measured from the Blue players whichever team is being pressed. When a
			// player is close, kickFunc is stopped and restarted with canKick reset, which cuts
			// short any pending cooldown and begins a fresh kick. The return skips the periodic
			// check below for this frame.
			if(Vector2.Distance(p1.gameObject.transform.position,ballPoint.position) < 2.5f || Vector2.Distance(p2.gameObject.transform.position,ballPoint.position) < 2.5f){
				if(canKick2 == true && startWaitFlag == false){
					Debug.Log ("yakin");
					StartCoroutine("canKick2Changer");
					canKick2 = false;
					StopCoroutine("kickFunc");
					canKick = true;
					StartCoroutine("kickFunc");
					return;
				}
			}

			// kickFunc sets canKick to false on its first line, so no further periodic kick starts
			// until its cooldown ends.
			if(cpuFlag == true && canKick == true && startWaitFlag == false){
					StartCoroutine("kickFunc");
			}
		}
	}

	IEnumerator kickFunc(){
		canKick = false;

		// GetInt returns 0 for a missing key, so without the key the Blue team is pressed. Any
		// other isMultiplayer_ value, or a finished match (macBittimi), presses no team.
		if(PlayerPrefs.GetInt("isMultiplayer_") == 0){
			GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersBlue_onebuttonmodeKickHold();
		}else if(PlayerPrefs.GetInt("isMultiplayer_") == 1 && !m.macBittimi){
			if(PlayerPrefs.GetInt("currentSide") == 0){
				GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersBlue_onebuttonmodeKickHold();
			}
			else if(PlayerPrefs.GetInt("currentSide") == 1 && !m.macBittimi){
				GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersRed_onebuttonmodeKickHold();
			}
		}

		// The hold lasts 0.1 to 0.4 s. A 1 to 2.5 s cooldown then follows before canKick is set
		// again.
		float random_t = Random.Range(0.1f, 0.4f);
		yield return new WaitForSeconds(random_t);

		if(PlayerPrefs.GetInt("isMultiplayer_") == 0){
			GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersBlue_onebuttonmodeKickRelease();
		}else if(PlayerPrefs.GetInt("isMultiplayer_") == 1 && !m.macBittimi){
			if(PlayerPrefs.GetInt("currentSide") == 0){
				GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersBlue_onebuttonmodeKickRelease();
			}
			else if(PlayerPrefs.GetInt("currentSide") == 1 && !m.macBittimi){
				GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersRed_onebuttonmodeKickRelease();
			}
		}
		// Once macBittimi is set, both teams are released so no player's motors stay at kick
		// speeds.
		if(m.macBittimi){
			GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersRed_onebuttonmodeKickRelease();
			GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersBlue_onebuttonmodeKickRelease();
		}
		random_t = Random.Range(1f, 2.5f);
		yield return new WaitForSeconds(random_t);
		canKick = true;
	}

	/// <summary>
	/// Opening kick with a longer hold of 1.2 to 1.5 s. It does not touch canKick, and because it
	/// is started from an IEnumerator it cannot be stopped by name.
	/// </summary>
	IEnumerator firstkickFunc(){
		if(PlayerPrefs.GetInt("isMultiplayer_") == 0){
			GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersBlue_onebuttonmodeKickHold();
		}else if(PlayerPrefs.GetInt("isMultiplayer_") == 1 && !m.macBittimi){
			if(PlayerPrefs.GetInt("currentSide") == 0){
				GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersBlue_onebuttonmodeKickHold();
			}
			else if(PlayerPrefs.GetInt("currentSide") == 1 && !m.macBittimi){
				GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersRed_onebuttonmodeKickHold();
			}
		}

		float random_t = Random.Range(1.2f, 1.5f);
		yield return new WaitForSeconds(random_t);
		if(PlayerPrefs.GetInt("isMultiplayer_") == 0){
			GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersBlue_onebuttonmodeKickRelease();
		}else if(PlayerPrefs.GetInt("isMultiplayer_") == 1 && !m.macBittimi){
			if(PlayerPrefs.GetInt("currentSide") == 0){
				GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersBlue_onebuttonmodeKickRelease();
			}
			else if(PlayerPrefs.GetInt("currentSide") == 1 && !m.macBittimi){
				GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersRed_onebuttonmodeKickRelease();
			}
		}
		
	}

	/// <summary>
	/// Stops any running kickFunc and waits t seconds. In cpu mode it then runs the opening kick
	/// and, 2.5 s later, clears startWaitFlag so that Update can start kicking.
	/// </summary>
	IEnumerator startDelay(float t){
		StopCoroutine("kickFunc");
		yield return new WaitForSeconds(t);
		Debug.Log ("now");
		if(GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().cpuMode == true){

			StartCoroutine(firstkickFunc());
			yield return new WaitForSeconds(2.5f);
			startWaitFlag = false;
		}
	}
	
}
