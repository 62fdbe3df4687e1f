// The host's commands: the input, button wiring and inspection that Unity's player and editor would give.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every command ends by advancing the engine in its own way, so a script of commands is the only
/// clock the scene sees.
/// </summary>
public static class Shell
{
	/// <summary>Runs one command line; false on quit.</summary>
	public static bool Execute(string line)
	{
		// Runs of spaces and tabs collapse, so a blank or whitespace-only line yields no words and
		// is skipped while the shell keeps running.
		string[] w = line.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return true;
		switch (w[0])
		{
			// The press and the release each get their own frame, so scripts polling input see the
			// button go down in one frame and up in the next.
			case "click":
				EngineHost.MouseDown(F(w[1]), F(w[2]));
				EngineHost.Frame();
				EngineHost.MouseUp(F(w[1]), F(w[2]));
				EngineHost.Frame();
				break;
			case "down":
				EngineHost.MouseDown(F(w[1]), F(w[2]));
				EngineHost.Frame();
				break;
			case "move":
				EngineHost.MouseMove(F(w[1]), F(w[2]));
				EngineHost.Frame();
				break;
			case "up":
				EngineHost.MouseUp(F(w[1]), F(w[2]));
				EngineHost.Frame();
				break;
			case "key":
				// The name must match a KeyCode member exactly, for example "key Escape".
				EngineHost.Key((KeyCode)Enum.Parse(typeof(KeyCode), w[1]));
				EngineHost.Frame();
				break;
			case "send":
				// The syntax is object, message, then an optional argument; words after the third
				// are rejoined with single spaces and passed through Arg, so "send Store Buy 2"
				// delivers the int 2.
				GameObject target = Find(w[1]);
				if (target == null)
					Console.WriteLine("no object " + w[1]);
				else if (w.Length > 3)
					target.SendMessage(w[2], Arg(string.Join(" ", w.Skip(3))));
				else
					target.SendMessage(w[2]);
				EngineHost.Frame();
				break;
			case "wait":
				// This runs the engine for the given number of seconds rather than a single frame.
				EngineHost.Run(F(w[1]));
				break;
			case "show":
				Console.WriteLine(Show(string.Join(" ", w.Skip(1))));
				break;
			case "prefs":
				// The raw prefs file is printed; before anything has been saved it prints nothing.
				if (File.Exists(PlayerPrefs.FilePath))
					Console.Write(File.ReadAllText(PlayerPrefs.FilePath));
				break;
			case "load":
				EngineHost.LoadScene(w[1]);
				EngineHost.Frame();
				break;
			case "quit":
				return false;
			default:
				Console.WriteLine("unknown command: " + w[0]);
				break;
		}
		return true;
	}

	static float F(string s)
	{
		// Invariant culture makes "0.5" parse the same on any machine locale.
		return float.Parse(s, CultureInfo.InvariantCulture);
	}

	static object Arg(string s)
	{
		int i;
		float f;
		// Int is tried before float, so "3" arrives as an int, "2.5" and "1e3" (1000) as floats,
		// and anything else as the string itself.
		if (int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out i))
			return i;
		if (float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out f))
			return f;
		return s;
	}

	/// <summary>An object by name, active ones first, or by path "/A/B".</summary>
	public static GameObject Find(string name)
	{
		if (name.StartsWith("/"))
			return GameObject.Find(name);
		// Without a leading slash, the search also covers inactive objects; a stable sort puts
		// active matches first and otherwise keeps AllObjects order. It returns null when nothing
		// has the name.
		return EngineHost.AllObjects.Where(g => g.name == name).OrderBy(g => g.activeInHierarchy ? 0 : 1).FirstOrDefault();
	}

	/// <summary>What `show` prints: active state, position, text, what is drawn and what plays.</summary>
	public static string Show(string name)
	{
		GameObject go = Find(name);
		if (go == null)
			return "no object " + name;
		Vector3 p = go.transform.position;
		// Positions are printed with at most three decimals, so 1.23456 shows as 1.235 and 2 shows
		// as 2.
		string s = string.Format(CultureInfo.InvariantCulture, "{0}: active={1} position=({2:0.###}, {3:0.###}, {4:0.###})", go.name, go.activeInHierarchy, p.x, p.y, p.z);
		if (go.GetComponent<GUIText>() != null)
			s += " text=\"" + go.GetComponent<GUIText>().text + "\" fontSize=" + go.GetComponent<GUIText>().fontSize;
		if (go.GetComponent<Text>() != null)
			s += " text=\"" + go.GetComponent<Text>().text + "\" color=" + go.GetComponent<Text>().color;
		if (go.GetComponent<TextMesh>() != null)
			s += " text=\"" + go.GetComponent<TextMesh>().text + "\"";
		if (go.GetComponent<GUITexture>() != null)
			s += " guitexture=" + (go.GetComponent<GUITexture>().enabled ? "on" : "off") + string.Format(CultureInfo.InvariantCulture, " alpha={0:0.##}", go.GetComponent<GUITexture>().color.a);
		if (go.GetComponent<Image>() != null)
			s += " image=" + (go.GetComponent<Image>().enabled ? "on" : "off") + string.Format(CultureInfo.InvariantCulture, " alpha={0:0.##}", go.GetComponent<Image>().color.a);
		if (go.GetComponent<Renderer>() != null)
			s += " renderer=" + (go.GetComponent<Renderer>().enabled ? "on" : "off");
		if (go.GetComponent<Camera>() != null)
			s += " camera=" + (go.GetComponent<Camera>().enabled ? "on" : "off");
		// AudioListener.volume is global, so it is reported only on the MainCamera-tagged object.
		if (go.tag == "MainCamera")
			s += string.Format(CultureInfo.InvariantCulture, " listener volume={0:0.##}", AudioListener.volume);
		AudioSource audio = go.GetComponent<AudioSource>();
		if (audio != null)
			s += " audio=" + (audio.clip != null ? audio.clip.name : "none") + (audio.isPlaying ? " playing" : " stopped") + string.Format(CultureInfo.InvariantCulture, " volume={0:0.##}", audio.volume);
		if (go.GetComponent<NcParticleSystem>() != null)
			s += " particles=" + (go.GetComponent<NcParticleSystem>().enabled ? "on" : "off");
		if (go.GetComponent<Animation>() != null)
			s += " animation=" + go.GetComponent<Animation>().LastPlayed;
		if (go.GetComponent<Animator>() != null)
			s += " animator=" + go.GetComponent<Animator>().CurrentState;
		Vector3 scale = go.transform.localScale;
		s += string.Format(CultureInfo.InvariantCulture, " scale=({0:0.##}, {1:0.##}, {2:0.##})", scale.x, scale.y, scale.z);
		return s;
	}
}
