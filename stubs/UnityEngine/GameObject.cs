// Stand-in for the Unity engine (UnityEngine): GameObject (active state, tags, components, Find, SendMessage).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// A tag string is accepted here even if no such tag is defined, whereas Unity's tag setter
	/// throws for a tag missing from the tag manager.
	/// </summary>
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
		public bool active => activeInHierarchy;

		public void SetActive(bool value)
		{
			if (activeSelfFlag == value) return;
			activeSelfFlag = value;
			Engine.RefreshTree(this);
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components) if (c is T t) return t;
			return default(T);
		}
		public T[] GetComponents<T>()
		{
			List<T> found = new List<T>();
			foreach (Component c in components) if (c is T t) found.Add(t);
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

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type componentType)
		{
			if (typeof(Transform).IsAssignableFrom(componentType))
			{
				Debug.LogError("Can't add component 'Transform' to " + name + " because such a component is already added to the game object!");
				return null;
			}
			Component c = (Component)Activator.CreateInstance(componentType, true);
			Attach(c);
			Engine.RefreshComponent(c);
			return c;
		}

		public void SendMessage(string methodName) => Engine.SendMessage(this, methodName, null, false);
		public void SendMessage(string methodName, object value) => Engine.SendMessage(this, methodName, value, true);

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

		/// <summary>
		/// A tag that no object carries gives null here, whether or not the tag is defined; Unity
		/// throws when the tag is not defined.
		/// </summary>
		public static GameObject FindWithTag(string tag)
		{
			foreach (GameObject go in Engine.SceneObjects())
				if (go.tag == tag && go.activeInHierarchy) return go;
			return null;
		}
		public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);
	}
}
