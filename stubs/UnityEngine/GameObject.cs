// Stand-in for the Unity engine (UnityEngine): GameObject (active state, tags, components, Find, SendMessage).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum SendMessageOptions
	{
		RequireReceiver = 0,
		DontRequireReceiver = 1
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfFlag = true;
		internal bool isAsset;
		internal bool dontDestroyOnLoad;
		internal bool pendingDestroy;
		readonly Transform transformComponent;

		public string tag = "Untagged";
		public int layer;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			transformComponent = new Transform();
			Attach(transformComponent);
			Engine.objects.Add(this);
		}
		public GameObject(string name, params Type[] components) : this(name)
		{
			foreach (Type t in components) AddComponent(t);
		}

		internal void Attach(Component c)
		{
			c.go = this;
			components.Add(c);
			Engine.RegisterComponent(c);
		}

		internal bool IsAsset
		{
			get
			{
				Transform t = transformComponent;
				while (t.parentRef != null) t = t.parentRef;
				return t.gameObject.isAsset;
			}
		}

		// Active in the hierarchy, not destroyed or about to be (Destroy without delay), and in the scene (not a prefab).
		internal bool LiveInScene
		{
			get
			{
				Transform t = transformComponent;
				while (true)
				{
					GameObject g = t.gameObject;
					if (!g.activeSelfFlag || g.destroyed || g.pendingDestroy) return false;
					if (t.parentRef == null) return !g.isAsset;
					t = t.parentRef;
				}
			}
		}

		public Transform transform => transformComponent;
		public GameObject gameObject => this;
		public bool activeSelf => activeSelfFlag;
		public bool activeInHierarchy
		{
			get
			{
				for (Transform t = transformComponent; t != null; t = t.parentRef)
					if (!t.gameObject.activeSelfFlag) return false;
				return true;
			}
		}
		[Obsolete("GameObject.active is obsolete. Use GameObject.SetActive(), GameObject.activeSelf or GameObject.activeInHierarchy.")]
		public bool active { get => activeInHierarchy; set => SetActive(value); }

		public void SetActive(bool value)
		{
			if (activeSelfFlag == value) return;
			activeSelfFlag = value;
			Engine.RefreshTree(this);
		}

		public bool CompareTag(string tag) => this.tag == tag;

		public T GetComponent<T>()
		{
			foreach (Component c in components) if (c is T t) return t;
			return default(T);
		}
		public Component GetComponent(Type type)
		{
			foreach (Component c in components) if (type.IsInstanceOfType(c)) return c;
			return null;
		}
		public Component GetComponent(string type)
		{
			foreach (Component c in components) if (c.GetType().Name == type || c.GetType().FullName == type) return c;
			return null;
		}
		public T[] GetComponents<T>()
		{
			List<T> found = new List<T>();
			foreach (Component c in components) if (c is T t) found.Add(t);
			return found.ToArray();
		}
		public Component[] GetComponents(Type type)
		{
			List<Component> found = new List<Component>();
			foreach (Component c in components) if (type.IsInstanceOfType(c)) found.Add(c);
			return found.ToArray();
		}

		// Depth first, this object first; objects inactive in the hierarchy are skipped unless asked for.
		public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);
		public T GetComponentInChildren<T>(bool includeInactive)
		{
			T[] all = GetComponentsInChildren<T>(includeInactive);
			return all.Length > 0 ? all[0] : default(T);
		}
		public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> found = new List<T>();
			Collect(this, includeInactive, found);
			return found.ToArray();
		}
		static void Collect<T>(GameObject go, bool includeInactive, List<T> found)
		{
			if (!includeInactive && !go.activeInHierarchy) return;
			foreach (Component c in go.components) if (c is T t) found.Add(t);
			foreach (Transform child in go.transform.children) Collect(child.gameObject, includeInactive, found);
		}
		public T GetComponentInParent<T>()
		{
			for (Transform t = transformComponent; t != null; t = t.parentRef)
			{
				if (!t.gameObject.activeInHierarchy) continue;
				T c = t.gameObject.GetComponent<T>();
				if (c != null) return c;
			}
			return default(T);
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type componentType)
		{
			if (typeof(Transform).IsAssignableFrom(componentType))
			{
				Debug.LogError("Can't add component 'Transform' to " + name + " because such a component is already added to the game object!");
				return null;
			}
			foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
				foreach (Type needed in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
					if (needed != null && GetComponent(needed) == null) AddComponent(needed);
			Component c = (Component)Activator.CreateInstance(componentType, true);
			Attach(c);
			Engine.RefreshComponent(c);
			return c;
		}

		public void SendMessage(string methodName) => Engine.SendMessage(this, methodName, null, false, SendMessageOptions.RequireReceiver);
		public void SendMessage(string methodName, object value) => Engine.SendMessage(this, methodName, value, true, SendMessageOptions.RequireReceiver);
		public void SendMessage(string methodName, object value, SendMessageOptions options) => Engine.SendMessage(this, methodName, value, true, options);
		public void SendMessage(string methodName, SendMessageOptions options) => Engine.SendMessage(this, methodName, null, false, options);

		// By name among active scene objects; a name with '/' is a path ("/Root/Child" starts at a root object).
		public static GameObject Find(string name)
		{
			if (name == null) return null;
			if (name.IndexOf('/') < 0)
			{
				foreach (GameObject go in Engine.SceneObjects())
					if (go.name == name && go.activeInHierarchy) return go;
				return null;
			}
			bool fromRoot = name.StartsWith("/");
			string[] parts = name.Trim('/').Split('/');
			string rest = string.Join("/", parts, 1, parts.Length - 1);
			foreach (GameObject go in Engine.SceneObjects())
			{
				if (go.name != parts[0] || (fromRoot && go.transform.parentRef != null)) continue;
				Transform found = parts.Length == 1 ? go.transform : go.transform.Find(rest);
				if (found != null && found.gameObject.activeInHierarchy) return found.gameObject;
			}
			return null;
		}

		public static GameObject FindWithTag(string tag)
		{
			foreach (GameObject go in Engine.SceneObjects())
				if (go.tag == tag && go.activeInHierarchy) return go;
			return null;
		}
		public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> found = new List<GameObject>();
			foreach (GameObject go in Engine.SceneObjects())
				if (go.tag == tag && go.activeInHierarchy) found.Add(go);
			return found.ToArray();
		}
	}
}
