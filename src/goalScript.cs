/*
 * Tracks the ball's passes through goal-area triggers and reports goals to the MainScript on the
 * "MainObj" object. A goal needs two entries into the same goal trigger. The first entry arms that
 * side: its near score becomes 1 and its highlight starts flashing. The second entry starts
 * MainScript's goal coroutine for the opposite colour and calls goalFlagChangerTrigger. Entering a
 * "midresetter" trigger disarms both sides and calls resetRound, which stops the flashing and
 * fades both squares back. Own-goal triggers report at once, without arming.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using System.Collections.Generic;

public class goalScript : MonoBehaviour {

	/// <summary>
	/// Either 0 or 1. It becomes 1 when the ball first enters a redGoalTrigger, and it is cleared
	/// by the blue arming branch or by a midresetter.
	/// </summary>
	public  int redNearScore;
	public  int blueNearScore;
	private  int canGoalTest;
	public GameObject hotRed;


	public  GameObject hotBlue;

	/// <summary>
	/// Handles to DOTween colour tweens so resetRound can kill them; the flash coroutines store
	/// their tweens in t3 to t6.
	/// </summary>
	Tween t1,t2,t3,t4,t5,t6,t7,t8;

	/// <summary>
	/// hotColor1 and hotColor2 have the same RGB and differ only in alpha (0 against about 0.47),
	/// so tweening between them fades one colour in and out.
	/// </summary>
	Vector4 hotColor1 = new Vector4 (0.93333334f,0.0627451f,0.11764706f,0f);
	Vector4 hotColor2 = new Vector4 (0.93333334f,0.0627451f,0.11764706f,0.47058824f);

	public void resetRound(){
	
		// Stopping by name works because both flash loops are started by string name, and it also
		// stops the copy each loop has just restarted.
		StopCoroutine ("sag_RedYap");
		StopCoroutine ("sol_RedYap");

		t1.Kill();
		t2.Kill();
		t3.Kill();
		t4.Kill();
		t5.Kill();
		t6.Kill();
		t7.Kill();
		t8.Kill();

		GameObject.Find("pixel_square_Red").GetComponent<SpriteRenderer>().DOColor(hotColor1,0.1f);
		GameObject.Find ("pixel_square_Blue").GetComponent<SpriteRenderer> ().DOColor (hotColor1, 0.1f);



	}

	/// <summary>
	/// Repeats every 0.4 s: a 0.2 s fade to hotColor2, a 0.2 s fade back, then it restarts itself
	/// by name until resetRound stops it.
	/// </summary>
	IEnumerator sag_RedYap(){

		t3 = hotRed.GetComponent<SpriteRenderer> ().DOColor (hotColor2, 0.2f);
		yield return new WaitForSeconds(0.2f);
		t4 = hotRed.GetComponent<SpriteRenderer> ().DOColor (hotColor1, 0.2f);
		yield return new WaitForSeconds(0.2f);
		StartCoroutine("sag_RedYap");
	}


	IEnumerator sol_RedYap(){
		t5 = hotBlue.GetComponent<SpriteRenderer> ().DOColor (hotColor2, 0.2f);
		yield return new WaitForSeconds(0.2f);
		t6 = hotBlue.GetComponent<SpriteRenderer> ().DOColor (hotColor1, 0.2f);
		yield return new WaitForSeconds(0.2f);
		StartCoroutine("sol_RedYap");
	}


	void OnTriggerEnter2D( Collider2D other) {

		// Goal checks run in one-player mode, or in two-player mode only while canGoalTest is 0.
		if (GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ()._1player || (GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ()._2players && canGoalTest == 0)) {
		
		if (other.gameObject.tag == "midresetter") {

			redNearScore = 0;
			blueNearScore = 0;
			resetRound ();
			print ("mid reset");
		}


		// The armed case is tested first and the arming case is an else-if, so a single trigger
		// entry can never both arm a side and score.
		if (other.gameObject.tag == "redGoalTrigger" && GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().canGoal &&
			!GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().gameEndFlag && GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().canAutTrig && redNearScore == 1) {
		
			// Entering the red trigger starts the blue goal coroutine; the blue trigger mirrors
			// this with the red one.
			StartCoroutine (GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().blueGoal_InFunction ());

			GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().goalFlagChangerTrigger ();
		} else if (other.gameObject.tag == "redGoalTrigger" && GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().canGoal &&
			!GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().gameEndFlag && GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().canAutTrig && redNearScore == 0) {
			redNearScore = 1;
			blueNearScore = 0;
			StartCoroutine ("sag_RedYap");
			GameObject.Find("Top").gameObject.GetComponent<ballStart>().xhandler = true;
		}

		if (other.gameObject.tag == "blueGoalTrigger" && GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().canGoal &&
			!GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().gameEndFlag && GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().canAutTrig && blueNearScore == 1) {
		
			StartCoroutine (GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().redGoal_InFunction ());

			GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().goalFlagChangerTrigger ();
		} else if (other.gameObject.tag == "blueGoalTrigger" && GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().canGoal && 
			!GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().gameEndFlag && GameObject.Find("MainObj").gameObject.GetComponent<MainScript> ().canAutTrig && blueNearScore == 0) {
			blueNearScore = 1;
			redNearScore = 0;
			StartCoroutine ("sol_RedYap");
			GameObject.Find("Top").gameObject.GetComponent<ballStart>().xhandler = true;
		}




		// Own-goal triggers skip the gameEndFlag and near-score checks and report on every entry
		// while canAutTrig and canGoal are true.
		if (other.gameObject.tag == "redAutTrigger" && GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().canAutTrig && GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().canGoal) {
			StartCoroutine (GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().redAut_InFunction ());
			GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().autFlagChangerTrigger ();

		}
		if (other.gameObject.tag == "blueAutTrigger" && GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().canAutTrig && GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().canGoal) {
			StartCoroutine (GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().blueAut_InFunction ());
			GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().autFlagChangerTrigger ();

		}
	}
} 
}
