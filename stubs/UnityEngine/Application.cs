// Stand-in for the Unity engine (UnityEngine): Time, Screen, Application (LoadLevel, OpenURL, Quit), Debug, Gizmos and WWW.EscapeURL.
using System;
using System.Globalization;

namespace UnityEngine
{
	public static class Time
	{
		public static float time => (float)Engine.time;
		public static float deltaTime => (float)Engine.deltaTime;
		public static float unscaledDeltaTime => Engine.frameCount > 0 ? 1f / 60f : 0f;
		public static float unscaledTime => (float)Engine.realtime;
		public static float realtimeSinceStartup => (float)Engine.realtime;
		public static float timeSinceLevelLoad => (float)(Engine.time - Engine.levelLoadTime);
		public static int frameCount => Engine.frameCount;
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float timeScale
		{
			get => Engine.timeScale;
			set
			{
				if (value < 0f) { Debug.LogError("Time.timeScale is out of range. The value must be zero or more."); return; }
				Engine.timeScale = value;
			}
		}
	}

	public static class Screen
	{
		public static int width => 1280;
		public static int height => 800;
		public static int sleepTimeout { get; set; } = -2;
	}

	public enum RuntimePlatform
	{
		OSXEditor = 0,
		OSXPlayer = 1,
		WindowsPlayer = 2,
		WindowsEditor = 7,
		IPhonePlayer = 8,
		Android = 11,
		LinuxPlayer = 13,
		LinuxEditor = 16,
		WebGLPlayer = 17
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; private set; }
		public float progress { get; private set; }
		public bool allowSceneActivation { get; set; } = true;
		public int priority { get; set; }

		internal void Finish()
		{
			isDone = true;
			progress = 1f;
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		public static int loadedLevel { get; internal set; } = -1;
		public static RuntimePlatform platform => RuntimePlatform.Android;
		public static bool isPlaying => true;
		public static bool isEditor => false;
		public static bool isMobilePlatform => true;
		public static int targetFrameRate { get; set; } = -1;

		// The load happens at the end of the current frame, through the scene builders the host registered.
		public static void LoadLevel(string name)
		{
			string scene = Engine.ResolveScene(name);
			if (scene == null)
			{
				Debug.LogError("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			Engine.pendingLoad = scene;
			Engine.pendingAsync = null;
		}

		public static AsyncOperation LoadLevelAsync(string name)
		{
			string scene = Engine.ResolveScene(name);
			if (scene == null)
			{
				Debug.LogError("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
				return null;
			}
			AsyncOperation op = new AsyncOperation();
			Engine.pendingLoad = scene;
			Engine.pendingAsync = op;
			return op;
		}

		public static void OpenURL(string url) => Engine.Log("OpenURL: " + url);
		public static void Quit() => Engine.Log("Application.Quit");
	}

	public static class Debug
	{
		static string Text(object message) => message == null ? "Null" : Convert.ToString(message, CultureInfo.InvariantCulture);

		public static void Log(object message) => Engine.Log(Text(message));
		public static void Log(object message, Object context) => Engine.Log(Text(message));
		public static void LogWarning(object message) => Engine.Log(Text(message));
		public static void LogWarning(object message, Object context) => Engine.Log(Text(message));
		public static void LogError(object message) => Engine.Log(Text(message));
		public static void LogError(object message, Object context) => Engine.Log(Text(message));
		public static void LogFormat(string format, params object[] args) => Engine.Log(string.Format(CultureInfo.InvariantCulture, format, args));
		public static void LogException(Exception exception) => Engine.LogException(exception, null);

		public static void DrawRay(Vector3 start, Vector3 dir) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }
		public static void DrawLine(Vector3 start, Vector3 end) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
	}

	public static class Gizmos
	{
		public static Color color { get; set; } = Color.white;
		public static void DrawSphere(Vector3 center, float radius) { }
		public static void DrawWireSphere(Vector3 center, float radius) { }
		public static void DrawLine(Vector3 from, Vector3 to) { }
	}

	public class WWW
	{
		// Unity's escaping: spaces become '+', everything else outside letters and digits is %-encoded.
		public static string EscapeURL(string s) => System.Net.WebUtility.UrlEncode(s);
		public static string UnEscapeURL(string s) => System.Net.WebUtility.UrlDecode(s);
	}
}
