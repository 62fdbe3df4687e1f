/*
 * Shows floating "+N" score text as GUIText. TextUp reuses this object: it places it at the source
 * text's local x and y, makes it opaque at once, sets the label, then fades it out over a second
 * while it rises. The clone methods instead instantiate a prefab at the viewport point of a world
 * position, activate it and size its font to the screen width. The three display methods do
 * nothing when the source text is null.
 */
using UnityEngine;
using UnityEngine.UI;

public class Text_Up : MonoBehaviour {

	public static Text_Up myScript;

	public GameObject MainText;
	public GameObject MainText2;
	public GameObject Clone;
	public GameObject Clone2;

	void Awake()
	{
		myScript = this;
	}

	// Use this for initialization
	void Start () 
	{
		
	}

	void OnEnable()
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

	public void TextUp(GUIText Text_Source, int String_ToShow)
	{
		if(Text_Source != null)
		{
			transform.position = new Vector3(Text_Source.transform.localPosition.x, Text_Source.transform.localPosition.y, 50f);
			// A zero-time fade resets alpha to 1, so an earlier fade-out does not leave the label
			// invisible.
			iTween.FadeTo(gameObject, iTween.Hash("alpha", 1, "time", 0, "delay", 0, "easetype", iTween.EaseType.linear));
			GetComponent<GUIText>().text = "+" + String_ToShow.ToString();
			iTween.FadeTo(gameObject, iTween.Hash("alpha", 0, "time", 1, "delay", 0.1, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(gameObject, iTween.Hash( "y", transform.localPosition.y + 0.055f, "time", 1, "islocal", true, "delay", 0.01, "easetype", iTween.EaseType.easeOutSine));
		
			print("Text_Up");
		}
	}



	public void TextUpClone(GUIText Text_Source, int String_ToShow, Vector3 Pos)
	{
		if(Text_Source != null)
		{
			Clone = Instantiate(MainText, Camera.main.WorldToViewportPoint(Pos), Quaternion.identity) as GameObject;
			Clone.gameObject.SetActive(true);
			Clone.GetComponent<GUIText>().text = "+1";
			// Integer division: a 700-pixel-wide screen gives 700 / 35 = 20.
			Clone.GetComponent<GUIText>().fontSize = Screen.width / 35;
		}
	}

	public void TextUpClone2(GUIText Text_Source, int String_ToShow, Vector3 Pos)
	{
		if(Text_Source != null)
		{
			Clone2 = Instantiate(MainText2, Camera.main.WorldToViewportPoint(Pos), Quaternion.identity) as GameObject;
			Clone2.gameObject.SetActive(true);
			Clone2.GetComponent<GUIText>().text = "+1";
			Clone2.GetComponent<GUIText>().fontSize = Screen.width / 35;
		}
	}



}
