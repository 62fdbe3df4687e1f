/*
 * Stores the chosen character in statics that MenuCamera reads to pick its model, then loads
 * CharacterSelection; Escape returns to the level select for the current mode.
 */
using UnityEngine;
using UnityEngine.UI;
using Prime31;	
public  class Character : MonoBehaviour {
	public static int selected;
	public static int character=1;
	/// <summary>
	/// Once selected is 1, every later Awake goes straight to CharacterSelection.
	/// </summary>
	void Awake() {
		if(selected==1){
			Application.LoadLevel("CharacterSelection");
		}
	}
	void Start () {

	}
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Invoke("PreviousPage", 0.5f);
		}
	}
	void PreviousPage(){
		if (!MenuPage.timerModeBool) {
			Application.LoadLevel("SelectLevel");
		}
		if (MenuPage.timerModeBool) {
			Application.LoadLevel("SelectLevelTimeMode");		
		}
	}
	public void Character1Selected(){
		selected = 1;
		character = 1;
		Application.LoadLevel ("CharacterSelection");
	}
	public void Character2Selected(){
		selected = 1;
		character = 2;
		Application.LoadLevel ("CharacterSelection");
	}
}
