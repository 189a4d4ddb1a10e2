/*
 * Moves one ragdoll player. Motors on the kicking-leg object's hinge and on the arm joints are
 * driven between a kick pose and a rest pose. A grounded kick press also adds a jump, and a torque
 * applied every physics step turns the body back upright. KickHold and KickRelease are called from
 * the Space key in Update, from PlayerButtonControls and from Player_AI, and all of them share the
 * three JointMotor2D fields whose speeds they overwrite. The public leftOnGround and rightOnGround
 * flags gate both jumping and balancing. Start sets the motor torques and then runs a short hold
 * and release so the limbs begin in the release pose.
 */
using UnityEngine;
using System.Collections;

public class PlayerController : MonoBehaviour
{
    /// <summary>
    /// Scale of the upright torque in balance_to_balance. It is negative so that a positive tilt
    /// gets a negative torque back toward zero.
    /// </summary>
    private float balance_factor = -50;
    /// <summary>
    /// Motor speed of the kicking leg; the arms get 1.4 times this value. With -1100, a Red hold
    /// gives the leg +1100 and both arms -1540.
    /// </summary>
    public float guc_factor = -1100;
    public float ziplama_factor;

    public float maxMotorTorque1 = 70f;
    public float maxMotorTorque2 = 70f;

    /// <summary>
    /// JointMotor2D is a struct, so these fields act as templates. A change to their speeds only
    /// reaches a joint when the motor is assigned to it again, which KickHold and KickRelease do on
    /// each call.
    /// </summary>
    private JointMotor2D motor2d = new JointMotor2D();
    private JointMotor2D motor2del1 = new JointMotor2D();
    private JointMotor2D motor2del2 = new JointMotor2D();
    public HingeJoint2D[] hingeJoints;
    public GameObject tekmebacak;
    public GameObject tekmeel1;
    public GameObject tekmeel2;

    private bool jumpOnCD;
    public bool leftOnGround;
    public bool rightOnGround;


    public void OnEnable()
    {
        GetComponent<Rigidbody2D>().centerOfMass = new Vector2(0.3f, -1f);
    }

    /// <summary>
    /// Presses and releases 0.05 s apart so the motors hold the release speeds right after spawn.
    /// The hold can also trigger a jump if a foot is already grounded.
    /// </summary>
    IEnumerator startfixer()
    {
        KickHold();
        yield return new WaitForSeconds(0.05f);
        KickRelease();
    }

    void Start()
    {
        // The torque limits must be set before startfixer runs, because the coroutine's first
        // KickHold executes inside this Start call and copies the motors as they are.
        motor2d.maxMotorTorque = 400f;
        motor2del1.maxMotorTorque = maxMotorTorque1;
        motor2del2.maxMotorTorque = maxMotorTorque2;
        StartCoroutine(startfixer());
    }
    void FixedUpdate()
    {
        balance_to_balance();
    }

    /// <summary>
    /// Returns the root body and its LeftLeg, LeftArm, RightArm and Head children to zero rotation
    /// and zero linear and angular velocity. transform.Find returns null for a missing child, so
    /// the .gameObject access then throws.
    /// </summary>
    public void resetPlayerPhysicsValues()
    {
        GameObject lfLeg = transform.Find("LeftLeg").gameObject;
        GameObject leftA = transform.Find("LeftArm").gameObject;
        GameObject rightB = transform.Find("RightArm").gameObject;
        GameObject head = transform.Find("Head").gameObject;

        lfLeg.transform.localEulerAngles = Vector3.zero;
        lfLeg.GetComponent<Rigidbody2D>().velocity = Vector3.zero;
        lfLeg.GetComponent<Rigidbody2D>().angularVelocity = 0f;

        leftA.transform.localEulerAngles = Vector3.zero;
        leftA.GetComponent<Rigidbody2D>().velocity = Vector3.zero;
        leftA.GetComponent<Rigidbody2D>().angularVelocity = 0f;

        rightB.transform.localEulerAngles = Vector3.zero;
        rightB.GetComponent<Rigidbody2D>().velocity = Vector3.zero;
        rightB.GetComponent<Rigidbody2D>().angularVelocity = 0f;

        head.transform.localEulerAngles = Vector3.zero;
        head.GetComponent<Rigidbody2D>().velocity = Vector3.zero;
        head.GetComponent<Rigidbody2D>().angularVelocity = 0f;

        GetComponent<Rigidbody2D>().velocity = Vector3.zero;
        GetComponent<Rigidbody2D>().angularVelocity = 0f;
        this.transform.eulerAngles = Vector3.zero;
    }

    /// <summary>
    /// Every object with this component reacts to Space, so one key press kicks all such players
    /// together.
    /// </summary>
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            KickHold();
        }

        if (Input.GetKeyUp(KeyCode.Space))
        {
            KickRelease();
        }
    }

    /// <summary>
    /// eulerAngles.z lies in [0, 360), so a tilt to one side reads between 0 and 100 and a tilt to
    /// the other between 260 and 360. Angles between 100 and 260 get no torque. At z = 30 the
    /// torque is -50 * 3 = -150, and at z = 330 it is 50 * 3 = +150, so both cases push back toward
    /// zero. This correction only runs while a foot is grounded.
    /// </summary>
    void balance_to_balance()
    {
        if (leftOnGround == true || rightOnGround == true)
        {
            if (transform.rotation.eulerAngles.z > 0f)
            {
                if (transform.rotation.eulerAngles.z < 100f)
                {
                    GetComponent<Rigidbody2D>().AddTorque(balance_factor * (transform.rotation.eulerAngles.z / 10f));
                }
            }

            if (transform.rotation.eulerAngles.z > 260f)
            {
                if (transform.rotation.eulerAngles.z < 360f)
                {
                    GetComponent<Rigidbody2D>().AddTorque(-balance_factor * ((360f - transform.rotation.eulerAngles.z) / 10f));
                }
            }
        }

        // This clamp runs even in the air and caps spin at 7 degrees per second in either
        // direction.
        if (GetComponent<Rigidbody2D>().angularVelocity > 7f)
        {
            GetComponent<Rigidbody2D>().angularVelocity = 7f;
        }

        if (GetComponent<Rigidbody2D>().angularVelocity < -7f)
        {
            GetComponent<Rigidbody2D>().angularVelocity = -7f;
        }
    }

    public void KickHold()
    {
		// The jump is gated by a grounded foot and by a 0.1 s cooldown that PlayerControllerCD
		// clears. The force follows the body's up axis, with its horizontal part scaled by 1.2 and
		// its vertical part made positive, so a tilted player still jumps upward. For example, up
		// = (0.5, -0.87) gives (0.6, 0.87) times ziplama_factor.
		if (!jumpOnCD)
        {
			if(leftOnGround || rightOnGround){
				GetComponent<Rigidbody2D>().AddForce( new Vector2(transform.up.x*1.2f,Mathf.Abs(transform.up.y)) * ziplama_factor);
				jumpOnCD = true;
				GameObject.Find("effectSource").gameObject.GetComponent<effectController>().PlayJump();
				StartCoroutine(PlayerControllerCD());
			}
		}
			

        // Direction is chosen by object name. An object with any other name keeps the speeds from
        // the previous call.
        if(gameObject.name == "RedPlayer1" || gameObject.name == "RedPlayer2")
        {
            motor2d.motorSpeed = -guc_factor;
            motor2del1.motorSpeed = guc_factor* 1.4f;
            motor2del2.motorSpeed = guc_factor* 1.4f;
        }
        if (gameObject.name == "BluePlayer1" || gameObject.name == "BluePlayer2")
        {
            motor2d.motorSpeed = guc_factor;
            motor2del1.motorSpeed = -guc_factor*1.4f;
            motor2del2.motorSpeed = -guc_factor*1.4f;
        }
        

        // Each hinge on this body is matched by the name of its connected body. After a LeftArm
        // hinge is set, continue skips the RightArm test. A hinge without a connected body would
        // throw here.
        hingeJoints = this.GetComponents<HingeJoint2D>();
        foreach (HingeJoint2D hinge in hingeJoints)
        {
            if (hinge.connectedBody.name == "LeftArm")
            {
                if (gameObject.name == "RedPlayer1" || gameObject.name == "BluePlayer1" || gameObject.name == "RedPlayer2" || gameObject.name == "BluePlayer2")
                {
                    hinge.motor = motor2del1;
                    continue;
                }
            }

            if (hinge.connectedBody.name == "RightArm")
            {
                if (gameObject.name == "RedPlayer1" || gameObject.name == "BluePlayer1" || gameObject.name == "RedPlayer2" || gameObject.name == "BluePlayer2")
                {
                    hinge.motor = motor2del2;
                }
            }
        }


        // The leg motor is applied to the HingeJoint2D on tekmebacak, not to a hinge on this body.
        tekmebacak.GetComponent<HingeJoint2D>().motor = motor2d;
    }
    public void KickRelease()
    {
        // Release reverses every sign used by KickHold and never jumps.
        if (gameObject.name == "RedPlayer1" || gameObject.name == "RedPlayer2")
        {
            motor2d.motorSpeed = guc_factor;
            motor2del1.motorSpeed = -guc_factor * 1.4f;
            motor2del2.motorSpeed = -guc_factor * 1.4f;
        }
        if (gameObject.name == "BluePlayer1" || gameObject.name == "BluePlayer2")
        {
            motor2d.motorSpeed = -guc_factor;
            motor2del1.motorSpeed = guc_factor * 1.4f;
            motor2del2.motorSpeed = guc_factor * 1.4f;
        }
        


        hingeJoints = this.GetComponents<HingeJoint2D>();
        foreach (HingeJoint2D hinge in hingeJoints)
        {
            if (hinge.connectedBody.name == "LeftArm")
            {
                if (gameObject.name == "RedPlayer1" || gameObject.name == "BluePlayer1" || gameObject.name == "RedPlayer2" || gameObject.name == "BluePlayer2")
                {
                    hinge.motor = motor2del1;
                    continue;
                }
            }

            if (hinge.connectedBody.name == "RightArm")
            {
                if (gameObject.name == "RedPlayer1" || gameObject.name == "BluePlayer1" || gameObject.name == "RedPlayer2" || gameObject.name == "BluePlayer2")
                {
                    hinge.motor = motor2del2;
                }
            }
        }

        tekmebacak.GetComponent<HingeJoint2D>().motor = motor2d;
    }
    IEnumerator PlayerControllerCD()
    {
		yield return new WaitForSeconds(0.1f);
		jumpOnCD = false;
    }
}
