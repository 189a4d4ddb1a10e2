/*
 * Calls the parent PlayerScript's PunchArrived when hit by a collider tagged with the value in the
 * field tag.
 */
using UnityEngine;

public class HeadCollider : MonoBehaviour {
    public string tag;

    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.collider.tag == tag)
        {
            GetComponentInParent<PlayerScript>().PunchArrived();
        }
    }
}
