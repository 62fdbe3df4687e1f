// Stand-in for the Unity engine (UnityEngine): Object (identity, Instantiate, Destroy, DontDestroyOnLoad) and Resources.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static int nextId;
		internal int instanceId = ++nextId;
		internal bool destroyed;
		string objectName = "";

		public virtual string name { get => objectName; set => objectName = value; }
		public override string ToString() => name + " (" + GetType().FullName + ")";

		// A destroyed object compares equal to null and converts to false, as in Unity.
		static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;
		public static implicit operator bool(Object o) => !IsNull(o);
		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		// Reference identity (a destroyed object also equals null), so engine lists and dictionaries stay exact.
		public override bool Equals(object other) => ReferenceEquals(this, other) || (other == null && destroyed);
		public override int GetHashCode() => instanceId;

		internal Object CloneRaw()
		{
			Object o = (Object)MemberwiseClone();
			o.instanceId = ++nextId;
			o.destroyed = false;
			return o;
		}

		public static T Instantiate<T>(T original) where T : Object => (T)Clone(original, null, null);
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)Clone(original, position, rotation);

		public static void Destroy(Object obj) => Destroy(obj, 0f);
		public static void Destroy(Object obj, float t)
		{
			if (IsNull(obj)) return;
			Engine.ScheduleDestroy(obj, t);
		}
		public static void DestroyObject(Object obj) => Destroy(obj, 0f);

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (IsNull(go)) return;
			go.transform.root.gameObject.dontDestroyOnLoad = true;
		}

		public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));
		public static Object FindObjectOfType(Type type)
		{
			Object[] all = FindObjectsOfType(type);
			return all.Length > 0 ? all[0] : null;
		}
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			Object[] all = FindObjectsOfType(typeof(T));
			T[] result = new T[all.Length];
			for (int i = 0; i < all.Length; i++) result[i] = (T)all[i];
			return result;
		}
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in Engine.SceneObjects())
			{
				if (!go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) found.Add(go);
				foreach (Component c in go.components)
					if (type.IsInstanceOfType(c)) found.Add(c);
			}
			return found.ToArray();
		}

		// Copies a GameObject hierarchy (or a component's whole GameObject) with all its components; references
		// that point inside the copied hierarchy are moved to the copies, as Unity does for serialized fields.
		static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject sourceGo = original as GameObject ?? (original as Component)?.gameObject;
			if (sourceGo == null)
			{
				// A plain Object is copied field by field, so reference-type fields stay shared
				// with the original; Unity copies through serialization, which gives serialized
				// nested objects their own copies.
				Object copy = original.CloneRaw();
				copy.name = original.name + "(Clone)";
				return copy;
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			List<Component> created = new List<Component>();
			GameObject root = CloneTree(sourceGo, null, map, created);
			root.name = sourceGo.name + "(Clone)";
			root.transform.localPosition = position ?? sourceGo.transform.position;
			root.transform.localRotation = rotation ?? sourceGo.transform.rotation;
			foreach (Component c in created) RemapFields(c, map);
			Engine.RefreshTree(root);
			return original is GameObject ? root : map[original];
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map, List<Component> created)
		{
			GameObject go = new GameObject(source.name);
			go.tag = source.tag;
			go.layer = source.layer;
			go.activeSelfFlag = source.activeSelf;
			Transform t = go.transform, st = source.transform;
			if (parent != null) { t.parentRef = parent; parent.children.Add(t); }
			t.localPosition = st.localPosition;
			t.localRotation = st.localRotation;
			t.localScale = st.localScale;
			map[source] = go;
			map[st] = t;
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				// Every field, private and non-serialized ones included, is copied from the source
				// component; Unity copies only serialized fields, and other fields keep their
				// initial values.
				Component copy = (Component)c.CloneRaw();
				copy.ResetForClone();
				copy.EngineCloned(c);
				go.Attach(copy);
				map[c] = copy;
				created.Add(copy);
			}
			foreach (Transform child in st.children) CloneTree(child.gameObject, t, map, created);
			return go;
		}

		static void RemapFields(Component target, Dictionary<Object, Object> map)
		{
			for (Type type = target.GetType(); type != null && type != typeof(MonoBehaviour) && type != typeof(Behaviour) && type != typeof(Component); type = type.BaseType)
			{
				foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = f.GetValue(target);
					if (value == null) continue;
					if (value is Object o)
					{
						if (map.TryGetValue(o, out Object mapped)) f.SetValue(target, mapped);
					}
					else if (value is Array array && array.Rank == 1)
					{
						Array copy = (Array)array.Clone();
						for (int i = 0; i < copy.Length; i++)
							if (copy.GetValue(i) is Object e && map.TryGetValue(e, out Object m)) copy.SetValue(m, i);
						f.SetValue(target, copy);
					}
					else if (value is IList list && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>))
					{
						IList copy = (IList)Activator.CreateInstance(value.GetType());
						foreach (object e in list) copy.Add(e is Object eo && map.TryGetValue(eo, out Object m) ? m : e);
						f.SetValue(target, copy);
					}
				}
			}
		}
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

		// A GameObject registered here becomes a prefab: it leaves the scene, gets no Awake/Update and is not found by Find.
		public static void Register(string path, Object asset)
		{
			if (asset is GameObject go)
			{
				if (go.transform.parentRef != null) go.transform.SetParent(null, true);
				go.isAsset = true;
				Engine.MakeAsset(go);
			}
			assets[path] = asset;
		}

		public static Object Load(string path) => assets.TryGetValue(path, out Object o) && o ? o : null;
	}
}
