/*
 * Sets the parent PlayerController's leftOnGround or rightOnGround flag, chosen by isLeft, while
 * this trigger overlaps a collider tagged "Ground", and clears the flag on exit.
 */
using UnityEngine;

public class GroundCheck : MonoBehaviour {
    public bool isLeft;

    /// <summary>
    /// This runs on each physics step of an overlap, so another ground collider's exit that cleared
    /// the flag is undone on the next step.
    /// </summary>
    void OnTriggerStay2D(Collider2D coll)
    {

        if (coll.gameObject.tag == "Ground")
        {
            if (isLeft)
            {
                transform.parent.GetComponent<PlayerController>().leftOnGround = true;
            }
            else
            {
                transform.parent.GetComponent<PlayerController>().rightOnGround = true;
            }

        }
    }

    void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Ground")
        {
            if (isLeft)
            {
                transform.parent.GetComponent<PlayerController>().leftOnGround = false;
            }
            else
            {
                transform.parent.GetComponent<PlayerController>().rightOnGround = false;
            }

        }
    }
}
