// Stand-in for the Unity engine (UnityEngine): Component, Behaviour, MonoBehaviour (Invoke, coroutines), yield instructions and script attributes.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject go;
		internal long order;
		internal bool awoken;
		internal bool live;

		public GameObject gameObject => go;
		public Transform transform => go?.transform;
		/// <summary>
		/// There is only a setter in this stub; Unity's Component.tag can also be read.
		/// </summary>
		public string tag { set => go.tag = value; }
		public override string name { get => go != null ? go.name : base.name; set { if (go != null) go.name = value; else base.name = value; } }

		public T GetComponent<T>() => go.GetComponent<T>();
		public T GetComponentInChildren<T>() => go.GetComponentInChildren<T>();
		public T[] GetComponentsInChildren<T>() => go.GetComponentsInChildren<T>();
		public T[] GetComponentsInChildren<T>(bool includeInactive) => go.GetComponentsInChildren<T>(includeInactive);

		// Whether the component counts as enabled (Behaviours have a switch; other components are always on).
		internal virtual bool IsSwitchedOn => true;
		// Engine hooks for built-in components (a clip that plays on enable, state copied on Instantiate).
		internal virtual void EngineEnable() { }
		internal virtual void EngineDisable() { }
		internal virtual void EngineCloned(Component original) { }
		internal virtual void ResetForClone()
		{
			go = null;
			awoken = false;
			live = false;
		}
	}

	public class Behaviour : Component
	{
		bool enabledFlag = true;

		public bool enabled
		{
			get => enabledFlag;
			set
			{
				if (enabledFlag == value) return;
				enabledFlag = value;
				if (go != null) Engine.RefreshComponent(this);
			}
		}
		public bool isActiveAndEnabled => enabledFlag && go != null && go.activeInHierarchy;
		internal override bool IsSwitchedOn => enabledFlag;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal override void ResetForClone()
		{
			base.ResetForClone();
			started = false;
		}

		public static void print(object message) => Debug.Log(message);

		public void Invoke(string methodName, float time) => Engine.AddInvoke(this, methodName, time, -1f);
		public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.AddInvoke(this, methodName, time, repeatRate);
		/// <summary>
		/// This stub has only the named CancelInvoke; Unity also has one with no arguments that
		/// cancels all of the script's invokes.
		/// </summary>
		public void CancelInvoke(string methodName) => Engine.CancelInvoke(this, methodName);

		public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine, null);
		public Coroutine StartCoroutine(string methodName) => Engine.StartCoroutine(this, methodName);
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	// A running coroutine: a stack of enumerators (nested IEnumerator yields run inside their caller).
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal string methodName;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal bool done;
		internal object waitingFor;
		internal double resumeAt;
		internal int yieldFrame;
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class RangeAttribute : Attribute
	{
		/// <summary>
		/// This stub ignores the bounds; Unity's RangeAttribute keeps them in its min and max
		/// fields.
		/// </summary>
		public RangeAttribute(float min, float max) { }
	}
}
