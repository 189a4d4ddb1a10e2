/*
 * Steers a ball's Rigidbody2D from its collisions. The first body-part contact with an airborne
 * player launches the ball toward the other side at a random speed. Later contacts multiply its
 * velocity by factors that depend on the part, and each contact plays a sound through
 * effectControllerBall. Update caps the speed every frame and sets canJump from MainScript's mode
 * flags; a repeating coroutine reads canJump to nudge the ball vertically. startFade freezes the
 * ball, blinks it, then re-arms the launch and unfreezes it.
 */
using UnityEngine;
using System.Collections;

public class ballStart : MonoBehaviour {

	public bool xhandler = false;
	bool calisabilirmi = true;
	/// <summary>
	/// Both flags start true and are set back to true only at the end of startFading.
	/// </summary>
	bool ilkVurus = true;
	bool ilkCarpis = true;
	bool canJump;

	void Start () {
		canJump = false;
		StartCoroutine (ball_NoNeedOnground ());
	}
		

	public void startFade()
	{
		// Kinematic mode keeps physics from moving the ball while it blinks; startFading turns
		// physics back on at its end.
		gameObject.GetComponent<Rigidbody2D> ().isKinematic = true;
		// The coroutine is started by name so that stopFade can stop it with the same string.
		// Stopping it before it finishes leaves the ball kinematic.
		StartCoroutine ("startFading");
	}

	public void stopFade()
	{
		StopCoroutine ("startFading");
	
	}

	void OnCollisionEnter2D(Collision2D coll)
	{




		// Six calls layer the same clip six times at once.
		if (coll.gameObject.tag == "potaCollider") {

			GameObject.Find ("effectSource").gameObject.GetComponent<effectController> ().PotayaCarpma ();
			GameObject.Find ("effectSource").gameObject.GetComponent<effectController> ().PotayaCarpma ();
			GameObject.Find ("effectSource").gameObject.GetComponent<effectController> ().PotayaCarpma ();
			GameObject.Find ("effectSource").gameObject.GetComponent<effectController> ().PotayaCarpma ();
			GameObject.Find ("effectSource").gameObject.GetComponent<effectController> ().PotayaCarpma ();
			GameObject.Find ("effectSource").gameObject.GetComponent<effectController> ().PotayaCarpma ();

		} 


		if (coll.gameObject.name == "Head" || 
			coll.gameObject.name == "RightArm" ||
			coll.gameObject.name == "LeftArm" ||
			coll.gameObject.name == "RightLeg" ||
			coll.gameObject.name == "LeftLeg") {




			// This check runs before the sound block below clears ilkCarpis, so the very first
			// contact can still launch. If the touched player has a foot on the ground, nothing
			// launches, yet ilkCarpis is still cleared, which blocks any later launch until the
			// next fade.
			if (ilkVurus && ilkCarpis) {

				if (coll.gameObject.transform.parent.name == "RedPlayer1" || coll.gameObject.transform.parent.name == "RedPlayer2") {

					if (!coll.gameObject.transform.parent.gameObject.GetComponent<PlayerController> ().leftOnGround &&
						!coll.gameObject.transform.parent.gameObject.GetComponent<PlayerController> ().rightOnGround) {
						// Red players send the ball left with x between -8 and -14. Blue players
						// send it right with x between 8 and 14. In both cases y is between 7 and
						// 13.
						gameObject.GetComponent<Rigidbody2D> ().velocity = new Vector2 (Random.Range (-8f, -14f), Random.Range (7f, 13f));
						ilkVurus = false;
					}
				}

				if (coll.gameObject.transform.parent.name == "BluePlayer1" || coll.gameObject.transform.parent.name == "BluePlayer2") {

					if (!coll.gameObject.transform.parent.gameObject.GetComponent<PlayerController> ().leftOnGround &&
						!coll.gameObject.transform.parent.gameObject.GetComponent<PlayerController> ().rightOnGround) {
						gameObject.GetComponent<Rigidbody2D> ().velocity = new Vector2 (Random.Range (8f, 14f), Random.Range (7f, 13f));
						ilkVurus = false;
					}

				}

			}
		}

		// Multipliers apply only after the first contact. Head gives 1.8 and legs give 1.75.
		// RightArm gives 2.45 only for RedPlayer1 and BluePlayer2, and LeftArm only for RedPlayer2
		// and BluePlayer1; any other arm pairing leaves the velocity unchanged. For example, (4,
		// 5) on a Head becomes (7.2, 9).
		if (coll.gameObject.name == "Head"  && !ilkCarpis) {

			gameObject.GetComponent<Rigidbody2D> ().velocity = gameObject.GetComponent<Rigidbody2D> ().velocity * 1.8f;
		
		} else if (coll.gameObject.name == "RightArm" && !ilkCarpis) {

			if (coll.gameObject.transform.parent.gameObject.name == "RedPlayer1") {
				gameObject.GetComponent<Rigidbody2D> ().velocity = gameObject.GetComponent<Rigidbody2D> ().velocity * 2.45f;
			} else if (coll.gameObject.transform.parent.gameObject.name == "BluePlayer2") {
				gameObject.GetComponent<Rigidbody2D> ().velocity = gameObject.GetComponent<Rigidbody2D> ().velocity * 2.45f;
			}
			

		} else if (coll.gameObject.name == "LeftArm" && !ilkCarpis) {

			if (coll.gameObject.transform.parent.gameObject.name == "RedPlayer2") {
				gameObject.GetComponent<Rigidbody2D> ().velocity = gameObject.GetComponent<Rigidbody2D> ().velocity * 2.45f;
			} else if (coll.gameObject.transform.parent.gameObject.name == "BluePlayer1") {
				gameObject.GetComponent<Rigidbody2D> ().velocity = gameObject.GetComponent<Rigidbody2D> ().velocity * 2.45f;
			}
		

		} else if ((coll.gameObject.name == "RightLeg" || coll.gameObject.name == "LeftLeg") && !ilkCarpis) {
			gameObject.GetComponent<Rigidbody2D> ().velocity = gameObject.GetComponent<Rigidbody2D> ().velocity * 1.75f;
		}else if ((coll.gameObject.name == "BallSaverLeft2_Left" || coll.gameObject.name == "BallSaverRight2_Right") && !ilkCarpis) {
			gameObject.GetComponent<Rigidbody2D> ().velocity = gameObject.GetComponent<Rigidbody2D> ().velocity * 2.45f;
		}







		// Arms play the serve sound. The two objects named here play ip and leave ilkCarpis
		// untouched. Any other object, except one named aww, plays the throttled hit sound; like
		// the arms, it clears ilkCarpis.
		if (coll.gameObject.name == "LeftArm" || coll.gameObject.name == "RightArm") {
			GameObject.Find ("effectSourceBall").gameObject.GetComponent<effectControllerBall> ().PlayServe ();
			if (ilkCarpis) {
				ilkCarpis = false;
			}

		}else if (coll.gameObject.name == "filedirekalt" || coll.gameObject.name == "filedirekust") {
			GameObject.Find ("effectSourceBall").gameObject.GetComponent<effectControllerBall> ().Playip ();
		} else if (coll.gameObject.name != "aww") {

			GameObject.Find ("effectSourceBall").gameObject.GetComponent<effectControllerBall> ().PlayBallHit ();
			if (ilkCarpis) {
				ilkCarpis = false;
			}

		}

}


	void Update () {

		// Upward speed is capped at 11.5 and horizontal speed at 9 either way; downward speed has
		// no cap. For example, (4, 5) multiplied by 2.45 gives (9.8, 12.25), which is clamped to
		// (9, 11.5) on the next frame.
		if (gameObject.GetComponent<Rigidbody2D> ().velocity.y >= 11.5f) {
			gameObject.GetComponent<Rigidbody2D> ().velocity = new Vector2(gameObject.GetComponent<Rigidbody2D> ().velocity.x
				, 11.5f);
		}
		if (gameObject.GetComponent<Rigidbody2D> ().velocity.x >= 9f) {
			gameObject.GetComponent<Rigidbody2D> ().velocity = new Vector2(9f
				, gameObject.GetComponent<Rigidbody2D> ().velocity.y);
		}
		if (gameObject.GetComponent<Rigidbody2D> ().velocity.x <= -9f) {
			gameObject.GetComponent<Rigidbody2D> ().velocity = new Vector2(-9f
				, gameObject.GetComponent<Rigidbody2D> ().velocity.y);
		}

		// canJump is true only when neither MainScript mode flag is set.
		if (!GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ()._1player &&
		    !GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ()._2players) {
			canJump = true;
		} else {
			canJump = false;
		}

	}



	/// <summary>
	/// Every 5 seconds while canJump is set, a force of 100 pushes the ball further in the vertical
	/// direction it is already moving. A y velocity of exactly 0 gets the downward push. Each run
	/// starts a fresh copy of itself, so the loop lasts as long as the object.
	/// </summary>
	IEnumerator ball_NoNeedOnground(){
		yield return new WaitForSeconds (5f);

		if (canJump) {
			if (gameObject.GetComponent<Rigidbody2D> ().velocity.y <= 0f) {
				gameObject.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (0f, -100f));
			} else if (gameObject.GetComponent<Rigidbody2D> ().velocity.y >= 0f) {
				gameObject.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (0f, 100f));
			}

		}
		StartCoroutine (ball_NoNeedOnground());
	}

	IEnumerator ball_x_balance_changer(){
		calisabilirmi = false;
		yield return new WaitForSeconds (0.3f);
		calisabilirmi = true;
	}


	/// <summary>
	/// Hides and shows the ball's sprite and its first child's sprite four times in 0.2-second
	/// steps, ending visible. After a further 0.2 seconds, 1.8 seconds in all, it re-arms both
	/// launch flags and restores physics. The first child must have a SpriteRenderer.
	/// </summary>
	IEnumerator startFading()
	{ 
		yield return new WaitForSeconds (0.2f);
		gameObject.GetComponent<SpriteRenderer>().enabled = false;
		gameObject.transform.GetChild (0).gameObject.GetComponent<SpriteRenderer>().enabled = false;

		yield return new WaitForSeconds (0.2f);
		gameObject.GetComponent<SpriteRenderer>().enabled = true;
		gameObject.transform.GetChild (0).gameObject.GetComponent<SpriteRenderer>().enabled = true;

		yield return new WaitForSeconds (0.2f);
		gameObject.GetComponent<SpriteRenderer>().enabled = false;
		gameObject.transform.GetChild (0).gameObject.GetComponent<SpriteRenderer>().enabled = false;

		yield return new WaitForSeconds (0.2f);
		gameObject.GetComponent<SpriteRenderer>().enabled = true;
		gameObject.transform.GetChild (0).gameObject.GetComponent<SpriteRenderer>().enabled = true;

		yield return new WaitForSeconds (0.2f);
		gameObject.GetComponent<SpriteRenderer>().enabled = false;
		gameObject.transform.GetChild (0).gameObject.GetComponent<SpriteRenderer>().enabled = false;

		yield return new WaitForSeconds (0.2f);
		gameObject.GetComponent<SpriteRenderer>().enabled = true;
		gameObject.transform.GetChild (0).gameObject.GetComponent<SpriteRenderer>().enabled = true;

		yield return new WaitForSeconds (0.2f);
		gameObject.GetComponent<SpriteRenderer>().enabled = false;
		gameObject.transform.GetChild (0).gameObject.GetComponent<SpriteRenderer>().enabled = false;

		yield return new WaitForSeconds (0.2f);
		gameObject.GetComponent<SpriteRenderer>().enabled = true;
		gameObject.transform.GetChild (0).gameObject.GetComponent<SpriteRenderer>().enabled = true;

		yield return new WaitForSeconds (0.2f);
		ilkVurus = true;
		ilkCarpis = true;





		gameObject.GetComponent<Rigidbody2D> ().isKinematic = false;


	}
}
