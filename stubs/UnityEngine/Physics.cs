// Stand-in for Unity's physics: colliders, a Rigidbody that moves by its velocity, and raycasts
// that hit whatever the host put under the mouse, if it is active in the hierarchy.
using System;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
	}
	public class BoxCollider : Collider { }
	public class MeshCollider : Collider { }
	public class Collider2D : Behaviour { }

	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
		FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64,
		FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
	}

	public enum ForceMode { Force = 0, Acceleration = 5, Impulse = 1, VelocityChange = 2 }

	public class Rigidbody : Component, IStepped
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public RigidbodyConstraints constraints;
		public bool isKinematic;
		public float mass = 1;
		public float maxAngularVelocity = 7;

		const float Step = 0.02f;

		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			if (isKinematic) return;
			switch (mode)
			{
				case ForceMode.Impulse: velocity += force / mass; break;
				case ForceMode.VelocityChange: velocity += force; break;
				case ForceMode.Acceleration: velocity += force * Step; break;
				default: velocity += force / mass * Step; break;
			}
		}

		public void AddRelativeTorque(float x, float y, float z)
		{
			if (isKinematic) return;
			angularVelocity += transform.rotation * new Vector3(x, y, z) / mass * Step;
			if (angularVelocity.magnitude > maxAngularVelocity) angularVelocity = angularVelocity.normalized * maxAngularVelocity;
		}

		/// <summary>
		/// Moves by velocity alone, with no gravity or drag, unlike Unity's Rigidbody, which by
		/// default falls under gravity.
		/// </summary>
		void IStepped.Step(float dt)
		{
			if (isKinematic) return;
			Vector3 move = velocity * dt;
			if ((constraints & RigidbodyConstraints.FreezePositionX) != 0) move.x = 0;
			if ((constraints & RigidbodyConstraints.FreezePositionY) != 0) move.y = 0;
			if ((constraints & RigidbodyConstraints.FreezePositionZ) != 0) move.z = 0;
			transform.position += move;
			// Any one rotation freeze stops all turning here, while Unity freezes each axis
			// separately.
			if ((constraints & RigidbodyConstraints.FreezeRotation) == 0 && angularVelocity.sqrMagnitude > 0)
				transform.rotation = Quaternion.AngleAxis(angularVelocity.magnitude * dt * Mathf.Rad2Deg, angularVelocity) * transform.rotation;
		}
	}

	public struct ContactPoint
	{
		public Vector3 point { get; internal set; }
		public Vector3 normal { get; internal set; }
	}

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Collider collider => gameObject.GetComponent<Collider>();
		public ContactPoint[] contacts { get; internal set; }
		public Vector3 relativeVelocity { get; internal set; }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Transform transform => collider?.transform;
		public Vector3 point { get; internal set; }
	}

	public struct RaycastHit2D
	{
		public Collider2D collider { get; internal set; }
		public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
	}

	public static class Physics
	{
		/// <summary>What the host put under the mouse, if it is active in the hierarchy: a ray misses a hidden object.</summary>
		internal static GameObject UnderMouse() => Input.UnderMouse && Input.UnderMouse.activeInHierarchy ? Input.UnderMouse : null;

		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			GameObject go = UnderMouse();
			hit = go ? new RaycastHit { collider = Hosting.Host.ColliderOf(go), point = go.transform.position } : default;
			return go;
		}
	}

	public static class Physics2D
	{
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			GameObject go = Physics.UnderMouse();
			if (!go) return default;
			// Adds a Collider2D to the hit object when it has none, which Unity's
			// Physics2D.Raycast never does.
			return new RaycastHit2D { collider = go.GetComponent<Collider2D>() ?? go.AddComponent<Collider2D>() };
		}
	}
}
