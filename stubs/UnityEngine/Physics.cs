// Stand-in for the Unity engine (UnityEngine): Physics (Raycast and the swept rigid body step), Rigidbody, box and sphere colliders, Collision, RaycastHit and LayerMask.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct LayerMask
	{
		int mask;

		public static implicit operator int(LayerMask m) => m.mask;
		public static implicit operator LayerMask(int intVal) => new LayerMask { mask = intVal };
	}

	/// <summary>
	/// Only the collider, and the transform taken from it, are filled in this stub; Unity's
	/// RaycastHit also gives the hit point, normal and distance.
	/// </summary>
	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Transform transform => collider != null ? collider.transform : null;
	}

	public class Collision
	{
		public Collider collider { get; internal set; }
		public Rigidbody rigidbody { get; internal set; }
		// The other body's object: its Rigidbody's GameObject when it has one, else the collider's.
		public GameObject gameObject => rigidbody != null ? rigidbody.gameObject : collider?.gameObject;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
		public bool useGravity = true;
		public float mass = 1f;
		public float drag;
		internal Vector3 pendingVelocityChange;

		// A force acts over one fixed step (Time.fixedDeltaTime) at the next physics step.
		public void AddForce(Vector3 force)
		{
			if (isKinematic) return;
			float m = mass > 0f ? mass : 1f;
			pendingVelocityChange += force / m * Time.fixedDeltaTime;
		}
		public void AddForce(float x, float y, float z) => AddForce(new Vector3(x, y, z));

		// Pushes away from the explosion, weaker with distance, nothing beyond the radius.
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
		{
			Vector3 from = explosionPosition - new Vector3(0f, upwardsModifier, 0f);
			Vector3 dir = transform.position - from;
			float dist = dir.magnitude;
			if (explosionRadius > 0f && dist > explosionRadius) return;
			float strength = explosionRadius > 0f ? explosionForce * (1f - dist / explosionRadius) : explosionForce;
			AddForce((dist > 1e-5f ? dir / dist : Vector3.up) * strength);
		}

		internal override void EngineCloned(Component original) => pendingVelocityChange = Vector3.zero;
	}

	public class Collider : Component
	{
		public bool isTrigger;
		public bool enabled = true;

		public Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parentRef)
				{
					Rigidbody rb = t.gameObject.GetComponent<Rigidbody>();
					if (rb != null && !rb.destroyed) return rb;
				}
				return null;
			}
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;
	}

	public class SphereCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public float radius = 0.5f;
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = -5;
		public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);

		const float Skin = 0.01f;
		const float Backoff = 0.001f;

		internal struct Shape
		{
			public bool sphere;
			public Vector3 center;
			public Vector3 half;
			public float radius;
		}

		// World shapes are axis aligned: a box's size is scaled by the lossy scale, a sphere's radius by its largest axis.
		internal static Shape ShapeOf(Collider c)
		{
			// Rotation never turns a shape here, so a rotated box collider keeps its world-aligned
			// extent, unlike Unity, where a box collider turns with its transform.
			Transform t = c.transform;
			Vector3 s = t.lossyScale;
			s = new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z));
			if (c is SphereCollider sc)
			{
				float r = sc.radius * Math.Max(s.x, Math.Max(s.y, s.z));
				return new Shape { sphere = true, center = t.TransformPoint(sc.center), radius = r, half = new Vector3(r, r, r) };
			}
			BoxCollider bc = c as BoxCollider;
			Vector3 size = bc != null ? bc.size : Vector3.zero;
			return new Shape { center = t.TransformPoint(bc != null ? bc.center : Vector3.zero), half = Vector3.Scale(size * 0.5f, s) };
		}

		static bool Overlap(in Shape a, in Shape b, float skin)
		{
			if (Math.Abs(a.center.x - b.center.x) >= a.half.x + b.half.x + skin || Math.Abs(a.center.y - b.center.y) >= a.half.y + b.half.y + skin || Math.Abs(a.center.z - b.center.z) >= a.half.z + b.half.z + skin) return false;
			if (a.sphere && b.sphere) return (a.center - b.center).sqrMagnitude < Sq(a.radius + b.radius + skin);
			if (a.sphere || b.sphere)
			{
				Shape s = a.sphere ? a : b, box = a.sphere ? b : a;
				Vector3 lo = box.center - box.half, hi = box.center + box.half;
				Vector3 p = new Vector3(Mathf.Clamp(s.center.x, lo.x, hi.x), Mathf.Clamp(s.center.y, lo.y, hi.y), Mathf.Clamp(s.center.z, lo.z, hi.z));
				return (p - s.center).sqrMagnitude < Sq(s.radius + skin);
			}
			Vector3 d = a.center - b.center;
			return Math.Abs(d.x) < a.half.x + b.half.x + skin && Math.Abs(d.y) < a.half.y + b.half.y + skin && Math.Abs(d.z) < a.half.z + b.half.z + skin;
		}
		static float Sq(float f) => f * f;

		// The fraction of the move d at which shape a, moving, first touches b; -1 if it does not within the move.
		static float Sweep(Shape a, Vector3 d, Shape b)
		{
			if (a.sphere && b.sphere) return RaySphere(a.center, d, b.center, a.radius + b.radius, 1f);
			return RayBox(a.center, d, b.center, a.half + b.half, 1f);
		}

		static float RaySphere(Vector3 o, Vector3 d, Vector3 c, float r, float tMax)
		{
			Vector3 m = o - c;
			float a = Vector3.Dot(d, d), b = Vector3.Dot(m, d), cc = Vector3.Dot(m, m) - r * r;
			if (a < 1e-12f) return cc <= 0f ? 0f : -1f;
			float disc = b * b - a * cc;
			if (disc < 0f) return -1f;
			float t = (-b - (float)Math.Sqrt(disc)) / a;
			if (t < 0f) t = cc <= 0f ? 0f : -1f;
			return t >= 0f && t <= tMax ? t : -1f;
		}

		static float RayBox(Vector3 o, Vector3 d, Vector3 c, Vector3 h, float tMax)
		{
			float tEnter = float.NegativeInfinity, tExit = float.PositiveInfinity;
			for (int i = 0; i < 3; i++)
			{
				float lo = c[i] - h[i], hi = c[i] + h[i];
				if (Math.Abs(d[i]) < 1e-12f)
				{
					if (o[i] < lo || o[i] > hi) return -1f;
					continue;
				}
				float t1 = (lo - o[i]) / d[i], t2 = (hi - o[i]) / d[i];
				if (t1 > t2) { float tmp = t1; t1 = t2; t2 = tmp; }
				if (t1 > tEnter) tEnter = t1;
				tExit = Math.Min(tExit, t2);
				if (tEnter > tExit) return -1f;
			}
			if (tExit < 0f) return -1f;
			float t = Math.Max(tEnter, 0f);
			return t <= tMax ? t : -1f;
		}

		static bool Usable(Collider c) => c != null && !c.destroyed && c.enabled && c.gameObject != null && c.gameObject.LiveInScene;

		// ---- Raycasts (they hit triggers too, and not colliders the ray starts inside) ----

		public static bool Raycast(Ray ray, out RaycastHit hitInfo) => Raycast(ray.origin, ray.direction, out hitInfo, Mathf.Infinity, DefaultRaycastLayers);

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit();
			Vector3 dir = direction.normalized;
			if (dir == Vector3.zero) return false;
			float best = float.PositiveInfinity;
			foreach (Component comp in Engine.components.ToArray())
			{
				if (!(comp is Collider c) || !Usable(c)) continue;
				if (((1 << c.gameObject.layer) & layerMask) == 0) continue;
				Shape s = ShapeOf(c);
				float t;
				if (s.sphere)
				{
					if ((origin - s.center).sqrMagnitude <= s.radius * s.radius) continue;
					t = RaySphere(origin, dir, s.center, s.radius, maxDistance);
				}
				else
				{
					Vector3 o = origin - s.center;
					if (Math.Abs(o.x) <= s.half.x && Math.Abs(o.y) <= s.half.y && Math.Abs(o.z) <= s.half.z) continue;
					t = RayBox(origin, dir, s.center, s.half, maxDistance);
				}
				if (t < 0f || t >= best) continue;
				best = t;
				hitInfo = new RaycastHit { collider = c };
			}
			return best < float.PositiveInfinity;
		}

		// ---- The step ----

		static readonly Dictionary<(int, int), (Collider, Collider)> contacts = new Dictionary<(int, int), (Collider, Collider)>();

		static (int, int) Key(Collider a, Collider b) => a.instanceId < b.instanceId ? (a.instanceId, b.instanceId) : (b.instanceId, a.instanceId);

		internal static void ResetState()
		{
			contacts.Clear();
			gravity = new Vector3(0f, -9.81f, 0f);
		}

		static bool BodyUsable(Rigidbody rb) => rb != null && !rb.destroyed && rb.gameObject != null && rb.gameObject.LiveInScene;
		// Scripts run only inside Fire; until one has run, what was usable at the start of the step still is.
		static int fired;

		// Rigid bodies move swept against every collider, so a fast arrow cannot pass through a thin one between frames.
		// Triggers get OnTriggerEnter on both sides and are passed through; solid colliders get OnCollisionEnter on both
		// sides and stop the body at contact. Each pair enters once while it keeps touching.
		internal static void Step(float dt)
		{
			// Unlike Unity, the step has no contact solver: overlapping bodies are not pushed
			// apart, nothing bounces or feels friction, and only the enter messages are sent,
			// never OnCollisionStay, OnCollisionExit, OnTriggerStay or OnTriggerExit.
			List<Collider> colliders = new List<Collider>();
			List<Rigidbody> bodies = new List<Rigidbody>();
			List<Component> all = Engine.components;
			for (int i = 0; i < all.Count; i++)
			{
				Component comp = all[i];
				if (comp is Collider c) { if (Usable(c)) colliders.Add(c); }
				else if (comp is Rigidbody rb && BodyUsable(rb)) bodies.Add(rb);
			}
			int n = colliders.Count;
			int firedAtStart = fired;
			Rigidbody[] owner = new Rigidbody[n];
			Shape[] shapes = new Shape[n];
			bool[] known = new bool[n];
			Dictionary<Rigidbody, List<int>> own = new Dictionary<Rigidbody, List<int>>();
			foreach (Rigidbody rb in bodies) own[rb] = new List<int>();
			List<int> triggers = new List<int>();
			for (int i = 0; i < n; i++)
			{
				owner[i] = colliders[i].attachedRigidbody;
				if (owner[i] != null && own.TryGetValue(owner[i], out List<int> list)) list.Add(i);
				if (colliders[i].isTrigger) triggers.Add(i);
			}
			Shape ShapeAt(int i)
			{
				if (!known[i]) { shapes[i] = ShapeOf(colliders[i]); known[i] = true; }
				return shapes[i];
			}
			List<int> everyone = Enumerable.Range(0, n).ToList();
			HashSet<(int, int)> touched = new HashSet<(int, int)>();

			foreach (Rigidbody rb in bodies)
			{
				if (!rb.isKinematic)
				{
					rb.velocity += rb.pendingVelocityChange;
					if (rb.useGravity) rb.velocity += gravity * dt;
					if (rb.drag > 0f) rb.velocity *= Math.Max(0f, 1f - rb.drag * dt);
				}
				rb.pendingVelocityChange = Vector3.zero;
			}

			// Pairs already overlapping where the bodies stand (moved by scripts, or kinematic).
			foreach (Rigidbody rb in bodies)
			{
				foreach (int ia in own[rb])
				{
					Collider a = colliders[ia];
					List<int> candidates = rb.isKinematic && !a.isTrigger ? triggers : everyone;
					if (candidates.Count == 0) continue;
					Shape sa = ShapeAt(ia);
					foreach (int ib in candidates)
					{
						Rigidbody other = owner[ib];
						if (ReferenceEquals(other, rb)) continue;
						Collider b = colliders[ib];
						bool trigger = a.isTrigger || b.isTrigger;
						if (!trigger && rb.isKinematic && (other == null || other.isKinematic)) continue;
						if (!Overlap(sa, ShapeAt(ib), 0f)) continue;
						if (fired != firedAtStart && (!BodyUsable(rb) || !Usable(a) || !Usable(b))) continue;
						(int, int) key = Key(a, b);
						touched.Add(key);
						if (contacts.ContainsKey(key)) continue;
						contacts[key] = (a, b);
						Fire(a, b, trigger);
					}
				}
			}

			// Swept moves.
			foreach (Rigidbody rb in bodies)
			{
				if (rb.isKinematic || (fired != firedAtStart && !BodyUsable(rb))) continue;
				Transform t = rb.transform;
				Vector3 d = rb.velocity * dt;
				if (d.sqrMagnitude < 1e-14f) continue;
				Vector3 start = t.position;
				List<int> mine = own[rb].Where(i => fired == firedAtStart || Usable(colliders[i])).ToList();
				List<(float time, int a, int b)> hits = new List<(float, int, int)>();
				foreach (int ia in mine)
				{
					Shape sa = ShapeOf(colliders[ia]);
					Vector3 lo = Vector3.Min(sa.center, sa.center + d) - sa.half, hi = Vector3.Max(sa.center, sa.center + d) + sa.half;
					for (int ib = 0; ib < n; ib++)
					{
						if (ReferenceEquals(owner[ib], rb)) continue;
						Shape sb = ShapeAt(ib);
						if (sb.center.x + sb.half.x < lo.x || sb.center.x - sb.half.x > hi.x || sb.center.y + sb.half.y < lo.y || sb.center.y - sb.half.y > hi.y || sb.center.z + sb.half.z < lo.z || sb.center.z - sb.half.z > hi.z) continue;
						if (Overlap(sa, sb, 0f)) continue;
						float when = Sweep(sa, d, sb);
						if (when >= 0f) hits.Add((when, ia, ib));
					}
				}
				hits.Sort((x, y) => x.time.CompareTo(y.time));
				Vector3 expected = start;
				bool stopped = false;
				foreach ((float when, int ia, int ib) in hits)
				{
					if (!BodyUsable(rb) || rb.isKinematic || t.position != expected) { stopped = true; break; }
					Collider a = colliders[ia], b = colliders[ib];
					if (!Usable(a) || !Usable(b)) continue;
					bool trigger = a.isTrigger || b.isTrigger;
					(int, int) key = Key(a, b);
					touched.Add(key);
					if (trigger)
					{
						expected = start + d * when;
						t.position = expected;
						if (contacts.ContainsKey(key)) continue;
						contacts[key] = (a, b);
						Fire(a, b, true);
						continue;
					}
					float back = Math.Max(0f, when - Backoff / d.magnitude);
					t.position = start + d * back;
					// The whole velocity is dropped, not only the part into the surface as a Unity
					// contact would, so the body stops dead instead of sliding along the collider.
					rb.velocity = Vector3.zero;
					stopped = true;
					if (!contacts.ContainsKey(key))
					{
						contacts[key] = (a, b);
						Fire(a, b, false);
					}
					break;
				}
				if (!stopped && BodyUsable(rb) && t.position == expected) t.position = start + d;
				foreach (int i in mine) known[i] = false;
			}

			// Pairs that no longer touch may enter again later.
			foreach ((int, int) key in contacts.Keys.ToList())
			{
				if (touched.Contains(key)) continue;
				(Collider a, Collider b) = contacts[key];
				if (a.destroyed || b.destroyed || !Usable(a) || !Usable(b) || !Overlap(ShapeOf(a), ShapeOf(b), Skin)) contacts.Remove(key);
			}
		}

		static void Fire(Collider a, Collider b, bool trigger)
		{
			fired++;
			Rigidbody ra = a.attachedRigidbody, rb = b.attachedRigidbody;
			if (trigger)
			{
				Send(a, ra, "OnTriggerEnter", b);
				Send(b, rb, "OnTriggerEnter", a);
			}
			else
			{
				// The Collision here carries only the other collider and rigidbody; Unity's also
				// gives contact points, relativeVelocity and impulse.
				Send(a, ra, "OnCollisionEnter", new Collision { collider = b, rigidbody = rb });
				Send(b, rb, "OnCollisionEnter", new Collision { collider = a, rigidbody = ra });
			}
		}

		static void Send(Collider self, Rigidbody body, string message, object arg)
		{
			GameObject go = self.gameObject;
			Engine.SendPhysicsMessage(go, message, arg);
			if (body != null && !ReferenceEquals(body.gameObject, go)) Engine.SendPhysicsMessage(body.gameObject, message, arg);
		}
	}
}
