// Stand-in for the Unity engine: rigidbodies, box-shaped colliders, joints, contacts and raycasts.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode
	{
		Force = 0,
		Impulse = 1,
		VelocityChange = 2,
		Acceleration = 5
	}

	public class Rigidbody : Component
	{
		// Applied at the next physics step, as Unity does.
		internal Vector3 accel;
		internal Vector3 kick;
		internal Vector3 angularAccel;
		internal Vector3 angularKick;

		public Vector3 velocity { get; set; }
		public Vector3 angularVelocity { get; set; }
		public float mass { get; set; } = 1f;
		public float drag { get; set; }
		public float angularDrag { get; set; } = 0.05f;
		public bool useGravity { get; set; } = true;
		public bool isKinematic { get; set; }

		public void AddForce(Vector3 force)
		{
			AddForce(force, ForceMode.Force);
		}

		public void AddForce(Vector3 force, ForceMode mode)
		{
			Add(ref accel, ref kick, force, mode);
		}

		public void AddTorque(Vector3 torque)
		{
			AddTorque(torque, ForceMode.Force);
		}

		// The inertia is taken as the mass.
		public void AddTorque(Vector3 torque, ForceMode mode)
		{
			Add(ref angularAccel, ref angularKick, torque, mode);
		}

		void Add(ref Vector3 acc, ref Vector3 dv, Vector3 f, ForceMode mode)
		{
			float m = mass > 0f ? mass : 1f;
			switch (mode)
			{
			case ForceMode.Force: acc = acc + f / m; break;
			case ForceMode.Acceleration: acc = acc + f; break;
			case ForceMode.Impulse: dv = dv + f / m; break;
			default: dv = dv + f; break;
			}
		}

		internal void Integrate(float dt)
		{
			if (!isKinematic)
			{
				Vector3 g = useGravity ? Physics.gravity : Vector3.zero;
				velocity = (velocity + kick + (g + accel) * dt) * (1f / (1f + drag * dt));
				Vector3 w = (angularVelocity + angularKick + angularAccel * dt) * (1f / (1f + angularDrag * dt));
				// Unity's default maxAngularVelocity.
				if (w.magnitude > 7f) w = w.normalized * 7f;
				angularVelocity = w;
				transform.position = transform.position + velocity * dt;
				float turn = w.magnitude * dt * Mathf.Rad2Deg;
				if (turn > 0f) transform.rotation = Quaternion.AngleAxis(turn, w) * transform.rotation;
			}
			accel = kick = angularAccel = angularKick = Vector3.zero;
		}
	}

	public class PhysicMaterial : Object
	{
	}

	// Every collider is a world-space axis-aligned box.
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
		/// <summary>
		/// Only stored: the contact step below never reads it, whereas Unity uses the material for
		/// friction and bounciness.
		/// </summary>
		public PhysicMaterial material { get; set; }

		// The rigidbody on this object or the nearest parent.
		public Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; (object)t != null; t = t.parent)
				{
					Rigidbody rb = t.gameObject.GetComponent<Rigidbody>();
					if ((object)rb != null) return rb;
				}
				return null;
			}
		}

		internal virtual void GetBox(out Vector3 center, out Vector3 extents)
		{
			center = transform.position;
			Vector3 s = transform.lossyScale;
			extents = new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)) * 0.5f;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;

		internal override void GetBox(out Vector3 c, out Vector3 extents)
		{
			c = transform.TransformPoint(center);
			// The object's rotation moves only the box's center, not its faces, so a rotated box
			// collider stays axis-aligned here, unlike Unity's, which turns with its object.
			Vector3 s = Vector3.Scale(size, transform.lossyScale);
			extents = new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)) * 0.5f;
		}
	}

	public class SphereCollider : Collider
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;

		internal override void GetBox(out Vector3 c, out Vector3 extents)
		{
			c = transform.TransformPoint(center);
			Vector3 s = transform.lossyScale;
			// The sphere becomes the cube around it, so rays and overlaps near the cube's corners
			// count as hits where Unity's round sphere would miss.
			float r = radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
			extents = new Vector3(r, r, r);
		}
	}

	// Upright (along y).
	public class CapsuleCollider : Collider
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;
		public float height { get; set; } = 2f;

		internal override void GetBox(out Vector3 c, out Vector3 extents)
		{
			c = transform.TransformPoint(center);
			Vector3 s = transform.lossyScale;
			float r = radius * Math.Max(Math.Abs(s.x), Math.Abs(s.z));
			// The capsule becomes the box around it, rounded ends included, so its corners count
			// as touching, unlike Unity's rounded shape.
			extents = new Vector3(r, Math.Max(height * 0.5f * Math.Abs(s.y), r), r);
		}
	}

	// The unit cube of its object, scaled by lossyScale (the base class's box).
	public class MeshCollider : Collider
	{
	}

	public class Joint : Component
	{
		public Rigidbody connectedBody { get; set; }
	}

	// Keeps the offset the two bodies had at the first step after joining.
	public class FixedJoint : Joint
	{
		bool _linked;
		Rigidbody _linkedTo;
		Vector3 _offset;
		Quaternion _turn;

		internal override void OnCloned()
		{
			_linked = false;
		}

		// Before the bodies move: notes the offset when newly joined.
		internal void Link()
		{
			Rigidbody self = GetComponent<Rigidbody>();
			Rigidbody other = connectedBody;
			if (!self) return;
			if (!_linked || (object)_linkedTo != (object)other)
			{
				_linked = true;
				_linkedTo = other;
				if ((object)other == null)
				{
					// Joined to the world.
					_offset = self.transform.position;
					_turn = self.transform.rotation;
				}
				else
				{
					Quaternion inv = Quaternion.Inverse(other.transform.rotation);
					_offset = inv * (self.transform.position - other.transform.position);
					_turn = inv * self.transform.rotation;
				}
			}
		}

		// After the bodies moved: puts the free one back at its offset.
		internal void Hold()
		{
			Rigidbody self = GetComponent<Rigidbody>();
			Rigidbody other = connectedBody;
			if (!self || !_linked) return;
			if ((object)other == null)
			{
				if (self.isKinematic) return;
				self.transform.position = _offset;
				self.transform.rotation = _turn;
				self.velocity = Vector3.zero;
				self.angularVelocity = Vector3.zero;
				return;
			}
			if (!other || !other.gameObject.activeInHierarchy) return;
			if (!self.isKinematic)
			{
				self.transform.rotation = other.transform.rotation * _turn;
				self.transform.position = other.transform.position + other.transform.rotation * _offset;
				self.velocity = other.velocity;
				self.angularVelocity = other.angularVelocity;
			}
			else if (!other.isKinematic)
			{
				other.transform.rotation = self.transform.rotation * Quaternion.Inverse(_turn);
				other.transform.position = self.transform.position - other.transform.rotation * _offset;
				other.velocity = Vector3.zero;
				other.angularVelocity = Vector3.zero;
			}
		}
	}

	public struct ContactPoint
	{
		public Vector3 point { get; internal set; }
		public Vector3 normal { get; internal set; }
	}

	public class Collision
	{
		public Collider collider { get; internal set; }
		public Rigidbody rigidbody { get; internal set; }
		public ContactPoint[] contacts { get; internal set; }
		public Vector3 relativeVelocity { get; internal set; }
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Vector3 point { get; internal set; }
		public Vector3 normal { get; internal set; }
		public float distance { get; internal set; }
		public Rigidbody rigidbody { get { return (object)collider == null ? null : collider.attachedRigidbody; } }

		// The rigidbody's transform when there is one, as in Unity.
		public Transform transform
		{
			get
			{
				if ((object)collider == null) return null;
				Rigidbody rb = collider.attachedRigidbody;
				return (object)rb != null ? rb.transform : collider.transform;
			}
		}
	}

	public struct Ray
	{
		Vector3 _origin;
		Vector3 _direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			_origin = origin;
			_direction = direction.normalized;
		}

		public Vector3 origin { get { return _origin; } }
		public Vector3 direction { get { return _direction; } }

		public Vector3 GetPoint(float distance)
		{
			return _origin + _direction * distance;
		}
	}

	public static class Physics
	{
		// A pair of colliders touching since an earlier step.
		class Contact
		{
			public Collider a;
			public Collider b;
			public bool trigger;
		}

		// One message to send once the step is resolved.
		struct Message
		{
			public Collider self;
			public string name;
			public object arg;
		}

		static Dictionary<long, Contact> _contacts = new Dictionary<long, Contact>();
		static List<Contact> _order = new List<Contact>();

		public static Vector3 gravity { get; set; }

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			// Unity's default mask: every layer but Ignore Raycast (2).
			return Raycast(origin, direction, out hitInfo, distance, ~(1 << 2));
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
		{
			return Raycast(ray.origin, ray.direction, out hitInfo, distance, layerMask);
		}

		// Nearest box hit within distance; boxes that hold the origin are not hit (as in Unity).
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
		{
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			if (d == Vector3.zero) return false;
			bool found = false;
			float best = distance;
			foreach (Collider c in Colliders())
			{
				if (((1 << c.gameObject.layer) & layerMask) == 0) continue;
				Vector3 center, ext;
				c.GetBox(out center, out ext);
				float tMin = float.NegativeInfinity;
				float tMax = float.PositiveInfinity;
				int axis = -1;
				bool miss = false;
				for (int k = 0; k < 3 && !miss; k++)
				{
					float o = Get(origin, k), dk = Get(d, k);
					float lo = Get(center, k) - Get(ext, k), hi = Get(center, k) + Get(ext, k);
					if (Math.Abs(dk) < 1e-9f)
					{
						miss = o < lo || o > hi;
						continue;
					}
					float t1 = (lo - o) / dk, t2 = (hi - o) / dk;
					if (t1 > t2)
					{
						float s = t1;
						t1 = t2;
						t2 = s;
					}
					if (t1 > tMin)
					{
						tMin = t1;
						axis = k;
					}
					if (t2 < tMax) tMax = t2;
					miss = tMin > tMax;
				}
				if (miss || axis < 0 || tMin < 0f || tMin > best) continue;
				found = true;
				best = tMin;
				hitInfo.collider = c;
				hitInfo.distance = tMin;
				hitInfo.point = origin + d * tMin;
				hitInfo.normal = Axis(axis) * (Get(d, axis) > 0f ? -1f : 1f);
			}
			return found;
		}

		internal static void Reset()
		{
			gravity = new Vector3(0f, -9.81f, 0f);
			_contacts.Clear();
			_order.Clear();
		}

		// Enabled colliders on active scene objects.
		static List<Collider> Colliders()
		{
			List<Collider> list = new List<Collider>();
			foreach (GameObject go in Engine.scene)
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components)
				{
					Collider col = c as Collider;
					if ((object)col != null && col.enabled) list.Add(col);
				}
			}
			return list;
		}

		// One physics step: move the bodies, hold the joints, resolve and report the overlaps.
		internal static void Step(float dt)
		{
			List<Rigidbody> bodies = new List<Rigidbody>();
			List<FixedJoint> joints = new List<FixedJoint>();
			foreach (GameObject go in Engine.scene)
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components)
				{
					Rigidbody rb = c as Rigidbody;
					if ((object)rb != null) bodies.Add(rb);
					FixedJoint j = c as FixedJoint;
					if ((object)j != null) joints.Add(j);
				}
			}
			foreach (FixedJoint j in joints)
			{
				j.Link();
			}
			foreach (Rigidbody rb in bodies)
			{
				rb.Integrate(dt);
			}
			foreach (FixedJoint j in joints)
			{
				j.Hold();
			}

			List<Collider> cols = Colliders();
			int n = cols.Count;
			Vector3[] center = new Vector3[n];
			Vector3[] ext = new Vector3[n];
			Rigidbody[] body = new Rigidbody[n];
			for (int i = 0; i < n; i++)
			{
				cols[i].GetBox(out center[i], out ext[i]);
				body[i] = cols[i].attachedRigidbody;
			}

			List<Message> messages = new List<Message>();
			Dictionary<long, Contact> now = new Dictionary<long, Contact>();
			List<Contact> order = new List<Contact>();
			for (int i = 0; i < n; i++)
			{
				for (int j = i + 1; j < n; j++)
				{
					Rigidbody ra = body[i], rb = body[j];
					if ((object)ra == null && (object)rb == null) continue;
					if ((object)ra == (object)rb) continue;
					Vector3 gap = new Vector3(
						ext[i].x + ext[j].x - Math.Abs(center[i].x - center[j].x),
						ext[i].y + ext[j].y - Math.Abs(center[i].y - center[j].y),
						ext[i].z + ext[j].z - Math.Abs(center[i].z - center[j].z));
					if (gap.x <= 0f || gap.y <= 0f || gap.z <= 0f) continue;
					Collider a = cols[i], b = cols[j];
					bool trigger = a.isTrigger || b.isTrigger;
					Collision ca = null, cb = null;
					if (!trigger)
					{
						bool da = (object)ra != null && !ra.isKinematic;
						bool db = (object)rb != null && !rb.isKinematic;
						if (!da && !db) continue;
						if (Joined(ra, rb) || Joined(rb, ra)) continue;
						int k = gap.x < gap.y ? (gap.x < gap.z ? 0 : 2) : (gap.y < gap.z ? 1 : 2);
						float depth = Get(gap, k);
						Vector3 normal = Axis(k) * (Get(center[i], k) >= Get(center[j], k) ? 1f : -1f);
						Vector3 lo = Max(center[i] - ext[i], center[j] - ext[j]);
						Vector3 hi = Min(center[i] + ext[i], center[j] + ext[j]);
						// One contact at the middle of the overlap box, unlike Unity, which
						// reports points on the touching surfaces and often several of them.
						Vector3 point = (lo + hi) * 0.5f;
						Vector3 va = (object)ra != null ? ra.velocity : Vector3.zero;
						Vector3 vb = (object)rb != null ? rb.velocity : Vector3.zero;
						// The depth is split evenly when both bodies move, else the moving one
						// takes all of it; there is no bounce or friction, unlike Unity's solver,
						// which applies both.
						float share = da && db ? 0.5f : 1f;
						if (da) Push(ra, normal * (depth * share), normal, cols, body, center);
						if (db) Push(rb, normal * (-depth * share), -normal, cols, body, center);
						ca = MakeCollision(b, rb, point, normal, vb - va);
						cb = MakeCollision(a, ra, point, -normal, va - vb);
					}
					long key = Key(a, b);
					Contact ct;
					string phase = "Stay";
					if (!_contacts.TryGetValue(key, out ct) || ct.trigger != trigger)
					{
						ct = new Contact();
						ct.a = a;
						ct.b = b;
						ct.trigger = trigger;
						phase = "Enter";
					}
					now[key] = ct;
					order.Add(ct);
					AddMessages(messages, ct, phase, ca, cb);
				}
			}
			foreach (Contact ct in _order)
			{
				Contact still;
				if (now.TryGetValue(Key(ct.a, ct.b), out still) && (object)still == (object)ct) continue;
				Collision ca = null, cb = null;
				if (!ct.trigger)
				{
					ca = MakeCollision(ct.b, ct.b.attachedRigidbody, Vector3.zero, Vector3.zero, Vector3.zero);
					ca.contacts = new ContactPoint[0];
					cb = MakeCollision(ct.a, ct.a.attachedRigidbody, Vector3.zero, Vector3.zero, Vector3.zero);
					cb.contacts = new ContactPoint[0];
				}
				AddMessages(messages, ct, "Exit", ca, cb);
			}
			_contacts = now;
			_order = order;

			foreach (Message m in messages)
			{
				Deliver(m);
			}
		}

		static bool Joined(Rigidbody a, Rigidbody b)
		{
			if ((object)a == null) return false;
			Joint j = a.gameObject.GetComponent<Joint>();
			return (object)j != null && (object)j.connectedBody == (object)b;
		}

		// Moves a body out along the normal and stops its motion into the other side.
		static void Push(Rigidbody rb, Vector3 move, Vector3 normal, List<Collider> cols, Rigidbody[] body, Vector3[] center)
		{
			rb.transform.position = rb.transform.position + move;
			for (int k = 0; k < cols.Count; k++)
			{
				if ((object)body[k] == (object)rb) center[k] = center[k] + move;
			}
			float into = Vector3.Dot(rb.velocity, normal);
			if (into < 0f) rb.velocity = rb.velocity - normal * into;
		}

		static Collision MakeCollision(Collider other, Rigidbody otherBody, Vector3 point, Vector3 normal, Vector3 relative)
		{
			Collision c = new Collision();
			c.collider = other;
			c.rigidbody = otherBody;
			ContactPoint p = new ContactPoint();
			p.point = point;
			p.normal = normal;
			c.contacts = new ContactPoint[] { p };
			c.relativeVelocity = relative;
			return c;
		}

		static void AddMessages(List<Message> messages, Contact ct, string phase, Collision ca, Collision cb)
		{
			Message m = new Message();
			m.self = ct.a;
			m.name = (ct.trigger ? "OnTrigger" : "OnCollision") + phase;
			m.arg = ct.trigger ? (object)ct.b : ca;
			messages.Add(m);
			m.self = ct.b;
			m.arg = ct.trigger ? (object)ct.a : cb;
			messages.Add(m);
		}

		// To the scripts on the collider's object and on its rigidbody's object.
		static void Deliver(Message m)
		{
			if (!m.self) return;
			GameObject first = m.self.gameObject;
			Rigidbody rb = m.self.attachedRigidbody;
			Engine.SendToObject(first, m.name, m.arg);
			if ((object)rb != null && (object)rb.gameObject != (object)first) Engine.SendToObject(rb.gameObject, m.name, m.arg);
		}

		static long Key(Collider a, Collider b)
		{
			int lo = Math.Min(a.id, b.id), hi = Math.Max(a.id, b.id);
			return ((long)lo << 32) | (uint)hi;
		}

		static float Get(Vector3 v, int k)
		{
			return k == 0 ? v.x : (k == 1 ? v.y : v.z);
		}

		static Vector3 Axis(int k)
		{
			return k == 0 ? Vector3.right : (k == 1 ? Vector3.up : Vector3.forward);
		}

		static Vector3 Min(Vector3 a, Vector3 b)
		{
			return new Vector3(Math.Min(a.x, b.x), Math.Min(a.y, b.y), Math.Min(a.z, b.z));
		}

		static Vector3 Max(Vector3 a, Vector3 b)
		{
			return new Vector3(Math.Max(a.x, b.x), Math.Max(a.y, b.y), Math.Max(a.z, b.z));
		}
	}
}
