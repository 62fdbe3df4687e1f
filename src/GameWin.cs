/*
 * Runs the level-complete screen. Start scales the background sprites to the screen, sizes and
 * places GUITexture buttons from a 1366x768 layout, starts the iTween entrances, adds Score to
 * TotalScore, unlocks the next level and shows an ad 0.85 s later. Update polls the home and more
 * buttons every frame, and OnGUI draws the total score.
 */
using UnityEngine;
using System;

public class GameWin : MonoBehaviour {

	public GUITexture achGui, lidGui, moreGui, sharGui, homeGui2, boardGui, title;
	Vector3 homeGuiPos = new Vector3(1.0f, 0.375f, 3);
	Vector3 moreGuiPos = new Vector3(1.0f, 0.375f, 3);
	
	
	Vector3 boardGuiPos = new Vector3(0.225f, 0.45f, 1);
	Color defaultColor = new Color(0.5f, 0.5f, 0.5f, 0.5f);
	Color clickColor = new Color(0.15f, 0.15f, 0.15f, 0.416f);
	
	float buildTexPageWidth = 1366;
	float buildTexPageHeight = 768;
	public SpriteRenderer [] sr;

	/// <summary>
	/// Scales each sprite so its width matches the camera's view width. For example,
	/// orthographicSize 5 on a 1366x768 screen gives a view 10 units high and 10/768*1366 ≈ 17.8
	/// units wide, so an 8.9-unit sprite gets scale 2. The loop returns at the first null entry,
	/// which leaves later sprites unscaled.
	/// </summary>
	void fitCameraWidth ()
	{
		for(int i=0;i<sr.Length;i++)
		{
			if (sr[i]==null)
			{
				return;
			}
			sr[i].sprite.texture.filterMode = FilterMode.Point;
			double actualWidth = sr[i].sprite.bounds.size.x;
			double camViewWidth = Camera.main.orthographicSize * 2.0;
			double targetWidth = (camViewWidth / Screen.height) * Screen.width;
			sr[i].gameObject.transform.localScale = (new Vector2(1.0f,1.0f) * (float)(targetWidth / actualWidth));
		}
	}
	
	public GUISkin gskin;
	bool hideGui;
	GUITexture currentClickBtn; 


	// Use this for initialization
	void Start () {
		fitCameraWidth();
		ControlFontSize(gskin);
		
		//size titles
		GuiTextureSizer(title, 360, 104);
		GuiTextureSizer(homeGui2, 132, 132);
		
		GuiTextureSizer(moreGui, 132, 132);
		GuiTextureSizer(boardGui, 704, 240);
		
		homeGui2.transform.position = homeGuiPos;
		moreGui.transform.position = moreGuiPos;
		boardGui.transform.position = boardGuiPos;
		TweenPage();
		// This runs each time the win screen starts, so TotalScore grows by this level's Score
		// every time the page opens.
		PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + PlayerPrefs.GetInt("Score"));
		Invoke ("ShowAd", 0.85f);
	}
	void ShowAd ()
	{
		// The ad call is skipped when gameConfigs.mee is absent.
		if(gameConfigs.mee)
		{
			gameConfigs.mee.runActions(gameConfigs.LEVELCOMPLETE_page,2);
		}
	}
	
	
	void TweenPage(){
		Debug.Log ("LevelComplete");
		iTween.MoveTo(title.gameObject, iTween.Hash("x", 0.36, "time", 0.1, "delay", 0.4, "easetype", "spring"));
		iTween.MoveTo(homeGui2.gameObject, iTween.Hash("x", 0.30, "time", 0.1, "delay", 0.4, "easetype", "spring"));
		iTween.FadeTo(boardGui.gameObject, iTween.Hash("alpha", 1, "time", 0.1, "delay", 0.2, "easetype", "easeInQuad"));
		iTween.MoveTo(moreGui.gameObject, iTween.Hash("x", 0.6, "time", 0.1, "delay", 0.36, "easetype", "spring"));
		
		UnLockLevel();
	}
	void UnLockLevel ()
	{
		// Unlocks one more level only when the finished level is the highest one unlocked, so
		// replaying earlier levels changes nothing; classic mode never unlocks. Time attack keeps its own count.
		string unlockKey = MenuPage.timerModeBool ? gameEnum.TMLvlUnlocked : gameEnum.LevelsUnlocked;
		if(PlayerPrefs.GetInt("Level")>=PlayerPrefs.GetInt(unlockKey) && !MenuPage.classicMode)
		{
			PlayerPrefs.SetInt(unlockKey,PlayerPrefs.GetInt(unlockKey)+1);
		}
	}
	// Update is called once per frame
	void Update () {
		ButtonEvent ();
	}
	
	void  OnGUI (){
		if (!hideGui)
		{
			GUI.skin = gskin;
			GUI.Label (new Rect (Screen.width*0.625f, Screen.height*0.575f , Screen.width*0.30f, Screen.height*0.16f), string.Empty + PlayerPrefs.GetInt("TotalScore"));
		}
	}
	private void ControlFontSize(GUISkin skin){
		
		// This is integer division, so a 1366-pixel-wide screen gives a font size of 34.
		skin.label.fontSize = Screen.width / 40;
		
	}
	
	void ButtonEvent(){
		
		// A button fires on the frame the left mouse button goes down while the pointer is inside
		// the texture's screen rectangle.
		if (homeGui2.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{
	
			Loading.levelName = "MenuPage";
			Application.LoadLevel ("Loading");
		}
		if (moreGui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{
			
			Application.OpenURL("market://search?q=pub:Example Studio");
			Debug.Log ("More Game");
		}
	}
	private void GuiTextureSizer (GUITexture guitextureName, float textureWidth, float textureHeight){
		// Converts layout pixels to screen pixels on each axis. For example, 132 of 1366 on a
		// 1920-wide screen gives about 185.5.
		guitextureName.pixelInset = new Rect(0, 0, Screen.width * (textureWidth/buildTexPageWidth), Screen.height * (textureHeight/buildTexPageHeight));
	}
}
