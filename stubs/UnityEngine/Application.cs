// Stand-in for the Unity engine (UnityEngine): Time, Screen, Application (LoadLevel, OpenURL, Quit), Debug, Gizmos and WWW.EscapeURL.
using System;
using System.Globalization;

namespace UnityEngine
{
	public static class Time
	{
		public static float time => (float)Engine.time;
		public static float deltaTime => (float)Engine.deltaTime;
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
		Android = 11
	}

	public class AsyncOperation : YieldInstruction { }

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		public static RuntimePlatform platform => RuntimePlatform.Android;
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
		}

		public static void OpenURL(string url) => Engine.Log("OpenURL: " + url);
		public static void Quit() => Engine.Log("Application.Quit");
	}

	public static class Debug
	{
		static string Text(object message) => message == null ? "Null" : Convert.ToString(message, CultureInfo.InvariantCulture);

		public static void Log(object message) => Engine.Log(Text(message));
		public static void LogError(object message) => Engine.Log(Text(message));

		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	public static class Gizmos
	{
		public static Color color { get; set; } = Color.white;
		public static void DrawSphere(Vector3 center, float radius) { }
		public static void DrawWireSphere(Vector3 center, float radius) { }
	}

	public class WWW
	{
		// Unity's escaping: spaces become '+', everything else outside letters and digits is %-encoded.
		public static string EscapeURL(string s) => System.Net.WebUtility.UrlEncode(s);
	}
}
