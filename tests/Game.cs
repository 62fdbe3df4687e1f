// Test helper: starts the host's scenes on a fresh PlayerPrefs file and drives them with the host's commands.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
	static bool registered;
	public static readonly List<string> Log = new List<string>();

	/// <summary>Fresh engine and PlayerPrefs; `prefs` sets what the test starts from; then the scene loads.</summary>
	public static void Start(string scene, Action prefs = null)
	{
		EngineHost.Reset();
		if (!registered)
		{
			Scenes.RegisterAll();
			EngineHost.Logged += Log.Add;
			registered = true;
		}
		string file = Path.Combine(Path.GetTempPath(), "archery-tests-" + Environment.ProcessId + ".prefs");
		File.Delete(file);
		PlayerPrefs.FilePath = file;
		if (prefs != null)
			prefs();
		Log.Clear();
		EngineHost.LoadScene(scene);
		EngineHost.Frame();
	}

	/// <summary>Runs host commands, one per line.</summary>
	public static void Do(string commands)
	{
		foreach (string line in commands.Split('\n'))
			Shell.Execute(line);
	}

	public static string Show(string name)
	{
		return Shell.Show(name);
	}

	public static bool Logged(string text)
	{
		return Log.Exists(l => l.Contains(text));
	}
}
