// Stand-in for the Unity engine (UnityEngine): the player loop (scenes, frames, script messages, Invoke, coroutines, Destroy) and EngineHost, its control surface for the host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		public static event Action<string> Logged;

		internal static void RaiseLogged(string line) => Logged?.Invoke(line);

		// Registers a scene builder: it creates the scene's objects; their Awake/OnEnable wait until it returns.
		public static void RegisterScene(string name, Action build) => Engine.RegisterScene(name, build);

		// Loads at once: every object not kept by DontDestroyOnLoad goes, the builder runs, then Awake and OnEnable
		// run for the active components in creation order. Start runs before their first Update.
		public static void LoadScene(string name) => Engine.LoadScene(name);

		// One frame of 1/60 s of real time, scaled by Time.timeScale.
		public static void Frame() => Engine.Frame();

		// Frames until this much game time has passed (real time when Time.timeScale is 0).
		public static void Run(float seconds)
		{
			double elapsed = 0;
			while (elapsed < seconds - 1e-6)
			{
				Engine.Frame();
				elapsed += Engine.deltaTime > 0 ? Engine.deltaTime : 1.0 / 60.0;
			}
		}

		// Mouse input in pixels from the bottom left, applied at the start of the next frame.
		public static void MouseDown(float x, float y) => Input.Queue(0, x, y, KeyCode.None);
		public static void MouseMove(float x, float y) => Input.Queue(1, x, y, KeyCode.None);
		public static void MouseUp(float x, float y) => Input.Queue(2, x, y, KeyCode.None);
		public static void Key(KeyCode key) => Input.Queue(3, 0f, 0f, key);

		// Every live scene object, active or not (not the prefabs registered as resources).
		public static IEnumerable<GameObject> AllObjects => Engine.SceneObjects().ToList();

		// Destroys every object and clears time, timers, input and pending loads; registered scenes and resources stay.
		public static void Reset() => Engine.Reset();
	}

	internal static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Component> components = new List<Component>();
		static long nextOrder;
		internal static bool building;

		internal static double time;
		internal static double deltaTime;
		internal static double realtime;
		internal static int frameCount;
		internal static float timeScale = 1f;

		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly List<string> sceneOrder = new List<string>();
		internal static string pendingLoad;

		sealed class PendingDestroy { public Object target; public double due; }
		static readonly List<PendingDestroy> pendingDestroys = new List<PendingDestroy>();

		sealed class InvokeEntry { public MonoBehaviour owner; public string method; public double due; public double rate; public int frame; public bool cancelled; }
		static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();

		static Engine()
		{
			CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		}

		static void UseInvariantCulture()
		{
			if (!ReferenceEquals(CultureInfo.CurrentCulture, CultureInfo.InvariantCulture)) CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		}

		internal static void Log(string line)
		{
			Console.Out.WriteLine(line);
			EngineHost.RaiseLogged(line);
		}

		internal static void LogException(Exception e, string where)
		{
			if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
			IEnumerable<string> frames = (e.StackTrace ?? "").Split('\n').Select(l => l.TrimEnd()).Where(l => l.Length > 0 && !l.Contains("System.Reflection") && !l.Contains("System.RuntimeMethodHandle"));
			Log(e.GetType().Name + ": " + e.Message + (where != null ? " (in " + where + ")" : "") + "\n" + string.Join("\n", frames));
		}

		// ---- Objects ----

		internal static IEnumerable<GameObject> SceneObjects()
		{
			for (int i = 0; i < objects.Count; i++)
			{
				GameObject go = objects[i];
				if (!go.destroyed && !go.IsAsset) yield return go;
			}
		}

		internal static void RegisterComponent(Component c)
		{
			c.order = ++nextOrder;
			components.Add(c);
		}

		static void CollectTree(GameObject go, List<GameObject> into)
		{
			into.Add(go);
			foreach (Transform child in go.transform.children) CollectTree(child.gameObject, into);
		}

		static List<Component> TreeComponents(GameObject go)
		{
			List<GameObject> all = new List<GameObject>();
			CollectTree(go, all);
			return all.SelectMany(g => g.components).OrderBy(c => c.order).ToList();
		}

		// Brings a component's Awake/OnEnable/OnDisable up to date with its object's active state and its switch.
		internal static void RefreshComponent(Component c)
		{
			if (building || c.destroyed || c.go == null || c.go.destroyed || c.go.IsAsset) return;
			bool active = c.go.activeInHierarchy;
			if (active && !c.awoken)
			{
				c.awoken = true;
				if (c is MonoBehaviour awaking) CallMagic(awaking, "Awake");
				if (c.destroyed || c.go == null) return;
				active = c.go.activeInHierarchy;
			}
			bool target = c.awoken && active && c.IsSwitchedOn;
			if (target && !c.live)
			{
				c.live = true;
				c.EngineEnable();
				if (c is MonoBehaviour mb) CallMagic(mb, "OnEnable");
			}
			else if (!target && c.live)
			{
				c.live = false;
				c.EngineDisable();
				if (c is MonoBehaviour mb) CallMagic(mb, "OnDisable");
			}
			if (!active && c is MonoBehaviour stopped) StopCoroutines(stopped);
		}

		internal static void RefreshTree(GameObject go)
		{
			if (building) return;
			foreach (Component c in TreeComponents(go)) RefreshComponent(c);
		}

		// A prefab registered as a resource stops living in the scene.
		internal static void MakeAsset(GameObject go)
		{
			foreach (Component c in TreeComponents(go))
			{
				c.live = false;
				if (c is MonoBehaviour mb) { StopCoroutines(mb); CancelInvoke(mb, null); }
			}
		}

		internal static void ScheduleDestroy(Object obj, float t)
		{
			pendingDestroys.Add(new PendingDestroy { target = obj, due = time + t });
			if (t <= 0f && obj is GameObject go) go.pendingDestroy = true;
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject go) DestroyGameObject(go);
			else if (obj is Transform) Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
			else if (obj is Component c) DestroyComponent(c);
			else obj.destroyed = true;
		}

		static void DestroyGameObject(GameObject go)
		{
			List<GameObject> all = new List<GameObject>();
			CollectTree(go, all);
			List<Component> comps = all.SelectMany(g => g.components).OrderBy(c => c.order).ToList();
			foreach (GameObject g in all) g.pendingDestroy = true;
			foreach (Component c in comps)
			{
				if (!c.live) continue;
				c.live = false;
				c.EngineDisable();
				if (c is MonoBehaviour mb) CallMagic(mb, "OnDisable");
			}
			foreach (Component c in comps)
				if (c is MonoBehaviour mb && mb.awoken) CallMagic(mb, "OnDestroy");
			foreach (Component c in comps)
			{
				c.destroyed = true;
				if (c is MonoBehaviour mb) { StopCoroutines(mb); CancelInvoke(mb, null); }
			}
			foreach (GameObject g in all) g.destroyed = true;
			go.transform.parentRef?.children.Remove(go.transform);
		}

		static void DestroyComponent(Component c)
		{
			if (c.live)
			{
				c.live = false;
				c.EngineDisable();
				if (c is MonoBehaviour mb) CallMagic(mb, "OnDisable");
			}
			if (c is MonoBehaviour dying && dying.awoken) CallMagic(dying, "OnDestroy");
			c.destroyed = true;
			if (c is MonoBehaviour m) { StopCoroutines(m); CancelInvoke(m, null); }
			c.go?.components.Remove(c);
		}

		static void ProcessDestroys()
		{
			for (int pass = 0; pass < 10; pass++)
			{
				List<PendingDestroy> due = pendingDestroys.Where(p => p.due <= time + 1e-6).ToList();
				if (due.Count == 0) return;
				pendingDestroys.RemoveAll(p => due.Contains(p));
				foreach (PendingDestroy p in due) if (!p.target.destroyed) DestroyNow(p.target);
			}
		}

		static void Compact()
		{
			objects.RemoveAll(o => o.destroyed);
			components.RemoveAll(c => c.destroyed);
		}

		// ---- Scenes ----

		internal static void RegisterScene(string name, Action build)
		{
			if (!scenes.ContainsKey(name)) sceneOrder.Add(name);
			scenes[name] = build;
		}

		// The registered name for a LoadLevel request; scene names are matched without case when not exact.
		internal static string ResolveScene(string name)
		{
			if (name == null) return null;
			if (scenes.ContainsKey(name)) return name;
			return sceneOrder.FirstOrDefault(s => string.Equals(s, name, StringComparison.OrdinalIgnoreCase));
		}

		internal static void LoadScene(string name)
		{
			string resolved = ResolveScene(name);
			if (resolved == null) throw new ArgumentException("No scene is registered as '" + name + "'.");
			UseInvariantCulture();
			pendingLoad = null;
			foreach (GameObject go in SceneObjects().ToList())
				if (!go.destroyed && go.transform.parentRef == null && !go.dontDestroyOnLoad) DestroyGameObject(go);
			pendingDestroys.RemoveAll(p => p.target.destroyed);
			Compact();
			Application.loadedLevelName = resolved;
			// This stub announces the load in the log, which also reaches EngineHost.Logged; Unity
			// writes no such line.
			Log("Loaded scene: " + resolved);
			building = true;
			try { scenes[resolved](); }
			finally { building = false; }
			foreach (Component c in components.ToArray()) RefreshComponent(c);
		}

		// ---- Frames ----

		internal static void Frame()
		{
			UseInvariantCulture();
			Input.BeginFrame();
			frameCount++;
			// Each frame adds exactly 1/60 s of real time, so deltaTime is always timeScale/60.
			// Unity measures how long each frame actually took instead.
			deltaTime = timeScale / 60.0;
			time += deltaTime;
			realtime += 1.0 / 60.0;
			RunStarts();
			RunPhase("Update");
			// Here physics runs after Update, as one step covering the whole frame's scaled time.
			// Unity steps physics before Update, in fixed increments of Time.fixedDeltaTime, so it
			// may take several steps in one frame or none.
			if (deltaTime > 0) Physics.Step((float)deltaTime);
			RunInvokes();
			RunCoroutines();
			foreach (Component c in components.ToArray())
				if (c is Animator animator && animator.live) animator.Tick(deltaTime);
			RunPhase("LateUpdate");
			// Here OnGUI is called once per frame, like the other phases. Unity calls it once per
			// GUI event, at least twice a frame for layout and repaint.
			RunPhase("OnGUI");
			ProcessDestroys();
			if (pendingLoad != null)
			{
				string next = pendingLoad;
				pendingLoad = null;
				LoadScene(next);
			}
			Input.EndFrame();
			Compact();
		}

		static void RunStarts()
		{
			for (int pass = 0; pass < 20; pass++)
			{
				bool any = false;
				foreach (Component c in components.ToArray())
				{
					if (c is MonoBehaviour mb && !mb.started && mb.live && !mb.destroyed)
					{
						mb.started = true;
						any = true;
						CallMagic(mb, "Start");
					}
				}
				if (!any) return;
			}
		}

		static void RunPhase(string method)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour mb && mb.live && mb.started && !mb.destroyed) CallMagic(mb, method);
		}

		internal static void Reset()
		{
			foreach (GameObject go in SceneObjects().ToList())
				if (!go.destroyed && go.transform.parentRef == null) DestroyGameObject(go);
			invokes.Clear();
			coroutines.Clear();
			pendingDestroys.Clear();
			pendingLoad = null;
			Compact();
			time = 0;
			deltaTime = 0;
			realtime = 0;
			frameCount = 0;
			timeScale = 1f;
			Time.fixedDeltaTime = 0.02f;
			Input.ResetState();
			AudioListener.volume = 1f;
			GUI.ResetState();
			Physics.ResetState();
			Application.loadedLevelName = "";
		}

		// ---- Script messages ----

		static readonly Dictionary<(Type, string), List<MethodInfo>> methodCache = new Dictionary<(Type, string), List<MethodInfo>>();

		// Instance methods of that name, public or private, from the script's class up to MonoBehaviour; most derived first.
		static List<MethodInfo> Methods(Type type, string name)
		{
			if (methodCache.TryGetValue((type, name), out List<MethodInfo> list)) return list;
			list = new List<MethodInfo>();
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != name || m.IsGenericMethodDefinition) continue;
					MethodInfo baseDef = m.GetBaseDefinition();
					if (list.Any(x => x.GetBaseDefinition() == baseDef)) continue;
					list.Add(m);
				}
			}
			methodCache[(type, name)] = list;
			return list;
		}

		static void Call(MonoBehaviour mb, MethodInfo m, object[] args)
		{
			try
			{
				object result = m.Invoke(mb, args);
				if (result is IEnumerator routine) StartCoroutine(mb, routine, m.Name);
			}
			catch (TargetInvocationException e)
			{
				LogException(e.InnerException ?? e, mb.GetType().Name + "." + m.Name);
			}
		}

		static readonly Dictionary<(Type, string), MethodInfo> noArgCache = new Dictionary<(Type, string), MethodInfo>();

		// The script's method of that name taking no parameters, or null.
		static MethodInfo NoArgMethod(Type type, string name)
		{
			if (!noArgCache.TryGetValue((type, name), out MethodInfo found))
				noArgCache[(type, name)] = found = Methods(type, name).FirstOrDefault(m => m.GetParameters().Length == 0);
			return found;
		}

		internal static void CallMagic(MonoBehaviour mb, string name)
		{
			MethodInfo m = NoArgMethod(mb.GetType(), name);
			if (m != null) Call(mb, m, null);
		}

		// A message with one argument; the script's method may also take none.
		internal static void CallMagic(MonoBehaviour mb, string name, object arg)
		{
			List<MethodInfo> methods = Methods(mb.GetType(), name);
			foreach (MethodInfo m in methods)
			{
				ParameterInfo[] ps = m.GetParameters();
				if (ps.Length == 1 && (arg == null || ps[0].ParameterType.IsInstanceOfType(arg))) { Call(mb, m, new[] { arg }); return; }
			}
			foreach (MethodInfo m in methods)
				if (m.GetParameters().Length == 0) { Call(mb, m, null); return; }
		}

		// OnTriggerEnter / OnCollisionEnter go to every script on the object, enabled or not, as in Unity.
		internal static void SendPhysicsMessage(GameObject go, string name, object arg)
		{
			if (go == null || go.destroyed || !go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour mb && !mb.destroyed) CallMagic(mb, name, arg);
		}

		internal static void SendMessage(GameObject go, string methodName, object value, bool hasValue)
		{
			bool received = false;
			if (!go.destroyed && go.activeInHierarchy)
			{
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour mb && !mb.destroyed && TrySend(mb, methodName, value, hasValue)) received = true;
			}
			if (!received)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		static bool TrySend(MonoBehaviour mb, string name, object value, bool hasValue)
		{
			List<MethodInfo> methods = Methods(mb.GetType(), name);
			if (methods.Count == 0) return false;
			if (hasValue)
			{
				foreach (MethodInfo m in methods)
				{
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length == 1 && TryConvert(value, ps[0].ParameterType, out object converted)) { Call(mb, m, new[] { converted }); return true; }
				}
			}
			foreach (MethodInfo m in methods)
				if (m.GetParameters().Length == 0) { Call(mb, m, null); return true; }
			Debug.LogError("Failed to call function " + name + " of class " + mb.GetType().Name + "\nCalling function " + name + " with " + (hasValue ? "a parameter of type " + (value?.GetType().Name ?? "null") : "no parameters") + " but the function requires " + methods[0].GetParameters().Length + ".");
			return true;
		}

		// Values pass as they are; text sent by the host is read as the number or enum the method takes.
		static bool TryConvert(object value, Type type, out object result)
		{
			result = null;
			if (value == null) { result = type.IsValueType ? Activator.CreateInstance(type) : null; return true; }
			if (type.IsInstanceOfType(value)) { result = value; return true; }
			try
			{
				// Unity's SendMessage passes the value as it is, so there a string reaches only a
				// string parameter. Reading text as an enum or number happens only in this stub.
				if (type.IsEnum && value is string s) { result = Enum.Parse(type, s, true); return true; }
				if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(type) && !type.IsEnum)
				{
					result = Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
					return true;
				}
			}
			catch (Exception) { }
			return false;
		}

		// ---- Invoke ----

		internal static void AddInvoke(MonoBehaviour owner, string method, float delay, float rate)
		{
			if (owner.destroyed) return;
			invokes.Add(new InvokeEntry { owner = owner, method = method, due = time + delay, rate = rate, frame = frameCount });
		}

		internal static void CancelInvoke(MonoBehaviour owner, string method)
		{
			foreach (InvokeEntry e in invokes)
				if (ReferenceEquals(e.owner, owner) && (method == null || e.method == method)) e.cancelled = true;
		}

		static void RunInvokes()
		{
			List<InvokeEntry> due = invokes.Where(e => !e.cancelled && e.frame < frameCount && e.due <= time + 1e-6).OrderBy(e => e.due).ToList();
			foreach (InvokeEntry e in due)
			{
				for (int calls = 0; calls < 1000 && !e.cancelled && e.due <= time + 1e-6; calls++)
				{
					if (e.owner.destroyed) { e.cancelled = true; break; }
					if (e.rate > 0) e.due += e.rate;
					else e.cancelled = true;
					MethodInfo m = NoArgMethod(e.owner.GetType(), e.method);
					if (m == null) Debug.LogError("Trying to Invoke method: " + e.owner.GetType().Name + "." + e.method + " couldn't be called.");
					else Call(e.owner, m, null);
				}
			}
			invokes.RemoveAll(e => e.cancelled);
		}

		// ---- Coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			if (routine == null) return null;
			if (owner.destroyed || owner.go == null || !owner.go.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine { owner = owner, methodName = name };
			c.stack.Push(routine);
			coroutines.Add(c);
			Step(c);
			return c;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, string methodName)
		{
			MethodInfo chosen = Methods(owner.GetType(), methodName).FirstOrDefault(m => typeof(IEnumerator).IsAssignableFrom(m.ReturnType) && m.GetParameters().Length == 0);
			if (chosen == null)
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			IEnumerator routine;
			try { routine = (IEnumerator)chosen.Invoke(owner, null); }
			catch (TargetInvocationException e) { LogException(e.InnerException ?? e, owner.GetType().Name + "." + methodName); return null; }
			return StartCoroutine(owner, routine, methodName);
		}

		internal static void StopCoroutines(MonoBehaviour owner)
		{
			foreach (Coroutine c in coroutines)
				if (ReferenceEquals(c.owner, owner) && !c.done) c.done = true;
		}

		// Runs the coroutine to its next yield; a yielded IEnumerator runs nested at once.
		static void Step(Coroutine c)
		{
			while (!c.done)
			{
				IEnumerator top = c.stack.Peek();
				bool moved;
				try { moved = top.MoveNext(); }
				catch (Exception e)
				{
					LogException(e, c.owner.GetType().Name + "." + (c.methodName ?? "coroutine"));
					c.done = true;
					return;
				}
				if (c.done) return;
				if (!moved)
				{
					c.stack.Pop();
					if (c.stack.Count == 0) { c.done = true; return; }
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator nested) { c.stack.Push(nested); continue; }
				c.waitingFor = y;
				c.yieldFrame = frameCount;
				if (y is WaitForSeconds w) c.resumeAt = time + w.seconds;
				return;
			}
		}

		static bool CanResume(Coroutine c)
		{
			if (frameCount <= c.yieldFrame) return false;
			switch (c.waitingFor)
			{
				case WaitForSeconds _: return time + 1e-6 >= c.resumeAt;
				case Coroutine other: return other.done;
				// Any other yielded value, an AsyncOperation included, resumes on the next frame
				// here. Unity holds a coroutine that yields an AsyncOperation until that operation
				// completes.
				default: return true;
			}
		}

		static void RunCoroutines()
		{
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (c.done) continue;
				MonoBehaviour o = c.owner;
				if (o.destroyed || o.go == null || o.go.destroyed || !o.go.activeInHierarchy) { c.done = true; continue; }
				if (CanResume(c)) Step(c);
			}
			coroutines.RemoveAll(c => c.done);
		}
	}
}
