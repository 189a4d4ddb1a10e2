/*
 * Tracks whether the object touches a collider tagged ground: 2D collision enter sets the flag,
 * exit clears it, and OnGround lets other code read or overwrite it.
 */
using UnityEngine;

public class CheckOnGorund : MonoBehaviour {

	private bool onGround;
	
	public bool OnGround {
		get { return onGround; }
		 set { onGround = value; }
	}

	void OnCollisionEnter2D(Collision2D col) {
    if (col.gameObject.tag == "ground"){
    	onGround = true;
    }
  }
  
  void OnCollisionExit2D(Collision2D col) {
    if (col.gameObject.tag == "ground"){
    	onGround = false;
    }
  }
  
	// Update is called once per frame
	void Update () {
	
	}
}
