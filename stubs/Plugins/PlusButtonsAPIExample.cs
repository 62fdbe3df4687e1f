// Stand-in for PlusButtonsAPIExample (the Google+ button plugin's script): the buttons' show and hide calls do nothing.
using UnityEngine;

public class PlusButtonsAPIExample : MonoBehaviour {
	public static PlusButtonsAPIExample mee;

	void Awake() { mee = this; }
	public void HideButtons() { }
	public void ShoweButtons() { }
}
