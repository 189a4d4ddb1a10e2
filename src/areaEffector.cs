/*
 * When an object named Top enters a trigger named areaEffectorRight or areaEffectorLeft, the
 * trigger slows Top's Rigidbody2D. Each side then ignores further entries for one second, using a
 * flag that a coroutine clears and restores.
 */
using UnityEngine;
using System.Collections;

public class areaEffector : MonoBehaviour {


	private bool rightEffect;
	private bool leftEffect;

	GameObject hitObjRight;
	GameObject hitObjLeft;

	void Start () {
		rightEffect = true;
		leftEffect = true;

	}
	
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D other)
	{


		if (gameObject.name == "areaEffectorRight") {
			if (other.gameObject.name == "Top") {
				if (rightEffect) {
					StartCoroutine (rightHit ());
					// Both velocity components are divided by 3.6, so (7.2, -3.6) becomes (2, -1).
					// The body is looked up again by name rather than taken from other.
					GameObject.Find ("Top").gameObject.GetComponent<Rigidbody2D> ().velocity =
						new Vector2 (GameObject.Find ("Top").gameObject.GetComponent<Rigidbody2D> ().velocity.x / 3.6f
							, GameObject.Find ("Top").gameObject.GetComponent<Rigidbody2D> ().velocity.y / 3.6f);
				}
			}
		}


		if (gameObject.name == "areaEffectorLeft") {
			if (other.gameObject.name == "Top") {
				if (leftEffect) {
					StartCoroutine (leftHit ());
					GameObject.Find ("Top").gameObject.GetComponent<Rigidbody2D> ().velocity =
						new Vector2 (GameObject.Find ("Top").gameObject.GetComponent<Rigidbody2D> ().velocity.x / 3.6f
							, GameObject.Find ("Top").gameObject.GetComponent<Rigidbody2D> ().velocity.y / 3.6f);
				}

			}
		}


	}
	/// <summary>
	/// Each side has its own flag, so the two cooldowns run independently. A second entry on the
	/// same side within one second is ignored.
	/// </summary>
	IEnumerator  rightHit()
	{
		rightEffect = false;
		yield return new WaitForSeconds (1f);
		rightEffect = true;

	}

	IEnumerator  leftHit()
	{
		leftEffect = false;
		yield return new WaitForSeconds (1f);
		leftEffect = true;

	}
}
