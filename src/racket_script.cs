/*
 * Racket 21 briefly turns its trigger PolygonCollider2D solid when an object named Top enters,
 * restoring trigger mode at the end of the frame.
 */
using UnityEngine;
using System.Collections;

public class racket_script : MonoBehaviour 
{

	public int whichRacketisThis;

	public Vector3[] rot;

	// Use this for initialization
	void Start () 
	{
	
	}

	IEnumerator doColliderforaFrame_21()
	{
		GetComponent<PolygonCollider2D>().isTrigger=false;
		yield return new WaitForEndOfFrame();
		GetComponent<PolygonCollider2D>().isTrigger=true;
	}

	void OnTriggerEnter2D(Collider2D other)
	{		
		if(whichRacketisThis==21 && other.gameObject.name=="Top")
		{
			// Stopping first keeps only one window running.
			StopCoroutine("doColliderforaFrame_21");
			StartCoroutine("doColliderforaFrame_21");
		}
	}


	// Update is called once per frame
	void Update () 
	{
	
	}
}
