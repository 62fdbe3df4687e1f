using UnityEngine;
using System;
using UnityEngine.UI;
using System.Linq;
using Prime31;
public class MenuPage : MonoBehaviour {
	const string FACEBOOK_APP_ID = "YOUR_FACEBOOK_APP_ID";
	const string FACEBOOK_URL = "http://www.facebook.com/dialog/feed";
	
	
	public GUITexture yes;
	public GUITexture no;
	public GameObject quitmain;
	public bool quit;
	
	private float DivideX;
	private float DivideY;
	private float DivideWidth;
	private float DivideHeight;
	
	public float ScreenWidth;
	
	public float ScreenHeight;
	
	public GUITexture[] allTextures;
	public GUITexture bg;
	public GUITexture title;
	public GUITexture play;
	public GUITexture store;
	public GUITexture moregames;
	public GUITexture settingsbutton;
	public GUITexture achievements;
	public GUITexture leaderboard;
	public GUITexture fb;
	public GameObject gplus;
	public GUITexture gsignin;
	public GUITexture gsignout;
	public GUITexture mtitle;
	public GUITexture arcade;
	public GUITexture classic;
	public GUITexture timeattack;
	public GUITexture mbg;

	public static MenuPage instance;
	// The chosen mode, read by the level select, bow choice and game screens.
	public static bool classicMode;
	public static bool timerModeBool;
	public static int levelshowed;
	// 1 makes the menu open on the mode panel (set on the way back from the time-attack level select).
	public static int menuSelector;
	private void OnEnable()
	{
		// subscribe to the available events
		GPGManager.authenticationSucceededEvent += HandleauthenticationSucceededEvent;
		GPGManager.authenticationFailedEvent += HandleauthenticationFailedEvent;
		GPGManager.userSignedOutEvent += CheckGoogleSignin;

	}
	
	private void HandleauthenticationFailedEvent(string obj)
	{
		Debug.Log("Authentication failed :: " + obj);
		
	}

	
	
	private void OnDisable()
	{
		GPGManager.authenticationSucceededEvent -= HandleauthenticationSucceededEvent;
		GPGManager.authenticationFailedEvent -= HandleauthenticationFailedEvent;
		GPGManager.userSignedOutEvent -= CheckGoogleSignin;
		
	}
	void HandleauthenticationSucceededEvent(string obj) {
		CheckGoogleSignin ();
		if (GameConfigs2015.ShowAchievementsOnSignIn)
			GSConfig.ShowAchievements ();
		
		if (GameConfigs2015.ShowLeaderBoardsOnSignIn)
			GSConfig.ShowLeaderBoard ();
	}
	void Awake(){
		quit=false;
		quitmain.transform.position=new Vector3(0,10,0);
		instance=this;
		if (!PlayGameServices.isSignedIn())
		{
			PlayGameServices.authenticate();
		}
	
	}
	#region GUI and extra
	
	public void ModeTweening(){
	
		iTween.MoveTo(timeattack.gameObject,iTween.Hash("x",0.5f,"time",0.2,"delay",0.05f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(classic.gameObject,iTween.Hash("x",0.5f,"time",0.2,"delay",0.1f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(arcade.gameObject,iTween.Hash("x",0.5f,"time",0.2,"delay",0.15f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(mbg.gameObject,iTween.Hash("y",0.5f,"time",0.2,"delay",0.2f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(mtitle.gameObject,iTween.Hash("y",0.87f,"time",0.2,"delay",0.25f,"easetype",iTween.EaseType.easeInOutBounce));
	
	}
	public void ModeDeTweening(){
		
		iTween.MoveTo(timeattack.gameObject,iTween.Hash("x",-10,"time",0.2,"delay",0.05f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(classic.gameObject,iTween.Hash("x",-10,"time",0.2,"delay",0.1f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(arcade.gameObject,iTween.Hash("x",-10,"time",0.2,"delay",0.15f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(mbg.gameObject,iTween.Hash("y",-10,"time",0.2,"delay",0.2f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(mtitle.gameObject,iTween.Hash("y",10,"time",0.2,"delay",0.25f,"easetype",iTween.EaseType.easeInOutBounce));
		
	}
	void waitAndCheckImage()
		
	{
		if (!PlayerPrefs.HasKey("PGSSignedIn"))
		{
			if (PlayGameServices.isSignedIn())
			{
				
				this.Invoke("waitAndCheckImage", 1f);
				
				
			}
			else
				CheckGoogleSignin();
			
		}
		else
			CheckGoogleSignin();
		
		
	}
	
	public void CheckGoogleSignin(){
		if (PlayGameServices.isSignedIn())
		{
			gsignin.gameObject.SetActive(false);
			gsignout.gameObject.SetActive(true);
		}
		else
		{
			gsignin.gameObject.SetActive(true);
			gsignout.gameObject.SetActive(false);
		}
		
	}
	public void MenuDeTweening(){
		
		iTween.MoveTo(title.gameObject,iTween.Hash("x",-10f,"time",0.2,"delay",0.1f,"easetype",iTween.EaseType.easeInOutBounce));
		
		iTween.MoveTo(play.gameObject,iTween.Hash("x",10,"time",0.2,"delay",0.1f,"easetype",iTween.EaseType.easeInOutBounce));
		
		iTween.MoveTo(settingsbutton.gameObject,iTween.Hash("y",-10f,"time",0.2,"delay",0.1f,"easetype",iTween.EaseType.easeInOutBounce));
		
		iTween.MoveTo(fb.gameObject,iTween.Hash("y",10,"time",0.2,"delay",0.1f,"easetype",iTween.EaseType.easeInOutBounce));
		
		iTween.MoveTo(gplus.gameObject,iTween.Hash("y",10,"time",0.2,"delay",0.1f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(achievements.gameObject,iTween.Hash("y",10f,"time",0.2,"delay",0.1f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(leaderboard.gameObject,iTween.Hash("y",10f,"time",0.2,"delay",0.1f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(moregames.gameObject,iTween.Hash("x",10f,"time",0.2,"delay",0.1f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(store.gameObject,iTween.Hash("x",-10f,"time",0.2,"delay",0.1f,"easetype",iTween.EaseType.easeInOutBounce));
		PlusButtonsAPIExample.mee.HideButtons();
	}
	public void MenuTweening(){
		
		
		
		
		iTween.MoveTo(title.gameObject,iTween.Hash("x",0.5f,"time",0.2,"delay",0.1,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(play.gameObject,iTween.Hash("x",0.5f,"time",0.2,"delay",0.15f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(settingsbutton.gameObject,iTween.Hash("y",0.1f,"time",0.2,"delay",0.2,"easetype",iTween.EaseType.easeInOutBounce));
		
		
		iTween.MoveTo(fb.gameObject,iTween.Hash("y",0.85f,"time",0.2,"delay",0.25f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(gplus.gameObject,iTween.Hash("y",0f,"time",0.2,"delay",0.25f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(achievements.gameObject,iTween.Hash("y",0.85f,"time",0.2,"delay",0.3f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(leaderboard.gameObject,iTween.Hash("y",0.85f,"time",0.2,"delay",0.35f,"easetype",iTween.EaseType.easeInOutBounce));
		
		iTween.MoveTo(moregames.gameObject,iTween.Hash("x",0.7f,"time",0.2,"delay",0.4f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(store.gameObject,iTween.Hash("x",0.3f,"time",0.2,"delay",0.45f,"easetype",iTween.EaseType.easeInOutBounce));
		
		PlusButtonsAPIExample.mee.ShoweButtons();
	}
	
	
	public void ShowQuit(){               //show quit menu
		quit=!quit;
		
		if(quit){
			quitmain.transform.position=new Vector3(0,0,0);
		}
		
		if(quit==false){
			quitmain.transform.position=new Vector3(0,10,0);
		}
	}
	void SetUIResolution()
	{
		
		foreach(GUITexture  tex in allTextures)
		{
			
			DivideX= ScreenWidth/tex.pixelInset.x;
			
			DivideY = ScreenHeight/tex.pixelInset.y;
			
			DivideWidth = ScreenWidth/tex.pixelInset.width;
			
			DivideHeight = ScreenHeight/tex.pixelInset.height;
			
			tex.pixelInset = new Rect(Screen.width/DivideX,Screen.height/DivideY,Screen.width/DivideWidth,Screen.height/DivideHeight);
			
		}
		
	}
	private void ShareToFacebook (string linkParameter, string nameParameter, string captionParameter, string descriptionParameter, string redirectParameter) {
		
		
		// construct the share url
		string url = FACEBOOK_URL + "?app_id=" + FACEBOOK_APP_ID + "&link=" + WWW.EscapeURL(linkParameter) + "&name=" + WWW.EscapeURL(nameParameter) + "&caption=" + WWW.EscapeURL(captionParameter) + "&description=" + WWW.EscapeURL(descriptionParameter) + "&redirect_uri=" + WWW.EscapeURL(redirectParameter);
		
		// open the share feed
		Application.OpenURL(url);
		
	}
	
	#endregion
	public void ArcadeClicked(){
		classicMode=false;
		timerModeBool=false;
		Application.LoadLevel("SelectLevel");
	}
	public void TimeAttackClicked(){
		classicMode=false;
		timerModeBool=true;
		Application.LoadLevel("SelectLevelTimeMode");
	}
	public void ClassicClicked(){          // unlimited arrows on the Level1 layout, through the bow choice
		classicMode=true;
		timerModeBool=false;
		PlayerPrefs.SetInt("Level",1);
		Application.LoadLevel("upgrade");
	}
	void Start(){
		allTextures = GetComponentsInChildren<GUITexture>();
		SetUIResolution();
		bg.pixelInset = new Rect ((float)(-Screen.width/2), (float)(-Screen.height/2), (float)Screen.width  ,(float)Screen.height*1.1f);
		fb.pixelInset = new Rect ((float)(-Screen.width/20), (float)(-Screen.width/20), (float)(Screen.width/10) ,(float)(Screen.width/10));
		store.pixelInset = new Rect ((float)(-Screen.width/20), (float)(-Screen.width/20), (float)(Screen.width/10) ,(float)(Screen.width/10));
		moregames.pixelInset = new Rect ((float)(-Screen.width/20), (float)(-Screen.width/20), (float)(Screen.width/10) ,(float)(Screen.width/10));
		settingsbutton.pixelInset = new Rect ((float)(-Screen.width/20), (float)(-Screen.width/20), (float)(Screen.width/10) ,(float)(Screen.width/10));
		achievements.pixelInset = new Rect ((float)(-Screen.width/20), (float)(-Screen.width/20), (float)(Screen.width/10) ,(float)(Screen.width/10));
		leaderboard.pixelInset = new Rect ((float)(-Screen.width/20), (float)(-Screen.width/20), (float)(Screen.width/10) ,(float)(Screen.width/10));
		CheckGoogleSignin();
		if(menuSelector==1){
			MenuDeTweening();
			ModeTweening();
		}
	}
	
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {         // if u pressed backbutton from mainmenupage then
			if(mtitle.transform.position.y==0.87f){
				ModeDeTweening();
				Invoke("MenuTweening",0.5f);
			}
			
			
		}
		
		if (Input.GetKeyDown (KeyCode.Escape)) {         // if u pressed backbutton from mainmenupage then
			if(title.transform.position.x==0.5f){
				Invoke("ShowQuit",0.2f);
			}
		}
		
		
		if(Input.GetMouseButtonDown(0)){
			
			if(!quit){
				if(store.GetScreenRect().Contains(Input.mousePosition))
				{
					
					Application.LoadLevel ("StorePage");
				}
				
				if(moregames.GetScreenRect().Contains(Input.mousePosition))
				{
					#if UNITY_ANDROID
					Application.OpenURL("market://search?q=pub:daldaLor Entertainment");
					
					#endif
					
					#if UNITY_IPHONE
					InneractiveStoreKit.Present("YOUR_APPSTORE_ID");
					
					#endif
				}
				if(settingsbutton.GetScreenRect().Contains(Input.mousePosition))
				{
					
					Application.LoadLevel ("SettingPage");
				}
				if(gsignin.GetScreenRect().Contains(Input.mousePosition)&& gsignin.gameObject.active)
				{
					
					
					if (!PlayGameServices.isSignedIn())
					{
						PlayGameServices.authenticate();
					}
					print("signin");
				}
				
				if(gsignout.GetScreenRect().Contains(Input.mousePosition)&& gsignout.gameObject.active)
				{
					
					PlayGameServices.signOut();
					PlayerPrefs.DeleteKey("PGSSignedIn");
					Invoke("waitAndCheckImage", 1f);
				}
				
				
				if(achievements.GetScreenRect().Contains(Input.mousePosition))
				{
					GSConfig.ShowAchievements();
				}
				if(leaderboard.GetScreenRect().Contains(Input.mousePosition))
				{
					GSConfig.ShowLeaderBoard();
				}
				if(play.GetScreenRect().Contains(Input.mousePosition))
				{
					MenuDeTweening();
					Invoke("ModeTweening",0.2f);
				}
				if(arcade.GetScreenRect().Contains(Input.mousePosition))
				{
					MenuPage.instance.ArcadeClicked();
				}
				if(classic.GetScreenRect().Contains(Input.mousePosition))
				{
					MenuPage.instance.ClassicClicked();
				}
				if(timeattack.GetScreenRect().Contains(Input.mousePosition))
				{
					MenuPage.instance.TimeAttackClicked();
				}

				if(fb.GetScreenRect().Contains(Input.mousePosition))
				{
					
					ShareToFacebook("https://play.google.com/store/apps/details?id=com.daldalor.appleshooter",gameConfigs.mee.gameName,gameConfigs.mee.gameName,gameConfigs.mee.description,"https://www.facebook.com/");
					
				}
				
				
			}
			if(yes.GetScreenRect().Contains(Input.mousePosition))
			{
				Application.Quit();
			}
			if(no.GetScreenRect().Contains(Input.mousePosition))
			{
				Invoke("ShowQuit",0.2f);
			}
		}
	}
}
