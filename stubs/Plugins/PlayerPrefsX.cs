// Stand-in for PlayerPrefsX (the PlayerPrefs extension script): a string array stored in PlayerPrefs as one string joined by "|".
using UnityEngine;

public static class PlayerPrefsX {
	public static bool SetStringArray(string key, string[] stringArray) {
		PlayerPrefs.SetString(key, string.Join("|", stringArray));
		return true;
	}
}
