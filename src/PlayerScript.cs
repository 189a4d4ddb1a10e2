/*
 * Controls a puncher figure. Pressing Right Arrow swings both arms out with their hinge motors
 * and, if a foot is grounded, adds an upward push; releasing the key pulls the arms back. Each
 * frame a tilt-dependent torque turns the body back upright unless PunchArrived has paused it for
 * one to three seconds. Ground contact arrives through the LeftOnGraund and RightOnGraound
 * properties, which Update combines into onGraound.
 */
using UnityEngine;
using System.Collections;

public class PlayerScript : MonoBehaviour {

	private GameObject rightUpperArm;
	private GameObject rightDownArm;
	private GameObject leftUpperArm;
	private GameObject leftDownArm;
	private GameObject mouth;
	public bool rigthPunch;
	public bool leftPunch;
	/// <summary>
	/// Multiplies every motor speed, so a value of -1 mirrors the arm movements.
	/// </summary>
	public int sign = 1;
	private bool lor;

	private bool punching;
	public Sprite[] mouths;
	JointMotor2D normalMotor = new JointMotor2D();

	private bool leftOnGraund;
	private bool rightOnGraound;
	private bool onGraound;
	private bool sleepOnGraund;

	void Start()
	{
		this.GetComponent<Rigidbody2D>().centerOfMass = new Vector2(0, -3);
		normalMotor.maxMotorTorque = 100;
		rightUpperArm = this.transform.FindChild("RightArm").gameObject;
		rightDownArm = this.transform.FindChild("RightArm/Leg1").gameObject;
		leftUpperArm = this.transform.FindChild("LeftArm").gameObject;
		leftDownArm = this.transform.FindChild("LeftArm/Leg1").gameObject;
		mouth = this.transform.FindChild("Head/Mouth").gameObject;

		rightDownArm.GetComponent<HingeJoint2D>().useMotor = true;
		rightUpperArm.GetComponent<HingeJoint2D>().useMotor = true;

		// normalMotor is a struct, so each assignment copies its current speed into the joint.
		// This lets one field set four different speeds in turn.
		normalMotor.motorSpeed = -100 * sign;
		rightDownArm.GetComponent<HingeJoint2D>().motor = normalMotor;
		normalMotor.motorSpeed = 100 * sign;
		rightUpperArm.GetComponent<HingeJoint2D>().motor = normalMotor;
		normalMotor.motorSpeed = -100 * sign;
		leftDownArm.GetComponent<HingeJoint2D>().motor = normalMotor;
		normalMotor.motorSpeed = 100 * sign;
		leftUpperArm.GetComponent<HingeJoint2D>().motor = normalMotor;
	}

	void Update () {
		if(!sleepOnGraund){
			HaciYatmaz ();
		}

		if(Input.GetKeyDown(KeyCode.RightArrow))
						{
							lor = !lor;
							// Random.Range with ints excludes the upper bound, so any index of
							// mouths can be picked; an empty array would throw.
							mouth.GetComponent<SpriteRenderer>().sprite = mouths[Random.Range(0,mouths.Length)];
			PunchIt();
			punching = true;
			if(onGraound){
				
				// onGraound is refreshed at the end of Update, so this check uses the ground state
				// from the previous frame.
				GetComponent<Rigidbody2D>().AddForce( new Vector2(transform.up.x,Mathf.Abs(transform.up.y)) * 3000);
				
			}
						}

		if(Input.GetKeyUp(KeyCode.RightArrow))
						{
			PullIt();
			punching = false;
							// This line needs at least two sprites in mouths.
							mouth.GetComponent<SpriteRenderer>().sprite = mouths[1];
						}

		if(leftOnGraund || rightOnGraound){
			onGraound = true;
		}
		else{
			onGraound = false;
		}
	}

	public bool LeftOnGraund {
		get {
			return leftOnGraund;
		}
		set {
			leftOnGraund = value;
		}
	}

	public bool RightOnGraound {
		get {
			return rightOnGraound;
		}
		set {
			rightOnGraound = value;
		}
	}
	/// <summary>
	/// Each call starts another SleepCD. The first one to finish re-enables balancing, even if
	/// later hits are still waiting.
	/// </summary>
	public void PunchArrived(){
		sleepOnGraund = true;
		StartCoroutine("SleepCD");
	}
	void PunchIt()
	{
		LeftHit ();
		RightHit ();
	}
	void PullIt()
	{
		RightPull ();
		LeftPull ();

	}
	/// <summary>
	/// Hit drives the lower joint at 900 and the upper joint at -1000, both times sign. The Pull
	/// methods use -1000 and 1000 instead.
	/// </summary>
	void RightHit()
	{
		normalMotor.motorSpeed = 900*sign;
		rightDownArm.GetComponent<HingeJoint2D>().motor = normalMotor;
		normalMotor.motorSpeed = -1000*sign;
		rightUpperArm.GetComponent<HingeJoint2D>().motor = normalMotor;
	}
	void RightPull()
	{
		normalMotor.motorSpeed = -1000*sign;
		rightDownArm.GetComponent<HingeJoint2D>().motor = normalMotor;
		normalMotor.motorSpeed = 1000*sign;
		rightUpperArm.GetComponent<HingeJoint2D>().motor = normalMotor;
	}
	void LeftHit()
	{
		normalMotor.motorSpeed = 900*sign;
		leftDownArm.GetComponent<HingeJoint2D>().motor = normalMotor;
		normalMotor.motorSpeed = -1000*sign;
		leftUpperArm.GetComponent<HingeJoint2D>().motor = normalMotor;
	}
	void LeftPull()
	{
		normalMotor.motorSpeed = -1000*sign;
		leftDownArm.GetComponent<HingeJoint2D>().motor = normalMotor;
		normalMotor.motorSpeed = 1000*sign;
		leftUpperArm.GetComponent<HingeJoint2D>().motor = normalMotor;
	}
	/// <summary>
	/// Uses the same scheme as PlayerController.balance_to_balance, with a factor of 70 and a spin
	/// limit of 20 degrees per second. At z = 50 the torque is -70 * 5 = -350.
	/// </summary>
	void HaciYatmaz()
	{
		Debug.Log (onGraound);
		if (onGraound == true) {
				if (transform.rotation.eulerAngles.z > 0) {
						if (transform.rotation.eulerAngles.z < 100) {
								GetComponent<Rigidbody2D>().AddTorque (-70 * (transform.rotation.eulerAngles.z / 10));
						}
				}

				if (transform.rotation.eulerAngles.z > 260) {
						if (transform.rotation.eulerAngles.z < 360) {
								GetComponent<Rigidbody2D>().AddTorque (70 * ((360 - transform.rotation.eulerAngles.z) / 10));
						}
				}
		}

		if (GetComponent<Rigidbody2D>().angularVelocity > 20) {
						GetComponent<Rigidbody2D>().angularVelocity = 20;
		}

		if (GetComponent<Rigidbody2D>().angularVelocity < -20) {
						GetComponent<Rigidbody2D>().angularVelocity = -20;
		}
	}
	IEnumerator SleepCD(){
		yield return new WaitForSeconds(Random.Range(1f,3f));
		sleepOnGraund = false;
	}
}
