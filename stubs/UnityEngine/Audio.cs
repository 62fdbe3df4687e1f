// Stand-in for the Unity engine (UnityEngine): AudioSource, AudioClip (blank placeholders) and AudioListener. Nothing is heard: playing is state.
namespace UnityEngine
{
	// A placeholder clip: a name and a length in seconds.
	public class AudioClip : Object
	{
		public float length { get; private set; }

		public AudioClip(string name) : this(name, 1f) { }
		public AudioClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;
		public bool playOnAwake = true;

		bool playing;
		double startedAt;

		// Playing from Play until Stop, or until the clip's length has passed in real time when not looping.
		public bool isPlaying
		{
			get
			{
				if (!playing || clip == null) return false;
				if (!loop && Engine.realtime - startedAt >= clip.length - 1e-6) { playing = false; return false; }
				return true;
			}
		}

		public void Play()
		{
			if (clip == null) return;
			playing = true;
			startedAt = Engine.realtime;
		}
		public void Stop() { playing = false; }

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => PlayClipAtPoint(clip, position, 1f);
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) =>
			Engine.Log("PlayClipAtPoint: " + (clip != null ? clip.name : "null"));

		internal override void EngineEnable()
		{
			if (playOnAwake && clip != null) Play();
		}
		internal override void EngineDisable() => Stop();
		internal override void EngineCloned(Component original)
		{
			playing = false;
		}
	}

	public class AudioListener : Behaviour
	{
		public static float volume { get; set; } = 1f;
	}
}
