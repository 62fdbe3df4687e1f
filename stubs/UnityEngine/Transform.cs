// Stand-in for the Unity engine (UnityEngine): Transform (hierarchy, local and world position, rotation, scale).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal Transform parentRef;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 localPos = Vector3.zero;
		Quaternion localRot = Quaternion.identity;
		Vector3 localScl = Vector3.one;

		internal Transform() { }

		public Vector3 localPosition { get => localPos; set => localPos = value; }
		public Quaternion localRotation { get => localRot; set => localRot = Normalized(value); }
		public Vector3 localScale { get => localScl; set => localScl = value; }
		public Vector3 localEulerAngles { get => localRot.eulerAngles; set => localRot = Quaternion.Euler(value); }

		public Vector3 position
		{
			get => parentRef == null ? localPos : parentRef.TransformPoint(localPos);
			set => localPos = parentRef == null ? value : parentRef.InverseTransformPoint(value);
		}
		public Quaternion rotation
		{
			get => parentRef == null ? localRot : parentRef.rotation * localRot;
			set => localRot = Normalized(parentRef == null ? value : Quaternion.Inverse(parentRef.rotation) * value);
		}
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		/// <summary>
		/// Scales are multiplied axis by axis with no regard to rotation; in Unity a rotated parent
		/// mixes its axes into a child's lossyScale.
		/// </summary>
		public Vector3 lossyScale => parentRef == null ? localScl : Vector3.Scale(parentRef.lossyScale, localScl);

		public Vector3 forward { get => rotation * Vector3.forward; set => rotation = Quaternion.LookRotation(value); }

		static Quaternion Normalized(Quaternion q)
		{
			float m = q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w;
			return m > 0.99999f && m < 1.00001f ? q : q.normalized;
		}

		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 local = localPos + localRot * Vector3.Scale(localScl, p);
			return parentRef == null ? local : parentRef.TransformPoint(local);
		}
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 q = parentRef == null ? p : parentRef.InverseTransformPoint(p);
			q = Quaternion.Inverse(localRot) * (q - localPos);
			return new Vector3(Div(q.x, localScl.x), Div(q.y, localScl.y), Div(q.z, localScl.z));
		}
		public Vector3 TransformDirection(Vector3 d) => rotation * d;
		static float Div(float a, float b) => b == 0f ? 0f : a / b;

		public void Translate(Vector3 translation)
		{
			position += TransformDirection(translation);
		}

		public void LookAt(Transform target) => LookAt(target.position, Vector3.up);
		public void LookAt(Vector3 worldPosition) => LookAt(worldPosition, Vector3.up);
		public void LookAt(Vector3 worldPosition, Vector3 worldUp)
		{
			Vector3 dir = worldPosition - position;
			if (dir.sqrMagnitude < 1e-12f) return;
			rotation = Quaternion.LookRotation(dir, worldUp);
		}

		public Transform parent { get => parentRef; set => SetParent(value, true); }
		public void SetParent(Transform p, bool worldPositionStays)
		{
			if (ReferenceEquals(p, parentRef)) return;
			if (ReferenceEquals(p, this) || (p != null && p.IsChildOf(this)))
			{
				Debug.LogError("Can't set the parent of " + name + " to itself or one of its children.");
				return;
			}
			bool wasActive = gameObject.activeInHierarchy;
			Vector3 wp = position, ws = lossyScale;
			Quaternion wr = rotation;
			parentRef?.children.Remove(this);
			parentRef = p;
			p?.children.Add(this);
			if (worldPositionStays)
			{
				position = wp;
				rotation = wr;
				if (p != null)
				{
					Vector3 ps = p.lossyScale;
					localScl = new Vector3(ps.x == 0f ? ws.x : ws.x / ps.x, ps.y == 0f ? ws.y : ws.y / ps.y, ps.z == 0f ? ws.z : ws.z / ps.z);
				}
				else localScl = ws;
			}
			if (gameObject.IsAsset) Engine.MakeAsset(gameObject);
			else if (wasActive != gameObject.activeInHierarchy) Engine.RefreshTree(gameObject);
		}

		public Transform root
		{
			get
			{
				Transform t = this;
				while (t.parentRef != null) t = t.parentRef;
				return t;
			}
		}
		public bool IsChildOf(Transform p)
		{
			for (Transform t = this; t != null; t = t.parentRef) if (ReferenceEquals(t, p)) return true;
			return false;
		}

		// A child by name, or by path "a/b"; inactive children are found too.
		public Transform Find(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				if (part.Length == 0) continue;
				Transform next = null;
				foreach (Transform c in t.children) if (c.name == part) { next = c; break; }
				if (next == null) return null;
				t = next;
			}
			return t;
		}
		public Transform FindChild(string name) => Find(name);

		public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();
	}
}
