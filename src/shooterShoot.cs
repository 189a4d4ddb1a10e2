/*
 * Launches an object named Top when it hits this shooter while armed: four PotayaCarpma calls on
 * effectSource, a force up and right if this object is named shooterLeft or up and left otherwise,
 * and a red tint on the child sprite. The shoot coroutine then disarms it for one second before
 * restoring the starting color and rearming.
 */
using UnityEngine;
using System.Collections;

public class shooterShoot : MonoBehaviour
{

    /// <summary>
    /// Despite the name, this is full white, which leaves the sprite's own colors untinted.
    /// </summary>
    Vector4 greenColor = new Vector4(1, 1, 1, 1);
    Vector4 redColor = new Vector4(1, 0, 0, 1);

    bool canShoot;

    // Use this for initialization
    void Start()
    {
        canShoot = true;
        this.gameObject.transform.FindChild("New Sprite").gameObject.GetComponent<SpriteRenderer>().color = greenColor;
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.name == "Top" && canShoot)
        {


            GameObject.Find("effectSource").gameObject.GetComponent<effectController>().PotayaCarpma();
            GameObject.Find("effectSource").gameObject.GetComponent<effectController>().PotayaCarpma();
            GameObject.Find("effectSource").gameObject.GetComponent<effectController>().PotayaCarpma();
            GameObject.Find("effectSource").gameObject.GetComponent<effectController>().PotayaCarpma();

            if (this.gameObject.name == "shooterLeft")
            {
                coll.rigidbody.AddForce(new Vector2(760, 950));
                this.gameObject.transform.FindChild("New Sprite").gameObject.GetComponent<SpriteRenderer>().color = redColor;
            }
            else
            {
                coll.rigidbody.AddForce(new Vector2(-760, 950));
                this.gameObject.transform.FindChild("New Sprite").gameObject.GetComponent<SpriteRenderer>().color = redColor;
            }
            // StartCoroutine runs shoot until its first yield immediately, so canShoot is false
            // before this returns.
            StartCoroutine(shoot());
        }
    }

    IEnumerator shoot()
    {
        canShoot = false;

        yield return new WaitForSeconds(1);

        this.gameObject.transform.FindChild("New Sprite").gameObject.GetComponent<SpriteRenderer>().color = greenColor;
        canShoot = true;
    }
}
