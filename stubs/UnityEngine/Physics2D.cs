// Stand-in for the Unity engine's 2D physics parts. Physics is not simulated: bodies hold their
// velocities, forces change them at once (force x 0.02 / mass), and the host delivers contacts.
namespace UnityEngine {

	public class Rigidbody2D : Component {
		public Vector2 velocity { get; set; }
		public float angularVelocity { get; set; }
		public bool isKinematic { get; set; }
		public Vector2 centerOfMass { get; set; }
		public float mass { get; set; } = 1f;

		public void AddForce(Vector2 force) => velocity += force * (Engine.FrameTime / mass);
		public void AddTorque(float torque) => angularVelocity += torque * Engine.FrameTime / mass;
	}

	public struct JointMotor2D {
		public float motorSpeed { get; set; }
		public float maxMotorTorque { get; set; }
		public override string ToString() => $"speed {Format.F(motorSpeed)}, torque {Format.F(maxMotorTorque)}";
	}

	public class HingeJoint2D : Behaviour {
		public JointMotor2D motor { get; set; }
		public bool useMotor { get; set; }
		public Rigidbody2D connectedBody { get; set; }
	}

	public class Collider2D : Behaviour {
		public bool isTrigger { get; set; }
	}

	public class PolygonCollider2D : Collider2D {
	}

	public class Collision2D {
		public GameObject gameObject { get; }
		public Collider2D collider { get; }
		public Rigidbody2D rigidbody { get; }

		internal Collision2D(GameObject other) {
			gameObject = other;
			collider = other.GetComponent<Collider2D>();
			rigidbody = other.GetComponentInParent<Rigidbody2D>();
		}
	}
}
