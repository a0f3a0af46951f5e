// Stand-in for UnityEngine's physics and camera, plain: no physics engine is rebuilt. Bodies
// that aren't kinematic move by their velocity each frame, without gravity; colliders are boxes
// along the axes. A moving body that starts to overlap a trigger sends OnTriggerEnter to both
// objects; one that starts to overlap another collider sends OnCollisionEnter to both, then
// OnCollisionStay each frame while they overlap and OnCollisionExit when they part, and hands its
// velocity to a body it strikes that isn't kinematic. Raycast finds the nearest box on a ray.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum CollisionDetectionMode
	{
		Discrete,
		Continuous,
		ContinuousDynamic
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1f;
		public bool isKinematic;
		public float maxAngularVelocity = 7f;
		/// <summary>
		/// Only stored: nothing shown here reads it, and stepping always splits motion by distance
		/// whatever the mode. In Unity, the continuous modes change how fast bodies find their
		/// contacts.
		/// </summary>
		public CollisionDetectionMode collisionDetectionMode;

		/// <summary>A force over one fixed step: the velocity grows by force / mass * fixedDeltaTime.</summary>
		public void AddForce(Vector3 force)
		{
			if (!isKinematic)
				velocity = velocity + force * (Time.fixedDeltaTime / mass);
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;

		/// <summary>
		/// Any collider but a box has no bounds here, so it never overlaps anything and no ray hits
		/// it. In Unity, the other collider shapes take part in contacts and raycasts.
		/// </summary>
		internal virtual bool Bounds(out Vector3 min, out Vector3 max)
		{
			min = max = transform.position;
			return false;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;

		internal override bool Bounds(out Vector3 min, out Vector3 max)
		{
			Vector3 c = transform.TransformPoint(center);
			Vector3 s = Vector3.Scale(size, transform.lossyScale);
			Vector3 half = new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)) * 0.5f;
			min = c - half;
			max = c + half;
			return true;
		}
	}

	public struct ContactPoint
	{
		public Vector3 point;
	}

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
		public Vector3 relativeVelocity { get; internal set; }
		public ContactPoint[] contacts { get; internal set; }
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		internal Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit
	{
		internal Collider collider;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	/// <summary>A perspective camera; rays start at its position and go through the screen point.</summary>
	public class Camera : Behaviour
	{
		/// <summary>
		/// Fixed at 60 degrees here, whereas Unity's fieldOfView is a settable property whose
		/// default is 60.
		/// </summary>
		const float fieldOfView = 60f;

		public static Camera main
		{
			get
			{
				foreach (Object o in FindObjectsOfType(typeof(Camera)))
				{
					Camera camera = (Camera)o;
					if (camera.enabled && camera.CompareTag("MainCamera"))
						return camera;
				}
				return null;
			}
		}

		public Ray ScreenPointToRay(Vector3 pos)
		{
			float tan = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			float aspect = (float)Screen.width / Screen.height;
			float x = (2f * pos.x / Screen.width - 1f) * tan * aspect;
			float y = (2f * pos.y / Screen.height - 1f) * tan;
			return new Ray(transform.position, transform.rotation * new Vector3(x, y, 1f));
		}
	}

	public static class Physics
	{
		/// <summary>Longest move a body makes between two overlap checks.</summary>
		const float MaxStep = 0.1f;

		sealed class Contact
		{
			public Collider a;
			public Collider b;
			public bool trigger;
		}

		static readonly List<Contact> s_contacts = new List<Contact>();

		internal static void Reset() { s_contacts.Clear(); }

		static bool Usable(Collider c)
		{
			return c && c.enabled && c.gameObject.activeInHierarchy;
		}

		static List<Collider> SceneColliders()
		{
			List<Collider> all = new List<Collider>();
			foreach (GameObject go in Engine.SceneObjects())
			{
				if (!go.activeInHierarchy)
					continue;
				foreach (Component c in go.m_components)
				{
					Collider collider = c as Collider;
					if (collider && collider.enabled)
						all.Add(collider);
				}
			}
			return all;
		}

		static bool Moving(Rigidbody body)
		{
			return body && !body.isKinematic && body.gameObject.activeInHierarchy && body.velocity.magnitude > 0f;
		}

		static bool Overlap(Collider a, Collider b)
		{
			Vector3 amin, amax, bmin, bmax;
			if (!a.Bounds(out amin, out amax) || !b.Bounds(out bmin, out bmax))
				return false;
			return amin.x < bmax.x && bmin.x < amax.x && amin.y < bmax.y && bmin.y < amax.y && amin.z < bmax.z && bmin.z < amax.z;
		}

		static Contact Find(Collider a, Collider b)
		{
			foreach (Contact c in s_contacts)
			{
				if ((c.a == a && c.b == b) || (c.a == b && c.b == a))
					return c;
			}
			return null;
		}

		internal static void Step(float deltaTime)
		{
			List<Rigidbody> bodies = new List<Rigidbody>();
			float fastest = 0f;
			foreach (Collider c in SceneColliders())
			{
				Rigidbody body = c.GetComponent<Rigidbody>();
				if (Moving(body) && !bodies.Contains(body))
				{
					bodies.Add(body);
					fastest = Math.Max(fastest, body.velocity.magnitude);
				}
			}
			int steps = Math.Max(1, Math.Min(200, (int)Math.Ceiling(fastest * deltaTime / MaxStep)));
			for (int i = 0; i < steps; i++)
			{
				foreach (Rigidbody body in bodies)
				{
					if (Moving(body))
						body.transform.position = body.transform.position + body.velocity * (deltaTime / steps);
				}
				CheckContacts(bodies);
			}
			foreach (Contact c in s_contacts.ToArray())
			{
				if (!c.trigger && Usable(c.a) && Usable(c.b))
				{
					SendCollision(c.a, c.b, "OnCollisionStay");
					SendCollision(c.b, c.a, "OnCollisionStay");
				}
			}
		}

		static void CheckContacts(List<Rigidbody> bodies)
		{
			List<Collider> colliders = SceneColliders();
			foreach (Contact c in s_contacts.ToArray())
			{
				if (!Usable(c.a) || !Usable(c.b) || !Overlap(c.a, c.b))
				{
					s_contacts.Remove(c);
					if (!c.trigger && c.a && c.b)
					{
						SendCollision(c.a, c.b, "OnCollisionExit");
						SendCollision(c.b, c.a, "OnCollisionExit");
					}
				}
			}
			foreach (Rigidbody body in bodies)
			{
				foreach (Component own in body.gameObject.m_components.ToArray())
				{
					Collider mine = own as Collider;
					if (!Usable(mine))
						continue;
					foreach (Collider other in colliders)
					{
						if (other.gameObject == body.gameObject || !Usable(other) || !Usable(mine))
							continue;
						if (Find(mine, other) != null || !Overlap(mine, other))
							continue;
						Contact contact = new Contact { a = mine, b = other, trigger = mine.isTrigger || other.isTrigger };
						s_contacts.Add(contact);
						// Triggers only ever get OnTriggerEnter, and a trigger contact that ends
						// is dropped with no message. Unity also sends OnTriggerStay while they
						// overlap and OnTriggerExit when they part.
						if (contact.trigger)
						{
							Engine.SendToObject(other.gameObject, "OnTriggerEnter", mine);
							Engine.SendToObject(mine.gameObject, "OnTriggerEnter", other);
							continue;
						}
						Rigidbody struck = other.GetComponent<Rigidbody>();
						if (struck && !struck.isKinematic)
							struck.velocity = body.velocity;
						SendCollision(mine, other, "OnCollisionEnter");
						SendCollision(other, mine, "OnCollisionEnter");
					}
				}
			}
		}

		/// <summary>Tells the object of "to" that it touches "from".</summary>
		static void SendCollision(Collider to, Collider from, string message)
		{
			Vector3 amin, amax, bmin, bmax;
			to.Bounds(out amin, out amax);
			from.Bounds(out bmin, out bmax);
			Vector3 point = new Vector3(
				(Math.Max(amin.x, bmin.x) + Math.Min(amax.x, bmax.x)) * 0.5f,
				(Math.Max(amin.y, bmin.y) + Math.Min(amax.y, bmax.y)) * 0.5f,
				(Math.Max(amin.z, bmin.z) + Math.Min(amax.z, bmax.z)) * 0.5f);
			Rigidbody a = from.GetComponent<Rigidbody>();
			Rigidbody b = to.GetComponent<Rigidbody>();
			Vector3 relative = (a ? a.velocity : Vector3.zero) - (b ? b.velocity : Vector3.zero);
			Collision collision = new Collision
			{
				gameObject = from.gameObject,
				relativeVelocity = relative,
				contacts = new ContactPoint[] { new ContactPoint { point = point } }
			};
			Engine.SendToObject(to.gameObject, message, collision);
		}

		/// <summary>The nearest box that the ray enters within the distance; not one it starts inside.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (Collider c in SceneColliders())
			{
				Vector3 min, max;
				if (!c.Bounds(out min, out max))
					continue;
				float enter;
				if (!Enters(ray, min, max, out enter) || enter > maxDistance || enter >= nearest)
					continue;
				nearest = enter;
				hitInfo.collider = c;
			}
			return hitInfo.collider != null;
		}

		static bool Enters(Ray ray, Vector3 min, Vector3 max, out float enter)
		{
			float near = float.MinValue;
			float far = float.MaxValue;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z };
			float[] d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { min.x, min.y, min.z };
			float[] hi = { max.x, max.y, max.z };
			enter = 0;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-8f)
				{
					if (o[i] < lo[i] || o[i] > hi[i])
						return false;
					continue;
				}
				float t1 = (lo[i] - o[i]) / d[i];
				float t2 = (hi[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			if (near > far || near <= 0f)
				return false;
			enter = near;
			return true;
		}
	}
}
