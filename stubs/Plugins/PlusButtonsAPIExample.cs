// Stand-in for PlusButtonsAPIExample (the Google+ button plugin's script): records whether the buttons show.
using UnityEngine;

public class PlusButtonsAPIExample : MonoBehaviour {
	public static PlusButtonsAPIExample mee;
	public bool buttonsShown = true;

	void Awake() { mee = this; }
	public void HideButtons() { buttonsShown = false; }
	public void ShoweButtons() { buttonsShown = true; }
}
