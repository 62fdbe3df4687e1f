// Stand-in for the Unity engine (UnityEngine): PlayerPrefs, kept in a plain text file (one "key<TAB>type<TAB>value" line per key).
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string filePath = "playerprefs.txt";
		static bool loaded;

		// Setting the path loads that file (an absent file means no prefs); every change is written through to it.
		public static string FilePath
		{
			get => filePath;
			set
			{
				filePath = value;
				loaded = false;
				Load();
			}
		}

		public static int GetInt(string key) => GetInt(key, 0);
		public static int GetInt(string key, int defaultValue) { Load(); return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static string GetString(string key) => GetString(key, "");
		public static string GetString(string key, string defaultValue) { Load(); return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static bool HasKey(string key) { Load(); return values.ContainsKey(key); }

		public static void SetInt(string key, int value) => Set(key, value);
		public static void SetString(string key, string value) => Set(key, value ?? "");

		public static void DeleteKey(string key)
		{
			Load();
			values.Remove(key);
			Write();
		}

		static void Set(string key, object value)
		{
			Load();
			// Each Set and DeleteKey rewrites the whole file at once; Unity keeps changes in
			// memory and writes them on PlayerPrefs.Save or when the application quits.
			values[key] = value;
			Write();
		}

		static void Load()
		{
			if (loaded) return;
			loaded = true;
			values.Clear();
			if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath)) return;
			foreach (string line in File.ReadAllLines(filePath))
			{
				string[] parts = line.Split('\t');
				if (parts.Length != 3) continue;
				string key = Unescape(parts[0]), text = Unescape(parts[2]);
				switch (parts[1])
				{
					case "int": if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) values[key] = i; break;
					case "float": if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out float f)) values[key] = f; break;
					case "string": values[key] = text; break;
				}
			}
		}

		static void Write()
		{
			if (string.IsNullOrEmpty(filePath)) return;
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, object> kv in new SortedDictionary<string, object>(values, System.StringComparer.Ordinal))
			{
				string type = kv.Value is int ? "int" : kv.Value is float ? "float" : "string";
				string text = kv.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture) : System.Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
				sb.Append(Escape(kv.Key)).Append('\t').Append(type).Append('\t').Append(Escape(text)).Append('\n');
			}
			string dir = Path.GetDirectoryName(Path.GetFullPath(filePath));
			if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
			File.WriteAllText(filePath, sb.ToString());
		}

		static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
		static string Unescape(string s)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] == '\\' && i + 1 < s.Length)
				{
					char n = s[++i];
					sb.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
				}
				else sb.Append(s[i]);
			}
			return sb.ToString();
		}
	}
}
