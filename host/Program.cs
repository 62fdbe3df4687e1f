// The start: does Unity's part for the game in src/. Registers the scenes and prefabs, loads MenuPage (or the
// scene named as the argument) and runs frames while it reads commands from standard input (see Shell).
using System;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		PlayerPrefs.FilePath = Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt";
		Scenes.RegisterAll();
		EngineHost.LoadScene(args.Length > 0 ? args[0] : "MenuPage");
		EngineHost.Frame();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (!Shell.Execute(line))
				break;
		}
	}
}
