// A stand-in for the Unity engine, written from its callers in src/: bodies, colliders and rays.
// It simulates no physics: the host sets what physics would (positions, velocities, wheel rpm, trigger contacts).
using System.Linq;

namespace UnityEngine
{
	public enum ForceMode { Impulse }

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public float mass = 1;
		public float drag;
		public Vector3 centerOfMass;
		public Vector3 velocity;
		public Vector3 angularVelocity;

		// An impulse changes the angular velocity at once, by the torque over the mass.
		public void AddRelativeTorque(Vector3 torque, ForceMode mode)
		{
			angularVelocity = angularVelocity + torque / mass;
		}
	}

	public class Collider : Component
	{
		public bool isTrigger;
		public Rigidbody attachedRigidbody;
	}

	public class WheelCollider : Collider
	{
		public float radius = 0.5f;
		public float rpm;
		public float motorTorque;
		public float brakeTorque;
		public float suspensionDistance = 0.3f;
	}

	public struct RaycastHit
	{
		public float distance;
		public Collider collider;
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

		// A downward ray hits the nearest collider below the origin within the distance, each collider
		// taken as a flat surface at its transform's height; wheel colliders and triggers don't count.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit { distance = float.MaxValue };
			foreach (GameObject g in Host.objects.Where(g => g.activeInHierarchy))
				foreach (Collider c in g.components.OfType<Collider>())
				{
					float below = origin.y - c.transform.position.y;
					if (c is WheelCollider || c.isTrigger || below < 0 || below > distance || below >= hit.distance)
						continue;
					hit = new RaycastHit { distance = below, collider = c };
				}
			return hit.collider != null;
		}
	}
}
