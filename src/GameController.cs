/*
 * Runs one level of a bow-and-arrow shooting game in Unity. Start reads the level number from
 * PlayerPrefs, sets that level's arrow count, time limit and ray offset, finds the scene objects,
 * and lays out the GUITextures. Each Update first sends taps to the pause screen or the help
 * popup. Otherwise it casts a ray below the nocked arrow and, while play is running, moves the aim
 * from drags, fires on release, reloads after a frame countdown and updates the timer and
 * time-out. Other scripts read and change the level's state through the public static fields. Each
 * shot schedules CheckLevelFail with Invoke, which can end the level by sending LevelFail to the
 * GameManager object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class GameController : MonoBehaviour {

	/// <summary>
	/// Camera position taken in Start and resetCamera; throwArrow moves the camera back here on
	/// every reload.
	/// </summary>
	private Vector3 cameraPos = new Vector3(0,0,0);
	/// <summary>
	/// When true, Update skips all aiming, firing, reloading and timer work; set by the help popup,
	/// the pause screen and the bonus-level start.
	/// </summary>
	public static bool gamePaused = false;
	private bool scroller;
	/// <summary>
	/// During a drag, init holds last frame's mouse position and diff the per-frame pixel delta
	/// that directionController turns into aim movement.
	/// </summary>
	private Vector3 init = new Vector3(0,0,0), diff = new Vector3(0,0,0);
	public GameObject mainAim;
	/// <summary>
	/// Magnitude of the force applied to each fired arrow, since the direction is normalized first;
	/// resetCamera adds 200 on each call.
	/// </summary>
	public static int bowStrength = 6000;
	/// <summary>
	/// Arrows left for the level; throwArrow lowers it by one on each reload, and CheckLevelFail
	/// fails the level once it is 1 or less.
	/// </summary>
	public static int totalArrows = 0;
	public static int time_to_complete = 0;
	public static GameObject arrow;
	public static GameObject shootArrow;
	private GameObject targetObject;
	private Animator anim;
	/// <summary>
	/// Arrows in flight that PointArrowDirection turns along their velocity; it removes the oldest
	/// whenever more than one is listed.
	/// </summary>
	public static List<GameObject> Arrows = new List<GameObject>(10);
	public static GameObject bowArr;
	public Animator handAnim;
	public static int currentLevel;
	/// <summary>
	/// Reference resolution the GUI pixel sizes are designed for; GuiTextureSizer scales each size
	/// by the screen-to-reference ratio.
	/// </summary>
	private float buildTexPageWidth   = 1280.0f;
	private float buildTexPageHeight  = 800.0f;
	/// <summary>
	/// Animator state the hand must be in for a release to fire; any other state gives the
	/// wrongShoot animation instead.
	/// </summary>
	private int readyArrowHash;

	private GUITexture pauseButton;
	private GUITexture pauseScreenBg;
	private GUITexture arrowcountimg;
	private GUITexture timebackground;
	private GUIText timertext;
	private GUIText arrowcount;
	private GUITexture closebtn;
	private GUITexture homebtn;
	private GUITexture resetbtn;
	private GUITexture moregamesbtn;
	private GUITexture blackbg;
	private int levelno;


					private Vector3 finalpos;
					/// <summary>
					/// Unpaused frames left before the next arrow is nocked; set to 150 on release,
					/// counted down in throwArrow, and zeroed by a tap during the hand-down
					/// animation to reload at once.
					/// </summary>
					public static int nextCounter = 150;
					public static bool releasedArrow = false;
					/// <summary>
					/// timer is elapsed whole seconds, startTime the last Time.time sample in whole
					/// seconds, and revtime the seconds left; displayTime keeps all three in step.
					/// </summary>
					public static int timer = 0;
					public static int startTime=0;
					public static int revtime=0;
					public static int num_targets=0;
					public static int num_jars=0;
					public static int num_targets_score=0;
	// Level complete or fail
	public static bool LEVELCOMPLETE = false;
	public static bool LEVELFAIL=false;
	/// <summary>
	/// When true, checklevelfail skips the time-out and instead plays the completion sound once
	/// LEVELCOMPLETE is set.
	/// </summary>
	public static bool bonuslevel = false; 	// flag for special level
	public static int leveltoload = 1;
	public static int score;
	public static int totalscore = 0;
	public static int bonusscore = 0; // for latter stages add to score
	public static int moneyavailable = 0;
	public static int coinsearned = 0;
					private int handdownHash;
					private GUITexture helppopup;
	/// <summary>
	/// Static, so it outlives a scene reload; once the level-1 popup is dismissed it is not shown
	/// again.
	/// </summary>
	public static bool helprun = false;
	private bool nextpop;
	private soundcontroller  sc;
	public soundcontrollerBG  bgs;
	public static bool mute;
	public Transform LookAts;
	/// <summary>
	/// Sign applied to horizontal drag before it moves the aim along z, so the drag direction can
	/// be flipped per scene.
	/// </summary>
	public float valSign;
	Vector3 pos;
	public Vector3 mAxval;
	/// <summary>
	/// Set in Start so other scripts can reach the running controller.
	/// </summary>
	public static GameController obj;

	/// <summary>
	/// Random.Range with int bounds excludes the upper bound, so this is 0 to 4; it picks which
	/// fail message is shown.
	/// </summary>
	private int randomNumber;
	private GameObject arrowNew;

	private Ray ray;
	private Vector3 fwd;
	public LayerMask applemask;
	/// <summary>
	/// How far below the nocked arrow the Update ray starts; set per level in Start.
	/// </summary>
	private float arrowHeight;
	private GameObject nextBtn;
	void Start () {

	randomNumber  = Random.Range(0,5);

	// In classic mode a player still on bow 0 is moved to bow 1, and the unlock is stored in
	// PlayerPrefs.
	if(BowSwitcher.currentBow == 0 && MenuPage.classicMode) {
	   
	   BowSwitcher.currentBow = 1;
	   PlayerPrefs.SetString(gameEnum.Bow1UnLocked,"true");
	}	    

	  

		obj = this;
		sc = GameObject.Find("soundclipps").GetComponent<soundcontroller>();
		bgs =GameObject.Find("soundbg").GetComponent<soundcontrollerBG>();
		// Start position of LookAts; RestrictBound keeps LookAts within 20 units of it on z.
		pos = LookAts.transform.position;
		bonusscore = 0;
					score = 0;
		coinsearned = 0;
		bonuslevel = false;
					startTime=0;
					timer=0;
	   	// GetInt returns 0 for a missing key; no case below matches 0, so totalArrows and
	   	// time_to_complete keep their earlier static values and arrowHeight stays 0.
	   	currentLevel = PlayerPrefs.GetInt("Level");
					levelno=currentLevel;
					leveltoload = levelno;

					bgs.playBGSound();
	
		gamePaused = false;	
					LEVELCOMPLETE =false;
					LEVELFAIL =false;
					num_targets = 0;
					num_targets_score = 0;
					num_jars= 0;
		// Levels setup
		switch(PlayerPrefs.GetInt("Level")) {
			// Each case sets the arrow count, the time limit (timer mode only) and the ray offset;
			// for example, level 3 gives 6 arrows, 50 seconds and 3.9.
			case 1:
					totalArrows = 3;
						if(MenuPage.timerModeBool)
						time_to_complete = 30;
					arrowHeight = 3.2f;
					break;
			case 2:
					totalArrows = 5;
					if(MenuPage.timerModeBool)
						time_to_complete = 40;
					arrowHeight = 2.7f;
					break;
			case 3:
					totalArrows = 6;
					if(MenuPage.timerModeBool)
						time_to_complete = 50;
					arrowHeight = 3.9f;
					break;
			case 4:
					totalArrows = 6;
					if(MenuPage.timerModeBool)
						time_to_complete = 60;
					arrowHeight = 3.9f;
					break;
			case 5:
					totalArrows = 8;
					if(MenuPage.timerModeBool)
						time_to_complete = 80;
					arrowHeight = 3.9f;
					break;
			case 6:
					totalArrows = 9;
					if(MenuPage.timerModeBool)
						time_to_complete = 90;
					arrowHeight = 3.9f;
					break;
			case 7:
					totalArrows = 10;
					if(MenuPage.timerModeBool)
						time_to_complete = 85;
					arrowHeight = 3.9f;
					break;
			case 8:
					totalArrows = 9;
					if(MenuPage.timerModeBool)
						time_to_complete = 90;
					arrowHeight = 3.9f;
					break;
			case 9:
					totalArrows = 9;
					if(MenuPage.timerModeBool)
						time_to_complete = 90;
					arrowHeight = 3.9f;
					break;
			case 10:
					totalArrows = 10;
					if(MenuPage.timerModeBool)
						time_to_complete = 100;
					arrowHeight = 3.9f;
					break;
			case 11:
					totalArrows = 14;
					if(MenuPage.timerModeBool)
						time_to_complete = 110;
					arrowHeight = 3.9f;
					break;
			case 12:
					totalArrows = 12;
					if(MenuPage.timerModeBool)
					time_to_complete = 110;
					arrowHeight = 3.9f;
					break;
			case 13:
					totalArrows = 17;
					if(MenuPage.timerModeBool)
						time_to_complete = 120;
					arrowHeight = 3.9f;
					break;
			case 14:
					totalArrows = 13;
					if(MenuPage.timerModeBool)
						time_to_complete = 110;
					arrowHeight = 3.9f;
					break;
			case 15:
					totalArrows = 14;
					if(MenuPage.timerModeBool)
						time_to_complete = 120;
					arrowHeight = 3.9f;
					break;
			case 16:
					totalArrows = 13;
					if(MenuPage.timerModeBool)
						time_to_complete = 120;
					arrowHeight = 3.9f;
					break;
			case 17:
					totalArrows = 15;
					if(MenuPage.timerModeBool)
						time_to_complete = 120;
					arrowHeight = 5;
					break;
			case 18:
					totalArrows = 14;
					if(MenuPage.timerModeBool)
						time_to_complete = 110;
					arrowHeight = 3.9f;
					break;
			case 19:
					totalArrows = 13;
					if(MenuPage.timerModeBool)
						time_to_complete = 120;
					arrowHeight = 3.9f;
					break;
			case 20:
					totalArrows = 16;
					if(MenuPage.timerModeBool)
						time_to_complete = 120;
					arrowHeight = 3.9f;
					break;
			case 21:
					totalArrows = 16;
					if(MenuPage.timerModeBool)
						time_to_complete = 120;
					arrowHeight = 3.9f;
					break;
			case 22:
					totalArrows = 16;
					if(MenuPage.timerModeBool)
						time_to_complete = 120;
					arrowHeight = 3.9f;
					break;
			case 23:
					totalArrows = 25;
					if(MenuPage.timerModeBool)
						time_to_complete = 120;
					arrowHeight = 3.9f;
					break;
			case 24:
					totalArrows = 25;
					if(MenuPage.timerModeBool)
						time_to_complete = 120;
					arrowHeight = 3.9f;
					break;
			case 25:
					totalArrows = 25;
					if(MenuPage.timerModeBool)
						time_to_complete = 120;
					arrowHeight = 3.9f;
					break;
			case 26:
					totalArrows = 6;
					if(MenuPage.timerModeBool)
						time_to_complete = 120;
					arrowHeight = 3.9f;
					break;
			case 27:
					totalArrows = 16;
					if(MenuPage.timerModeBool)
						time_to_complete = 120;
					arrowHeight = 3.9f;
					break;
			case 28:
					totalArrows = 16;
					if(MenuPage.timerModeBool)
						time_to_complete = 120;
					arrowHeight = 3.9f;
					break;
			case 29:
					totalArrows = 16;
					if(MenuPage.timerModeBool)
						time_to_complete = 120;
					arrowHeight = 3.9f;
					break;
			case 30:
					totalArrows = 20;
					if(MenuPage.timerModeBool)
						time_to_complete = 120;
					arrowHeight = 3.9f;
					break;
		}

		// Classic mode overrides the per-level count with 100000, so the arrows do not run out in
		// normal play.
		if(MenuPage.classicMode){
			totalArrows = 100000;
		}


	 // The coroutine waits 0.01 s before switching bows, so the switch happens after this frame's
	 // Start calls.
	 StartCoroutine("bowswitcher");
	 // Baseline for displayTime, which adds whole seconds elapsed since this value.
	 startTime = (int) Time.time;

		Input.multiTouchEnabled = false;

		// Aim target starts where the aim already is, so the aim stays still until a drag moves
		// finalpos.
		finalpos = mainAim.transform.position;

		arrow = GameObject.Find ("arr");
		targetObject = GameObject.Find("targetPoint");
		cameraPos = Camera.main.transform.position;
		bowArr = GameObject.Find("bowarrow1");
		handAnim = bowArr.GetComponent<Animator>();
		// Both hashes are compared against the animator's current nameHash to read the hand's
		// state.
		readyArrowHash = Animator.StringToHash("Base Layer.bowShaking");
	              handdownHash = Animator.StringToHash("Base Layer.handDownAnim");
		// GUITEXTURES	
					pauseButton = GameObject.Find("PauseButton").GetComponent<GUITexture>();
		// Example: on a 1920x1200 screen the 112x112 design size becomes 1920*(112/1280)=168 by
		// 1200*(112/800)=168 pixels.
		GuiTextureSizer(pauseButton, 112,112);
					// GUITexture positions are viewport fractions, so 0.89, 0.82 places the button
					// near the top right on any screen size.
					pauseButton.transform.position = new Vector3(0.89f,0.82f, 0);

					timebackground  = GameObject.Find("timebg").GetComponent<GUITexture>();
		GuiTextureSizer(timebackground, 218,81);
					timebackground.transform.position = new Vector3(0.44f,0.84f, -1.0f);
		timertext = GameObject.Find("TimerText").GetComponent<GUIText>();
					timertext.transform.position = new Vector3(0.505f,0.855f, 0);
					// Font size follows screen height; at 800 pixels, 800*0.052=41.6, which rounds
					// up to 42.
					timertext.fontSize = Mathf.CeilToInt(Screen.height * 0.052f);

					arrowcountimg = GameObject.Find("arrowcountimg").GetComponent<GUITexture>();
		GuiTextureSizer(arrowcountimg, 220,112);
					arrowcountimg.transform.position = new Vector3(0.02f,0.82f, -1);
		arrowcount = GameObject.Find("arrowcount").GetComponent<GUIText>();
					arrowcount.transform.position = new Vector3(0.13f,0.89f, 0.5f);
					arrowcount.fontSize = Mathf.CeilToInt(Screen.height * 0.06f);
		arrowcount.text = totalArrows.ToString();
		pauseScreenBg = GameObject.Find("pausescreenbg").GetComponent<GUITexture>();
		closebtn = GameObject.Find("closebtn").GetComponent<GUITexture>();
		homebtn = GameObject.Find("homebtn").GetComponent<GUITexture>();
		resetbtn = GameObject.Find("resetbtn").GetComponent<GUITexture>();
		moregamesbtn = GameObject.Find("moregamesbtn").GetComponent<GUITexture>();
		blackbg = GameObject.Find("blackbg").GetComponent<GUITexture>();
		helppopup = GameObject.Find("helppopup").GetComponent<GUITexture>();
		// The Sound setting: 1 is off.
		mute = PlayerPrefs.GetInt("Sound") == 1;


					arrowNew = GameObject.Find("arroww");
	// A bonus level starts paused with the camera facing the aim.
	if(bonuslevel)
	{
		Camera.main.transform.LookAt(mainAim.transform);
		gamePaused = true;
	}
  // The level-1 help shows only before helprun is set; the else branch clears gamePaused, which
  // also clears the pause set by the bonus block just above.
  if(currentLevel == 1 && helprun == false)
  {
    Camera.main.transform.LookAt(mainAim.transform);
	gamePaused = true;
	helppopup.enabled = true;
  } else {
	gamePaused = false;
	}

					// Next-level button is optional; when it is absent nextBtn stays null, while
					// the classic-mode release test reads its position.
					if(GameObject.Find("Nextlevel")) 
					{
						nextBtn = GameObject.Find("Nextlevel");
					   Debug.Log ("FindNextButton");
					}

					if(MenuPage.timerModeBool)
						{
						timebackground.transform.position = new Vector3(0.44f,0.84f, -1.0f);
						timertext .transform.position = new Vector3(0.505f,0.855f, 0);
					}
					// The timer background and text are shown only in timer mode.
					if(MenuPage.timerModeBool)
					{
						timebackground.gameObject.SetActive(true);
						timertext.gameObject.SetActive(true);
	}
					else
					{
						timebackground.gameObject.SetActive(false);
						timertext.gameObject.SetActive(false);
	}
	}

	/// <summary>
	/// Re-captures the aim and camera positions as the new rest points and strengthens the bow by
	/// 200 for later shots.
	/// </summary>
	public void resetCamera() {
		finalpos = mainAim.transform.position;
		cameraPos = Camera.main.transform.position;
		bowStrength+=200;
	}

	IEnumerator bowswitcher()
	{
	 // Short delay so BowSwitcher.bows has been set up before it is used.
	 yield return new WaitForSeconds(0.01f);
	 BowSwitcher.bows.switchTo(BowSwitcher.currentBow);

	}

	void Update ()
	{
		// While the pause screen or the level-1 help popup shows, taps go to it.
		if(pauseScreenBg.enabled)
		{
			pauseScreenButtons();
			return;
		}
		// While the help popup shows, the first tap dismisses it and restarts the timer baseline
		// so popup time is not counted; every tap is swallowed here.
		if(helppopup.enabled)
		{
			if(Input.GetMouseButtonDown(0))
			{
				helppopup.enabled = false;
				helprun = true;
				gamePaused = false;
				startTime = (int) Time.time;
			}
			return;
		}
		// Local fwd, shadowing the field, is this object's forward axis in world space.
		Vector3 fwd = transform.TransformDirection(new Vector3(0, 0, 1));
		Debug.DrawRay(new Vector3(arrow.transform.position.x,arrow.transform.position.y-arrowHeight,arrow.transform.position.z), fwd * 100, Color.white);

		// Casts 100 units forward on the apple layer from arrowHeight below the arrow; raycastTrue
		// picks the slow-motion release path.
		if(Physics.Raycast(new Vector3(arrow.transform.position.x,arrow.transform.position.y-arrowHeight,arrow.transform.position.z), fwd, out hit, 100, applemask))
		{
			Debug.DrawRay(new Vector3(arrow.transform.position.x,arrow.transform.position.y-arrowHeight,arrow.transform.position.z), fwd * 100, Color.red);
			raycastTrue = true;

		} else {
			raycastTrue = false;
		}

		// Time.timeScale must also be positive; the order matters, since displayTime updates
		// revtime before checklevelfail reads it in the same frame.
		if(gamePaused == false && Time.timeScale > 0) {
			directionController();
			throwArrow();
			PointArrowDirection();
			arrowcount.text = "" + totalArrows.ToString();
			if(MenuPage.timerModeBool)
			displayTime();
			checklevelfail();
		}
		
	}

	/// <summary>
	/// In timer mode it fails the level once revtime reaches zero; on a bonus level it plays the
	/// completion sound once LEVELCOMPLETE is set.
	/// </summary>
	void checklevelfail()
	{
	// revtime is only computed by displayTime, which runs just before this in timer mode.
	if(MenuPage.timerModeBool && bonuslevel==false && LEVELCOMPLETE == false && revtime<=0 )
	{
		if (randomNumber == 0)
		{
			LevelFailed.levelFailText = "You need to be quick to clear the level.";
			LevelFailed.showText = "You need to be quick\n     to clear the level.";
		}
		else if (randomNumber == 1)
		{
			LevelFailed.levelFailText = "Check the time often to complete the task in time!";
			LevelFailed.showText = "  Check the time often to\ncomplete the task in time!";
		}
		else if (randomNumber == 2)
		{
			LevelFailed.levelFailText = "Try to make it within time to clear the level.";
			LevelFailed.showText = "Try to make it within time\n            to clear the level.";
		}
		else if (randomNumber == 3)
		{
			LevelFailed.levelFailText = "Rise up and aim it with enthusiasm before time up!";
			LevelFailed.showText = "     Rise up and aim it with\nenthusiasm before time up!";
		}
		else if (randomNumber == 4)
		{
			LevelFailed.levelFailText = "Oops! Time up, you can do better next time.";
			LevelFailed.showText = "                 Oops! Time up,\nyou can do better next time.";
		}
		else if (randomNumber == 5)
		{
			LevelFailed.levelFailText = "You need to be quick to clear the level.";
			LevelFailed.showText = "You need to be quick\n     to clear the level.";
		}

		// Ends the level through the GameManager object's LevelFail method, then plays the fail
		// sound and stops the music.
		GameObject.Find("GameManager").SendMessage("LevelFail");
		sc.levelfailsoundd();
		bgs.StopBGSound();
	}

	// LEVELCOMPLETE is cleared right away so the bonus completion sound plays only once.
	if(bonuslevel && LEVELCOMPLETE) {
  LEVELCOMPLETE = false;			
		sc.levelcompletesoundd();
		bgs.StopBGSound();
		beepcontrol.obj.stopBeepSound();
	}	
	}

	/// <summary>
	/// Moves the LookAts target from mouse drags, using the first moving frame's position as an
	/// anchor until the button is released.
	/// </summary>
	void ScrollMe ()
	{	
		if(arrowReady){

			if(Time.timeScale>0){
			if (Input.GetAxis ("Mouse X") > 0.1f || Input.GetAxis ("Mouse X") < -0.1f) {
				
				firstPressPos  = new Vector2(Input.mousePosition.x,Input.mousePosition.y);
				
				
				// count latches checkPressPos at the first moving frame of a drag; mouse-up resets
				// it to 0 for the next drag.
				if ( count == 0 )
				{
					checkPressPos = firstPressPos;
					count=1;
				}
				
				// A rightward drag of 5 or more pixels scales the whole position vector by 1.2,
				// while a leftward one moves it 0.2 along its local forward.
				if ( firstPressPos.x >= checkPressPos.x + 5 && Input.GetAxis ("Mouse X") > 0.1f) {
					
					LookAts.transform.position = LookAts.transform.position * 1.2f;
				}
				
				if ( firstPressPos.x <= checkPressPos.x - 5 && Input.GetAxis ("Mouse X") < -0.1f) {   
					
					LookAts.Translate(Vector3.forward * 0.2f);      
				}
			 }
			
			// Vertical drags move the target up by 0.2 or down by 0.3 per frame once the 5-pixel
			// and 0.1-axis thresholds are passed.
			if(Input.GetAxis ("Mouse Y") > 0.1f || Input.GetAxis("Mouse Y") < -0.1f){
				
				if(firstPressPos.y >= checkPressPos.y + 5 && Input.GetAxis ("Mouse Y") > 0.1f){
					
					LookAts.Translate(Vector3.up * 0.2f);
				}
				
				if(firstPressPos.y <= checkPressPos.y - 5 && Input.GetAxis("Mouse Y")<-0.1f ){

					LookAts.Translate(Vector3.up * -0.3f);
				}
			}
			
			if (Input.GetMouseButtonUp(0)) {
				count = 0;			
			}
			}
		}
	}
		/// <summary>
		/// Clamps LookAts to within 20 units of its start on z; when it clamps, it also snaps x
		/// back to the start x.
		/// </summary>
		void RestrictBound ()
		{
			if(LookAts.transform.position.z > pos.z + 20)
			{
				LookAts.transform.position = new Vector3(pos.x,LookAts.transform.position.y,pos.z + 20);
			}
			if(LookAts.transform.position.z < pos.z - 20)
			{
				LookAts.transform.position = new Vector3(pos.x,LookAts.transform.position.y,pos.z - 20);
		}
	}

	private Vector2 firstPressPos;
	private Vector2 secondPressPos;
	private Vector2 currentSwipe;
	private Vector2 checkPressPos;
	private int count;
	public float MaxY;
	private RaycastHit hit;
	private bool levelFail = false;
	private bool raycastTrue = false;

	/// <summary>
	/// Restores normal speed after a slow-motion shot; Invoke counts scaled time, so 0.4 s at a 0.2
	/// scale takes about 2 real seconds.
	/// </summary>
	void timeScalenew()
	{
		Time.timeScale = 1.0f;
	}

	void directionController ()
	{		
		// A tap on the pause button opens the pause screen; later checks exclude the button so the
		// tap does not also draw the bow.
		if(Input.GetMouseButtonDown(0) && pauseButton.GetScreenRect().Contains(Input.mousePosition))
		{
			showPauseScreen();
		}
		if(Input.GetMouseButtonDown(0))
		{
			// A tap during the hand-down animation zeroes the reload countdown so the next arrow
			// is nocked at once.
			if(handAnim.GetCurrentAnimatorStateInfo(0).nameHash == handdownHash)
			{
				nextCounter = 0;
			}
		}
	
		
		// levelFail is only set by CheckLevelFail, so after a fail no further shots can be drawn
		// or released.
		if (arrowReady && !levelFail)
		{	
			if (Input.GetMouseButtonDown(0) || Input.GetKeyDown(KeyCode.LeftControl))
			{
			 if(!pauseButton.GetScreenRect().Contains(Input.mousePosition) && LEVELCOMPLETE == false && LEVELFAIL == false)
			  {
				scroller = true;
				init = Input.mousePosition;
				handAnim.SetBool("handUp",true);
				handAnim.SetBool("wrongShoot",false);
				sc.bowpull();
				if(nextCounter>0)
				{
					nextCounter = 0;
				}
			  }
			 }
			
			// && binds tighter than ||, so outside classic mode any release counts, while in
			// classic mode the next button must also sit right of viewport x 0.8.
			if((Input.GetMouseButtonUp(0) &&  MenuPage.classicMode == false) || Input.GetMouseButtonUp(0) &&  MenuPage.classicMode && nextBtn.transform.position.x >0.8f)
			{
				scroller = false;
				finalpos = mainAim.transform.position;
			
				// Fires only if the hand is in the bowShaking state when released; releasing
				// earlier takes the wrongShoot branch and spends no arrow.
				if(handAnim.GetCurrentAnimatorStateInfo(0).nameHash == readyArrowHash){

					// Slow-motion path: the ray hits the apple layer and exactly one apple is left
					// before AppleShooted reaches TotalApplesToBeShoot.
					if(raycastTrue && PlayerPrefs.GetInt("AppleShooted")==PlayerPrefs.GetInt("TotalApplesToBeShoot")-1){

						
						Debug.DrawRay(arrow.transform.position, fwd * 100, Color.red);
						
						arrow.SetActive(false);
						// Unit direction from the nocked arrow to targetPoint; multiplied by
						// bowStrength, it gives a force of that magnitude.
						Vector3 targetPos = targetObject.transform.position - arrow.transform.position;
						targetPos.Normalize();
						shootArrow = Instantiate(Resources.Load("arr")) as GameObject;

						if(MenuPage.classicMode)		
						{								
							// Classic mode checks 1.2 s after the shot; outside classic mode
							// levels 1 to 15 use their own delays, and later levels schedule no
							// check on this path.
							Invoke("CheckLevelFail",  1.2f);
						}

						//Timing Speciality
						if(PlayerPrefs.GetInt("Level") == 1 && MenuPage.classicMode == false){
							Invoke("CheckLevelFail",  0.75f);
						}else if(PlayerPrefs.GetInt("Level") == 2 && MenuPage.classicMode == false){
							Invoke("CheckLevelFail",  0.9f);
						}else if(PlayerPrefs.GetInt("Level") == 3 && MenuPage.classicMode == false){
							Invoke("CheckLevelFail",  0.9f);
						}else if(PlayerPrefs.GetInt("Level") == 4 && MenuPage.classicMode == false){
							Invoke("CheckLevelFail",  0.85f);
						}else if(PlayerPrefs.GetInt("Level") == 5 && MenuPage.classicMode == false){
							Invoke("CheckLevelFail",  0.9f);
						}else if(PlayerPrefs.GetInt("Level") == 6 && MenuPage.classicMode == false){
							Invoke("CheckLevelFail",  0.95f);
						}else if(PlayerPrefs.GetInt("Level") == 7 && MenuPage.classicMode == false){
								Invoke("CheckLevelFail",  0.9f);
						}else if(PlayerPrefs.GetInt("Level") == 8 && MenuPage.classicMode == false){
								Invoke("CheckLevelFail",  0.95f);
						}else if(PlayerPrefs.GetInt("Level") == 9 && MenuPage.classicMode == false){
								Invoke("CheckLevelFail",  0.9f);
						}else if(PlayerPrefs.GetInt("Level") == 10 && MenuPage.classicMode == false){
								Invoke("CheckLevelFail",  1.20f);
						}else if(PlayerPrefs.GetInt("Level") == 11 && MenuPage.classicMode == false){
								Invoke("CheckLevelFail",  0.9f);
						}else if(PlayerPrefs.GetInt("Level") == 12 && MenuPage.classicMode == false){
									Invoke("CheckLevelFail",  1.0f);
						}else if(PlayerPrefs.GetInt("Level") == 13 && MenuPage.classicMode == false){
									Invoke("CheckLevelFail",  1.0f);
						}else if(PlayerPrefs.GetInt("Level") == 14 && MenuPage.classicMode == false){
									Invoke("CheckLevelFail",  1.2f);
						}else if(PlayerPrefs.GetInt("Level") == 15 && MenuPage.classicMode == false){
									Invoke("CheckLevelFail",  1.0f);
						}


					 	// Slows the game to a fifth of normal speed; the Invoke delays above run
					 	// in scaled time, so they also stretch until timeScalenew restores speed.
					 	Time.timeScale=0.2f;

						shootArrow.GetComponent<Rigidbody>().isKinematic = false;

						// The fired copy spawns 0.5 below the nocked arrow with the same rotation,
						// which the hidden nocked arrow stands in for until reload.
						shootArrow.transform.position = new Vector3(arrow.transform.position.x,arrow.transform.position.y-0.5f,arrow.transform.position.z);
						shootArrow.transform.rotation = arrow.transform.rotation; 
						
						shootArrow.GetComponent<Rigidbody>().AddForce(targetPos * bowStrength);
					
						// Listing the arrow lets PointArrowDirection turn it along its flight
						// path.
						Arrows.Add(shootArrow);
						arrowReady = false;
						
					// Restarts the reload countdown at 150 unpaused frames.
					nextCounter = 150;
					releasedArrow = true;
						handAnim.SetBool("handUp",false);
						handAnim.SetBool("handDown",true);				
						handAnim.SetBool("makeReady",false);
						sc.bowreleasee();
					

						Invoke("timeScalenew",0.4f);

					}else{
	
						arrow.SetActive(false);
						Vector3 targetPos = targetObject.transform.position - arrow.transform.position;
						targetPos.Normalize();
						shootArrow = Instantiate(Resources.Load("arr")) as GameObject;
			
						// The normal path turns off the camera tagged otherCam before the shot
						// flies.
						GameObject.FindGameObjectWithTag("otherCam").GetComponent<Camera>().enabled = false;
							
						Invoke("CheckLevelFail",  2.0f);

						
						shootArrow.GetComponent<Rigidbody>().isKinematic = false;
						
						shootArrow.transform.position = new Vector3(arrow.transform.position.x,arrow.transform.position.y-0.5f,arrow.transform.position.z);
						shootArrow.transform.rotation = arrow.transform.rotation;
						
						shootArrow.GetComponent<Rigidbody>().AddForce(targetPos * bowStrength);
	
						Arrows.Add(shootArrow);
						arrowReady = false;
						
						nextCounter = 150;
						releasedArrow = true;
						
						handAnim.SetBool("handUp",false);
						handAnim.SetBool("handDown",true);				
						handAnim.SetBool("makeReady",false);
						sc.bowreleasee();
					}
				}else {
					// Early release: wrongShoot plays and the hand resets; soundcontroller.bowBool
					// is set as a flag on that class.
					handAnim.SetBool("wrongShoot",true);
					handAnim.SetBool("handUp",false);
					handAnim.SetBool("handDown",false);				
					soundcontroller.bowBool = true;
					
				}
				}
			
				// Example: a drag delta of (10, 20) pixels at deltaTime 0.02 and valSign 1 raises
				// the target by 20*0.02*0.3=0.12 and moves it 10*0.4*0.02=0.08 on z.
				if(scroller){ 
					diff = Input.mousePosition - init;
					init = Input.mousePosition;
					
					float xRot = diff.y * Time.deltaTime * 0.3f;
					
					finalpos += new Vector3(0,xRot,diff.x * 0.4f * valSign * Time.deltaTime);
				}
			
				// Each frame the aim moves deltaTime of the remaining gap to finalpos, so at 0.02
				// it covers 2% of the gap and eases in.
				mainAim.transform.position = mainAim.transform.position + ( finalpos - mainAim.transform.position) * Time.deltaTime ;
				Camera.main.transform.LookAt( mainAim.transform );

		}
	}

	/// <summary>
	/// Runs after a shot: it removes the flying arrow, returns if the level is complete, and fails
	/// the level if one arrow or fewer was left.
	/// </summary>
	void CheckLevelFail()
	{ 
		// GameObject.Find returns the first active object with that name, so one fired clone is
		// destroyed per call.
		if(GameObject.Find ("arr(Clone)"))
		{
			Destroy(GameObject.Find("arr(Clone)"));
			Debug.Log ("Check LevelFail");			
		}
		// A shot that completed the level is no fail.
		if(LEVELCOMPLETE)
		{
			return;
		}

		// totalArrows drops only at reload, so a check after the last nocked arrow sees 1 and
		// fails; the timer-mode block below applies the same rule and messages.
		if(!MenuPage.timerModeBool && totalArrows <=1) {
				if (randomNumber == 0)
				{
					LevelFailed.levelFailText = "Be confident in the direction of your arrow, if you're left with one!";
					LevelFailed.showText = "Be confident in the\ndirection of your arrow,\nif you're left with one!";
				}
				else if (randomNumber == 1)
				{
					LevelFailed.levelFailText = "Be accurate enough before you're out of arrows!";
					LevelFailed.showText = "         Be accurate enough\nbefore you're out of arrows!";
				}
				else if (randomNumber == 2)
				{
					LevelFailed.levelFailText = "Stay focus before you're out of arrows!";
					LevelFailed.showText = "    Stay focus before\nyou're out of arrows!";
				}
				else if (randomNumber == 3)
				{
					LevelFailed.levelFailText = "Be confident in the direction of your arrow, if you're left with one!";
					LevelFailed.showText = "Be confident in the\ndirection of your arrow,\nif you're left with one!";
				}
				else if (randomNumber == 4)
				{
					LevelFailed.levelFailText = "Be accurate enough before you're out of arrows!";
					LevelFailed.showText = "         Be accurate enough\nbefore you're out of arrows!";
				}
				else if (randomNumber == 5)
				{
					LevelFailed.levelFailText = "Stay focus before you're out of arrows!";
					LevelFailed.showText = "    Stay focus before\nyou're out of arrows!";
				}
			
			levelFail = true;
		}

		if(MenuPage.timerModeBool && totalArrows <=1) {
			if (randomNumber == 0)
			{
				LevelFailed.levelFailText = "Be confident in the direction of your arrow, if you're left with one!";
				LevelFailed.showText = "Be confident in the\ndirection of your arrow,\nif you're left with one!";
			}
			else if (randomNumber == 1)
			{
				LevelFailed.levelFailText = "Be accurate enough before you're out of arrows!";
				LevelFailed.showText = "         Be accurate enough\nbefore you're out of arrows!";
			}
			else if (randomNumber == 2)
			{
				LevelFailed.levelFailText = "Stay focus before you're out of arrows!";
				LevelFailed.showText = "    Stay focus before\nyou're out of arrows!";
			}
			else if (randomNumber == 3)
			{
				LevelFailed.levelFailText = "Be confident in the direction of your arrow, if you're left with one!";
				LevelFailed.showText = "Be confident in the\ndirection of your arrow,\nif you're left with one!";
			}
			else if (randomNumber == 4)
			{
				LevelFailed.levelFailText = "Be accurate enough before you're out of arrows!";
				LevelFailed.showText = "         Be accurate enough\nbefore you're out of arrows!";
			}
			else if (randomNumber == 5)
			{
				LevelFailed.levelFailText = "Stay focus before you're out of arrows!";
				LevelFailed.showText = "    Stay focus before\nyou're out of arrows!";
			}
			
			levelFail = true;
		}

		// The fail sound plays now, and the LevelFail message is sent 2 seconds later through lf.
		if(levelFail)
		{
			sc.levelfailsoundd();
			bgs.StopBGSound();
			  Invoke("lf", 2.0f);
		}
		
	}

	/// <summary>
	/// Delayed end of a failed level, invoked by CheckLevelFail.
	/// </summary>
	void lf() {

		GameObject.Find("GameManager").SendMessage("LevelFail");
	}

	private Vector3 temp = new Vector3(0,0,0);
	private bool arrowReady = true;   
		/// <summary>
		/// temp starts equal to the aim's position, so each test compares the position with itself
		/// plus an offset: x moves only if left is positive or right negative, y only if top is
		/// negative or bottm positive.
		/// </summary>
		void restrictBoundaries (int left, int right, int top, int bottm)
		{
			temp.x = mainAim.transform.position.x;
			temp.y = mainAim.transform.position.y;
			temp.z = mainAim.transform.position.z;
			
			if(temp.x < mainAim.transform.position.x + left)
			{
				temp.x = mainAim.transform.position.x + left;
				// Resetting finalpos to the current aim stops the easing in directionController
				// from pulling the aim past the bound.
				finalpos = mainAim.transform.position;
			}
			if(temp.x  > mainAim.transform.position.x + right)
			{
				temp.x = mainAim.transform.position.x + right;
				finalpos = mainAim.transform.position;
			}
			if(temp.y  > mainAim.transform.position.y + top)
			{
				temp.y = mainAim.transform.position.y + top;
				finalpos = mainAim.transform.position;
			}
			if(temp.y  < mainAim.transform.position.y + bottm)
			{
				temp.y = mainAim.transform.position.y + bottm;
				finalpos = mainAim.transform.position;
			}
		
			mainAim.transform.position = temp;
		}	
	
		/// <summary>
		/// Each frame it turns every live arrow's forward toward its velocity direction, at a rate
		/// of deltaTime per frame.
		/// </summary>
		void PointArrowDirection ()
		{
			for(int i = 0;i < Arrows.Count;i++)
			{
				if(Arrows[i] != null && Arrows[i].GetComponent<Rigidbody>() != null)
				{
					Arrows[i].transform.forward = Vector3.Slerp(Arrows[i].transform.forward, Arrows[i].GetComponent<Rigidbody>().velocity.normalized, Time.deltaTime);
				}
			}			
			// At most one list entry is removed per call, and the oldest arrow's object is
			// destroyed along with it.
			if(Arrows.Count > 1)
			{			
				GameObject ob = Arrows[0];
				Arrows.RemoveAt(0);				
				DestroyObject(ob);
			}			
		}
		
		/// <summary>
		/// Counts down nextCounter while no arrow is nocked and some remain; at zero it nocks a new
		/// arrow, resets the camera and hand, and spends one arrow.
		/// </summary>
		void throwArrow ()
		{
			// When totalArrows is 0, nothing is nocked again and the bow stays empty.
			if (!arrowReady && totalArrows > 0) {
				nextCounter--;
				if (nextCounter <= 0) {
					arrow.SetActive(true);
					arrowReady = true;
					releasedArrow = false;
					Camera.main.transform.position = cameraPos;
					Camera.main.transform.LookAt (mainAim.transform);
					shootArrow = null;
					
					handAnim.SetBool ("makeReady", true);
					handAnim.SetBool ("handDown", false);
					
					totalArrows--;
					// Completion of a normal level is announced at this reload, after
					// LEVELCOMPLETE has been set elsewhere.
					if (bonuslevel == false && LEVELCOMPLETE == true) {
						sc.levelcompletesoundd ();
						bgs.StopBGSound ();
						beepcontrol.obj.stopBeepSound ();
					}
				}
			}
		}
	    
	          /// <summary>
	          /// Adds whole seconds since startTime to timer and shows the seconds left; because
	          /// both samples are truncated, the differences sum exactly, and resetting startTime
	          /// after a pause leaves paused time uncounted.
	          /// </summary>
	          void displayTime()
	          {
		if(timertext != null)
		{
				// Example: startTime 10 and Time.time 12.7 add 2 to timer and set startTime to 12;
				// with a 30-second limit, revtime becomes 28.
				timer += (int)Time.time - ( int)startTime;
				startTime = (int) Time.time;
				revtime= time_to_complete-timer;
			if(revtime<0)
			{
				revtime = 0;
			}
				// Formats the seconds left as minutes and seconds; 75 shows as 01:15, and revtime
				// is clamped at 0 above so it never goes negative.
				timertext.text = string.Format("{0:00}:{1:00}", revtime / 60, revtime % 60);
			}

			arrowcount.text = "" + totalArrows.ToString();
	}
	
	/// <summary>
	/// Mutes all audio, shows the pause buttons over a half-transparent black backdrop, and sets
	/// gamePaused; Update then sends taps only to pauseScreenButtons.
	/// </summary>
	public void showPauseScreen()
	{
	
		AudioListener.volume = 0f;
		pauseScreenBg.enabled = true;
		gamePaused = true;
		
		pauseButton.enabled = false;

		
		homebtn.enabled = true;
		homebtn.transform.position = new Vector3(0.29f,0.35f, 3);
	
		resetbtn.enabled = true;
		moregamesbtn.enabled = true;
		closebtn.enabled = true;
		Color c1 = blackbg.GetComponent<GUITexture>().color;
				c1.a = 0.5f;
			blackbg.GetComponent<GUITexture>().color = c1;
	   
	}
	
	/// <summary>
	/// Undoes showPauseScreen; startTime is reset so the pause does not count against the timer,
	/// and the volume follows the stored mute setting.
	/// </summary>
	public void hidePauseScreen()
	{
		pauseScreenBg.enabled = false;
		gamePaused = false;
		pauseButton.enabled = true;
		startTime = (int) Time.time;
		homebtn.enabled = false;
		resetbtn.enabled = false;
		moregamesbtn.enabled = false;
		closebtn.enabled = false;
		Color c1 = blackbg.GetComponent<GUITexture>().color;
				c1.a = 0f;
			blackbg.GetComponent<GUITexture>().color = c1;
		if(mute)
			AudioListener.volume = 0f;
		else
			AudioListener.volume = 1f;
		
	}

	/// <summary>
	/// Handles one tap per frame on the pause-screen buttons; the home and reset buttons set
	/// timeScale back to 1, since a slow-motion shot may have left it at 0.2.
	/// </summary>
	void pauseScreenButtons()
	{
		if(Input.GetMouseButtonDown(0))
		{
			if(closebtn.GetScreenRect().Contains(Input.mousePosition))
			{
				hidePauseScreen();
			}
			else if(homebtn.GetScreenRect().Contains(Input.mousePosition))
			{
				hidePauseScreen();
				Time.timeScale = 1.0f;
				Application.LoadLevel("MenuPage");
			}
			else if(resetbtn.GetScreenRect().Contains(Input.mousePosition))
			{
				hidePauseScreen();
				Time.timeScale = 1.0f;
				Application.LoadLevel(Application.loadedLevelName);
			}
			else if(moregamesbtn.GetScreenRect().Contains(Input.mousePosition))
			{
				// Opens a store search page through the platform's URL handler; the pause screen
				// stays open.
				Application.OpenURL("market://search?q=pub:daldaLor Entertainment");
			}
		}
	}
		
	  /// <summary>
	  /// Sets the texture's pixel size to its design size scaled by screen width over 1280 and
	  /// screen height over 800, drawn from its lower-left origin.
	  /// </summary>
	  void GuiTextureSizer (GUITexture guitextureName, int textureWidth, int textureHeight)
	  {
		guitextureName.pixelInset = new Rect (0f,0f, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
	 }
}
