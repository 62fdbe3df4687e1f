// Stand-in for the Unity engine (UnityEngine): Animation (records the clip played) and Animator (parameters, and the state machine the scene data gives it).
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animation : Behaviour
	{
		// The clip last started by Play or CrossFade.
		public string LastPlayed { get; private set; }

		public bool Play(string animation)
		{
			LastPlayed = animation;
			return true;
		}
		public void CrossFade(string animation) => Play(animation);
	}

	public struct AnimatorStateInfo
	{
		internal string fullName;

		public int nameHash => Animator.StringToHash(fullName);
	}

	// States are full names ("Base Layer.idle"; a name without a layer gets "Base Layer."). Which state a parameter
	// leads to is scene data, as Unity's controller asset would be: AddTransition and AddTimedTransition.
	public class Animator : Behaviour
	{
		sealed class Transition
		{
			public string from;
			public string param;
			public bool value;
			public float seconds = -1f;
			public string to;
		}

		public float speed = 1f;
		Dictionary<string, bool> parameters = new Dictionary<string, bool>();
		List<Transition> transitions = new List<Transition>();
		string current = "";
		double timeInState;

		public string CurrentState => current;

		static string Full(string state) => state == null ? null : (state.IndexOf('.') >= 0 ? state : "Base Layer." + state);

		// fromState null = from any state. Taken when the bool parameter equals value (checked each frame).
		public void AddTransition(string fromState, string param, bool value, string toState) =>
			transitions.Add(new Transition { from = Full(fromState), param = param, value = value, to = Full(toState) });

		// Taken after that much game time (times speed) in fromState.
		public void AddTimedTransition(string fromState, float seconds, string toState) =>
			transitions.Add(new Transition { from = Full(fromState), seconds = seconds, to = Full(toState) });

		public void Play(string stateName) => Play(stateName, -1, 0f);
		public void Play(string stateName, int layer, float normalizedTime)
		{
			current = Full(stateName) ?? "";
			timeInState = 0;
		}

		public static int StringToHash(string name)
		{
			unchecked
			{
				uint h = 2166136261;
				foreach (char c in name ?? "") { h ^= c; h *= 16777619; }
				return (int)h;
			}
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo { fullName = current };

		public void SetBool(string name, bool value) => parameters[name] = value;

		// Unity's animation step, after the scripts' Update: at most one transition a frame.
		internal void Tick(double dt)
		{
			timeInState += dt * speed;
			foreach (Transition t in transitions)
			{
				if (t.to == current || (t.from != null && t.from != current)) continue;
				if (t.seconds >= 0f ? timeInState + 1e-6 >= t.seconds : parameters.GetValueOrDefault(t.param) == t.value)
				{
					current = t.to;
					timeInState = 0;
					return;
				}
			}
		}

		internal override void EngineCloned(Component original)
		{
			parameters = new Dictionary<string, bool>(parameters);
			transitions = new List<Transition>(transitions);
		}
	}
}
