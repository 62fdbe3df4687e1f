using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Font size scales with screen width: 1080 px / 50 gives 21.
/// </summary>
public class TextSizer : MonoBehaviour {

	public GUIText[] Texts;
	int TextValue;
	public int Value;

	// Use this for initialization
	void Awake () 
	{
		TextValue = Screen.width;

		// A zero divisor from the Inspector would throw in Start, so 50 is used instead.
		if(Value == 0)
		{
			Value = 50;

		}
	}

	/// <summary>
	/// Runs after Awake, so Value is already defaulted when the division happens.
	/// </summary>
	void Start ()
	{
		for(int i=0; i < Texts.Length; i++)
		{
			Texts[i].fontSize = TextValue / Value;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
