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
		public float pitch = 1f;
		public bool loop;
		public bool mute;
		public bool playOnAwake = true;

		bool playing;
		bool paused;
		double startedAt;
		double pausedAt;
		double oneShotEnd = -1;

		// The last clip started by Play or PlayOneShot.
		public AudioClip LastPlayed { get; private set; }

		// Playing from Play until Stop, or until the clip's length has passed in real time when not looping.
		public bool isPlaying
		{
			get
			{
				if (Engine.realtime < oneShotEnd) return true;
				if (!playing || paused || clip == null) return false;
				if (!loop && Engine.realtime - startedAt >= clip.length - 1e-6) { playing = false; return false; }
				return true;
			}
		}

		public void Play()
		{
			if (clip == null) return;
			playing = true;
			paused = false;
			startedAt = Engine.realtime;
			LastPlayed = clip;
		}
		public void Play(ulong delay) => Play();
		public void Stop() { playing = false; paused = false; oneShotEnd = -1; }
		public void Pause()
		{
			if (!playing || paused) return;
			paused = true;
			pausedAt = Engine.realtime;
		}
		public void UnPause()
		{
			if (!paused) return;
			paused = false;
			startedAt += Engine.realtime - pausedAt;
		}
		public void PlayOneShot(AudioClip clip) => PlayOneShot(clip, 1f);
		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			if (clip == null) return;
			LastPlayed = clip;
			oneShotEnd = System.Math.Max(oneShotEnd, Engine.realtime + clip.length);
		}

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
			paused = false;
			oneShotEnd = -1;
		}
	}

	public class AudioListener : Behaviour
	{
		public static float volume { get; set; } = 1f;
		public static bool pause { get; set; }
	}
}
