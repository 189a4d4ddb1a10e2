/*
 * Sets the parent PlayerScript's LeftOnGraund or RightOnGraound flag, chosen by LeftOrLeg, on
 * contact with a collider tagged "ground", and clears it when that contact ends.
 */
using UnityEngine;

public class LegGraundCheck : MonoBehaviour {

    public bool LeftOrLeg;

    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.collider.tag == "ground")
        {
            if(LeftOrLeg)
            {
                GetComponentInParent<PlayerScript>().LeftOnGraund = true;
            }
            if(!LeftOrLeg)
            {
                GetComponentInParent<PlayerScript>().RightOnGraound = true;
            }
        }
    }
    /// <summary>
    /// Nothing sets the flag again between events, so leaving one of two touching ground colliders
    /// clears it.
    /// </summary>
    void OnCollisionExit2D(Collision2D col)
    {
        if (col.collider.tag == "ground")
        {

            if (LeftOrLeg)
            {
                GetComponentInParent<PlayerScript>().LeftOnGraund = false;
            }
            if (!LeftOrLeg)
            {
                GetComponentInParent<PlayerScript>().RightOnGraound = false;
            }
        }

    }
}
