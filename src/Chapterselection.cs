/*
 * Runs the level-select screen. Start turns the saved unlock count into the shared static locks
 * array, then sizes and places the full-screen art, the back button and twelve level icons. The
 * icons are parented under one generated slider object, and each locked icon gets a padlock.
 * Update treats a press in the middle band of the screen as a horizontal drag that moves the
 * slider, keeps a decaying glide after release, and clamps the slider's x every frame. A press and
 * release on an icon without dragging sets GameController.leveltoload and loads the upgrade scene,
 * while a press on the back button loads the menu scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class Chapterselection : MonoBehaviour {
	
	/// <summary>
	/// Every GUITexture field is looked up by scene object name in Start; Update and
	/// hideUnnecessary use them without null checks, so Start must have run first.
	/// </summary>
	private GUITexture background;
	private GUITexture leftcurton;
	private GUITexture rightcurton;
	private GUITexture title;
	private GUITexture icon1;
	private GUITexture icon2;
	private GUITexture icon3;
	private GUITexture icon4;
	private GUITexture icon5;
	private GUITexture icon6;
	private GUITexture icon7;
	private GUITexture icon8;
	private GUITexture icon9;
	private GUITexture icon10;
	private GUITexture icon11;
	private GUITexture icon12;

	private GUITexture lock2;
	private GUITexture lock3;
	private GUITexture lock4;
	private GUITexture lock5;
	private GUITexture lock6;
	private GUITexture lock7;
	private GUITexture lock8;
	private GUITexture lock9;
	private GUITexture lock10;
	private GUITexture lock11;
	private GUITexture lock12;
	private GUITexture backbtn;






	private GUITexture loadingpage;

	/// <summary>
	/// Static, so it is shared by every instance and outlives this scene. Index i is true when icon
	/// i+1 is locked. Start overwrites all twelve entries, so this initializer only holds until
	/// then.
	/// </summary>
	public static bool[] locks = {false,true,true,true,true,true,true,true,true,true,true,true};


	/// <summary>
	/// Created in Start as the parent of all twelve icons, so changing its x scrolls the whole row
	/// at once.
	/// </summary>
	private GameObject sliderpage;

	/// <summary>
	/// True while a drag that began inside the middle band is held; set on press, cleared on
	/// release.
	/// </summary>
	private bool mousedown;
	/// <summary>
	/// Holds the previous frame's pointer x during a drag; Update replaces it each frame, so diff
	/// is per-frame movement, not total movement.
	/// </summary>
	private float inix;
	private float finx;

	private float diff;
	private Vector3 sliderpos;
	/// <summary>
	/// Slider step per frame in viewport units; while dragging it is the latest scaled pointer
	/// delta, and after release it decays to give a glide.
	/// </summary>
	private float outspeed;

	/// <summary>
	/// Set by a press on an icon and cleared once any single frame of the drag moves more than 5
	/// pixels; only if it is still true does the release open a level.
	/// </summary>
	private bool directclick;
	/// <summary>
	/// Name of the icon under the last press, compared with literal names on release and reset to
	/// "none" after each release.
	/// </summary>
	private string clickedon = string.Empty;

	// Use this for initialization
	void Start () {

		// Saved value n unlocks the first n levels; level 1 is always unlocked, so a missing key is
		// stored as 1 for GameWin to count on from; 12 or more (unlock-all stores 15) unlocks every icon.
		if(PlayerPrefs.GetInt("archerylocks") <= 0){
			PlayerPrefs.SetInt("archerylocks", 1);
		}
		// lockref is at least 1 here, so exactly one block below runs and rewrites all twelve
		// entries. For example, lockref 3 leaves locks[0..2] false and locks[3..11] true, so
		// padlocks show on icons 4 to 12.
		int lockref=PlayerPrefs.GetInt("archerylocks");
		if(lockref==1){
			locks[0]=false;
			locks[1]=true;
			locks[2]=true;
			locks[3]=true;
			locks[4]=true;
			locks[5]=true;
			locks[6]=true;
			locks[7]=true;
			locks[8]=true;
			locks[9]=true;
			locks[10]=true;
			locks[11]=true;	
		}
		if(lockref==2){
			locks[0]=false;
			locks[1]=false;
			locks[2]=true;
			locks[3]=true;
			locks[4]=true;
			locks[5]=true;
			locks[6]=true;
			locks[7]=true;
			locks[8]=true;
			locks[9]=true;
			locks[10]=true;
			locks[11]=true;	
		}
		if(lockref==3){
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=true;
			locks[4]=true;
			locks[5]=true;
			locks[6]=true;
			locks[7]=true;
			locks[8]=true;
			locks[9]=true;
			locks[10]=true;
			locks[11]=true;	
		}
		if(lockref==4){
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=false;
			locks[4]=true;
			locks[5]=true;
			locks[6]=true;
			locks[7]=true;
			locks[8]=true;
			locks[9]=true;
			locks[10]=true;
			locks[11]=true;	
		}
		if(lockref==5){
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=false;
			locks[4]=false;
			locks[5]=true;
			locks[6]=true;
			locks[7]=true;
			locks[8]=true;
			locks[9]=true;
			locks[10]=true;
			locks[11]=true;	
		}
		if(lockref==6){
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=false;
			locks[4]=false;
			locks[5]=false;
			locks[6]=true;
			locks[7]=true;
			locks[8]=true;
			locks[9]=true;
			locks[10]=true;
			locks[11]=true;	
		}
		if(lockref==7){
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=false;
			locks[4]=false;
			locks[5]=false;
			locks[6]=false;
			locks[7]=true;
			locks[8]=true;
			locks[9]=true;
			locks[10]=true;
			locks[11]=true;	
		}
		if(lockref==8){
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=false;
			locks[4]=false;
			locks[5]=false;
			locks[6]=false;
			locks[7]=false;
			locks[8]=true;
			locks[9]=true;
			locks[10]=true;
			locks[11]=true;	
		}
		if(lockref==9){
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=false;
			locks[4]=false;
			locks[5]=false;
			locks[6]=false;
			locks[7]=false;
			locks[8]=false;
			locks[9]=true;
			locks[10]=true;
			locks[11]=true;	
		}
		if(lockref==10){
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=false;
			locks[4]=false;
			locks[5]=false;
			locks[6]=false;
			locks[7]=false;
			locks[8]=false;
			locks[9]=false;
			locks[10]=true;
			locks[11]=true;	
		}
		if(lockref==11){
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=false;
			locks[4]=false;
			locks[5]=false;
			locks[6]=false;
			locks[7]=false;
			locks[8]=false;
			locks[9]=false;
			locks[10]=false;
			locks[11]=true;	
		}
		if(lockref>=12){
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=false;
			locks[4]=false;
			locks[5]=false;
			locks[6]=false;
			locks[7]=false;
			locks[8]=false;
			locks[9]=false;
			locks[10]=false;
			locks[11]=false;	
		}

		print("locks saved no:"+lockref);

	
	

		// Turns multitouch off so input comes from a single pointer, which the mouse-position drag
		// code below relies on.
		Input.multiTouchEnabled = false;
		// GameObject.Find only returns active objects, so each named object must exist and be
		// active when Start runs, or GetComponent is called on null and throws. The loading
		// overlay is sized to the full screen at z 10, in front of everything else, then hidden.
		loadingpage = GameObject.Find ("loading..").GetComponent<GUITexture>();
		loadingpage.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
		loadingpage.transform.position = new Vector3 (0f, 0f, 10f);
		loadingpage.gameObject.SetActive(false);

		background = GameObject.Find ("background").GetComponent<GUITexture> ();
		background.pixelInset = new Rect (0, 0, Screen.width, Screen.height);
		// GUITexture draw order follows z, so z -1 keeps the background behind every other texture
		// here.
		background.transform.position = new Vector3 (0f, 0f, -1f);
		
		leftcurton = GameObject.Find ("leftcurton").GetComponent<GUITexture> ();
		// Each curtain is 20% of the screen wide, the left one at viewport x 0 and the right one
		// at 0.8. At z 0.3 they sit in front of the icons (0.1) and padlocks (0.2).
		leftcurton.pixelInset = new Rect (0, 0, Screen.width*0.2f, Screen.height);
		leftcurton.transform.position = new Vector3 (0f, 0f,0.3f);
		
		rightcurton = GameObject.Find ("rightcurton").GetComponent<GUITexture> ();
		rightcurton.pixelInset = new Rect (0, 0, Screen.width*0.2f, Screen.height);
		rightcurton.transform.position = new Vector3 (0.8f, 0f,0.3f);


		backbtn = GameObject.Find ("backbtn").GetComponent<GUITexture> ();
		// Both sides are sized from screen width, so the button keeps its shape on any screen
		// height. It starts off-screen at x 1.467, and iTween slides it to 0.467 after a 0.6 s
		// delay, taking 0.8 s.
		backbtn.pixelInset = new Rect (0, 0, Screen.width*0.09f, Screen.width*0.07f);
		backbtn.transform.position = new Vector3 (1.4670f, 0f,0.1f);
		iTween.MoveTo(backbtn.gameObject,iTween.Hash("x",0.467f,"time",0.8f,"delay",0.6f,"easeType","easeOutBack"));


		// The slider starts at x 0, but Update clamps it to at most -0.013 on the first frame, so
		// the row shifts slightly left at once.
		sliderpage = new GameObject ();
		sliderpage.transform.position = new Vector3 (0f, 0f, 0.2f);
		sliderpage.name = "slider"; 
		icon1 = GameObject.Find ("icon1").GetComponent<GUITexture> ();
		// Icons are squares 20% of screen width in pixels. Positions are viewport units, with each
		// icon about 0.2 right of the last, so only about the first five start on screen. World
		// position is set before parenting, and assigning transform.parent keeps it.
		icon1.pixelInset = new Rect (0, 0, Screen.width*0.200f, Screen.width*0.200f);
		icon1.transform.position = new Vector3 (0.1f, 0.29f,0.1f);
		icon1.transform.parent = sliderpage.transform;
		
		icon2 = GameObject.Find ("icon2").GetComponent<GUITexture> ();
		icon2.pixelInset = new Rect (0, 0, Screen.width*0.200f, Screen.width*0.200f);
		icon2.transform.position = new Vector3 (0.3f, 0.29f,0.1f);
		icon2.transform.parent=sliderpage.transform;

		lock2 = GameObject.Find ("lock2").GetComponent<GUITexture> ();
		lock2.pixelInset = new Rect (0, 0, Screen.width*0.08f, Screen.width*0.12f);
		// Each padlock sits on its own icon, 0.1 right of the icon's corner and in front of it.
		lock2.transform.position = icon2.transform.position + new Vector3 (0.1f, 0f,0.1f);
		lock2.transform.parent=icon2.transform;
		// The padlock shows only while its icon is locked, and hides with the icon because it is
		// the icon's child.
		lock2.gameObject.SetActive(locks[1]);

		icon3 = GameObject.Find ("icon3").GetComponent<GUITexture> ();
		icon3.pixelInset = new Rect (0, 0, Screen.width*0.200f, Screen.width*0.200f);
		icon3.transform.position = new Vector3 (0.49f, 0.29f,0.1f);
		icon3.transform.parent=sliderpage.transform;

		lock3 = GameObject.Find ("lock3").GetComponent<GUITexture> ();
		lock3.pixelInset = new Rect (0, 0, Screen.width*0.08f, Screen.width*0.12f);
		lock3.transform.position = icon3.transform.position + new Vector3 (0.1f, 0f,0.1f);
		lock3.transform.parent=icon3.transform;
		lock3.gameObject.SetActive(locks[2]);

		icon4 = GameObject.Find ("icon4").GetComponent<GUITexture> ();
		icon4.pixelInset = new Rect (0, 0, Screen.width*0.200f, Screen.width*0.200f);
		icon4.transform.position = new Vector3 (0.69f, 0.29f,0.1f);
		icon4.transform.parent=sliderpage.transform;

		lock4 = GameObject.Find ("lock4").GetComponent<GUITexture> ();
		lock4.pixelInset = new Rect (0, 0, Screen.width*0.08f, Screen.width*0.12f);
		lock4.transform.position = icon4.transform.position + new Vector3 (0.1f, 0f,0.1f);
		lock4.transform.parent=icon4.transform;
		lock4.gameObject.SetActive(locks[3]);

		icon5 = GameObject.Find ("icon5").GetComponent<GUITexture> ();
		icon5.pixelInset = new Rect (0, 0, Screen.width*0.200f, Screen.width*0.200f);
		icon5.transform.position = new Vector3 (0.89f, 0.29f,0.1f);
		icon5.transform.parent=sliderpage.transform;

		lock5 = GameObject.Find ("lock5").GetComponent<GUITexture> ();
		lock5.pixelInset = new Rect (0, 0, Screen.width*0.08f, Screen.width*0.12f);
		lock5.transform.position = icon5.transform.position + new Vector3 (0.1f, 0f,0.1f);
		lock5.transform.parent=icon5.transform;
		lock5.gameObject.SetActive(locks[4]);

		icon6 = GameObject.Find ("icon6").GetComponent<GUITexture> ();
		icon6.pixelInset = new Rect (0, 0, Screen.width*0.200f, Screen.width*0.200f);
		icon6.transform.position = new Vector3 (1.09f, 0.29f,0.1f);
		icon6.transform.parent=sliderpage.transform;

		lock6 = GameObject.Find ("lock6").GetComponent<GUITexture> ();
		lock6.pixelInset = new Rect (0, 0, Screen.width*0.08f, Screen.width*0.12f);
		lock6.transform.position = icon6.transform.position + new Vector3 (0.1f, 0f,0.1f);
		lock6.transform.parent=icon6.transform;
		lock6.gameObject.SetActive(locks[5]);

		icon7 = GameObject.Find ("icon7").GetComponent<GUITexture> ();
		icon7.pixelInset = new Rect (0, 0, Screen.width*0.200f, Screen.width*0.200f);
		icon7.transform.position = new Vector3 (1.29f, 0.29f,0.1f);
		icon7.transform.parent=sliderpage.transform;

		lock7 = GameObject.Find ("lock7").GetComponent<GUITexture> ();
		lock7.pixelInset = new Rect (0, 0, Screen.width*0.08f, Screen.width*0.12f);
		lock7.transform.position = icon7.transform.position + new Vector3 (0.1f, 0f,0.1f);
		lock7.transform.parent=icon7.transform;
		lock7.gameObject.SetActive(locks[6]);

		icon8 = GameObject.Find ("icon8").GetComponent<GUITexture> ();
		icon8.pixelInset = new Rect (0, 0, Screen.width*0.200f, Screen.width*0.200f);
		icon8.transform.position = new Vector3 (1.49f, 0.29f,0.1f);
		icon8.transform.parent=sliderpage.transform;

		lock8 = GameObject.Find ("lock8").GetComponent<GUITexture> ();
		lock8.pixelInset = new Rect (0, 0, Screen.width*0.08f, Screen.width*0.12f);
		lock8.transform.position = icon8.transform.position + new Vector3 (0.1f, 0f,0.1f);
		lock8.transform.parent=icon8.transform;
		lock8.gameObject.SetActive(locks[7]);

		icon9 = GameObject.Find ("icon9").GetComponent<GUITexture> ();
		icon9.pixelInset = new Rect (0, 0, Screen.width*0.200f, Screen.width*0.200f);
		icon9.transform.position = new Vector3 (1.69f, 0.29f,0.1f);
		icon9.transform.parent=sliderpage.transform;

		lock9 = GameObject.Find ("lock9").GetComponent<GUITexture> ();
		lock9.pixelInset = new Rect (0, 0, Screen.width*0.08f, Screen.width*0.12f);
		lock9.transform.position = icon9.transform.position + new Vector3 (0.1f, 0f,0.1f);
		lock9.transform.parent=icon9.transform;
		lock9.gameObject.SetActive(locks[8]);

		icon10 = GameObject.Find ("icon10").GetComponent<GUITexture> ();
		icon10.pixelInset = new Rect (0, 0, Screen.width*0.200f, Screen.width*0.200f);
		icon10.transform.position = new Vector3 (1.89f, 0.29f,0.1f);
		icon10.transform.parent=sliderpage.transform;

		lock10 = GameObject.Find ("lock10").GetComponent<GUITexture> ();
		lock10.pixelInset = new Rect (0, 0, Screen.width*0.08f, Screen.width*0.12f);
		lock10.transform.position = icon10.transform.position + new Vector3 (0.1f, 0f,0.1f);
		lock10.transform.parent=icon10.transform;
		lock10.gameObject.SetActive(locks[9]);

		icon11 = GameObject.Find ("icon11").GetComponent<GUITexture> ();
		icon11.pixelInset = new Rect (0, 0, Screen.width*0.200f, Screen.width*0.200f);
		icon11.transform.position = new Vector3 (2.09f, 0.29f,0.1f);
		icon11.transform.parent=sliderpage.transform;

		lock11 = GameObject.Find ("lock11").GetComponent<GUITexture> ();
		lock11.pixelInset = new Rect (0, 0, Screen.width*0.08f, Screen.width*0.12f);
		lock11.transform.position = icon11.transform.position + new Vector3 (0.1f, 0f,0.1f);
		lock11.transform.parent=icon11.transform;
		lock11.gameObject.SetActive(locks[10]);

		icon12 = GameObject.Find ("icon12").GetComponent<GUITexture> ();
		icon12.pixelInset = new Rect (0, 0, Screen.width*0.200f, Screen.width*0.200f);
		icon12.transform.position = new Vector3 (2.29f, 0.29f,0.1f);
		icon12.transform.parent=sliderpage.transform;

		lock12 = GameObject.Find ("lock12").GetComponent<GUITexture> ();
		lock12.pixelInset = new Rect (0, 0, Screen.width*0.08f, Screen.width*0.12f);
		lock12.transform.position = icon12.transform.position + new Vector3 (0.1f, 0f,0.1f);
		lock12.transform.parent=icon12.transform;
		lock12.gameObject.SetActive(locks[11]);
			


	}
	
	// Update is called once per frame
	void Update () {

		// Drag branch: diff is the pointer movement since last frame in pixels, scaled by 0.001. A
		// 100-pixel move in one frame shifts the row 0.1 viewport widths the same way.
		if(mousedown==true){
			
			finx=Input.mousePosition.x;
			diff=finx-inix;
			inix=finx;
			outspeed=diff*0.0010f;
			sliderpos=sliderpage.transform.position;
			sliderpos.x+=outspeed;
			
			// Keeps the row between -1.591 and -0.013. At -1.591, icon12's corner lands at 2.29 -
			// 1.591 = 0.699, so its right side ends near 0.9 on screen.
			if(sliderpos.x<-1.591f){
				sliderpos.x=-1.591f;
			}
			if(sliderpos.x>-0.013f){
				sliderpos.x=-0.013f;
			}
			sliderpage.transform.position=sliderpos;

			
			// Only per-frame movement is tested, so one fast frame over 5 pixels turns the press
			// into a drag, while a slow drag that never exceeds 5 pixels in a frame can still
			// count as a click.
			if(diff>5f||diff<-5f){
				directclick=false;
			}
			
		}else{
			
			// Glide branch: outspeed shrinks by 10% before each step. After release at 0.1 the row
			// drifts 0.09 + 0.081 + ..., about 0.9 viewport widths in total, unless the clamp
			// stops it first. The decay is per frame, so the glide's duration depends on frame
			// rate.
			sliderpos=sliderpage.transform.position;
			outspeed*=0.9f;
			sliderpos.x+=outspeed;
			if(sliderpos.x<-1.591f){
				sliderpos.x=-1.591f;
			}
			if(sliderpos.x>-0.013f){
				sliderpos.x=-0.013f;
			}
			sliderpage.transform.position=sliderpos;
			
		}

		// Release ends the drag but leaves outspeed as it was, which the glide branch then decays.
		if(Input.GetMouseButtonUp(0))
		{
			mousedown=false;
			
			// Each icon maps to a fixed level number: icons 1–3 set 1–3, icons 4–6 set 5–7, icons
			// 7–9 set 9–11, and icons 10–12 set 13–15. Locked icons are ignored, and icon1 skips
			// the lock test because locks[0] is always false after Start.
			if(directclick){

				if(clickedon=="icon1"){
					GameController.leveltoload=1;
					Application.LoadLevel("upgrade");
				}

				if(clickedon=="icon2"&&locks[1]!=true){
				GameController.leveltoload=2;
				Application.LoadLevel("upgrade");
				}

				if(clickedon=="icon3"&&locks[2]!=true){
				GameController.leveltoload=3;
				Application.LoadLevel("upgrade");
				}
				
				if(clickedon=="icon4"&&locks[3]!=true){
				GameController.leveltoload=5;
				Application.LoadLevel("upgrade");
				}

				if(clickedon=="icon5"&&locks[4]!=true){
				GameController.leveltoload=6;
				Application.LoadLevel("upgrade");
				}
				
				if(clickedon=="icon6"&&locks[5]!=true){
				GameController.leveltoload=7;
				Application.LoadLevel("upgrade");
				}

				if(clickedon=="icon7"&&locks[6]!=true){
				GameController.leveltoload=9;
				Application.LoadLevel("upgrade");
				}
				
				if(clickedon=="icon8"&&locks[7]!=true){
				GameController.leveltoload=10;
				Application.LoadLevel("upgrade");
				}

				if(clickedon=="icon9"&&locks[8]!=true){
				GameController.leveltoload=11;
				Application.LoadLevel("upgrade");
				}

				if(clickedon=="icon10"&&locks[9]!=true){
				GameController.leveltoload=13;
				Application.LoadLevel("upgrade");
				}

				if(clickedon=="icon11"&&locks[10]!=true){
				GameController.leveltoload=14;
				Application.LoadLevel("upgrade");

				}
				
				if(clickedon=="icon12"&&locks[11]!=true){
				GameController.leveltoload=15;
				Application.LoadLevel("upgrade");
				}
				
				// Runs on every direct-click release, including a click on a locked icon, and
				// stores whatever leveltoload holds at that moment. LoadLevel does not return from
				// this method, so this line also runs after a level is chosen.
				PlayerPrefs.SetInt("Level",GameController.leveltoload);
			}

			// Reset after every release, so the next level choice needs a fresh press on an icon.
			directclick=false;
			clickedon="none";
			
			
		}
		
		if(Input.GetMouseButtonDown(0))
		{

			print("mousePosition::y value is::"+(Input.mousePosition.y/Screen.height));

			// Loading the menu does not end this Update, so the drag and icon checks below still
			// run this frame.
			if(backbtn.GetScreenRect().Contains(Input.mousePosition)){
				Application.LoadLevel("menupage");
			}

			// Only presses between 20% and 75% of screen height start a drag, the band that holds
			// the icon row at y 0.29. On a 1000-pixel-tall screen that is y 201 to 749.
			float pressHeight=Input.mousePosition.y/(float)Screen.height;
			if(pressHeight>0.2f&&pressHeight<0.75f){
				mousedown=true;
				inix=Input.mousePosition.x;
			}

			// Hits use each icon's current screen rectangle, so they follow the slider. If
			// rectangles overlap, the later icon wins because each match overwrites clickedon. An
			// icon press outside the drag band still sets directclick.
			if(icon1.GetScreenRect().Contains(Input.mousePosition)){
				clickedon="icon1";
				directclick=true;
			}

			if(icon2.GetScreenRect().Contains(Input.mousePosition)){
				clickedon="icon2";
				directclick=true;
			}
			
			if(icon3.GetScreenRect().Contains(Input.mousePosition)){
				clickedon="icon3";
				directclick=true;
			}
			
			if(icon4.GetScreenRect().Contains(Input.mousePosition)){
				clickedon="icon4";
				directclick=true;
			}
			
			if(icon5.GetScreenRect().Contains(Input.mousePosition)){
				clickedon="icon5";
				directclick=true;
			}
			
			if(icon6.GetScreenRect().Contains(Input.mousePosition)){
				clickedon="icon6";
				directclick=true;
			}
			
			if(icon7.GetScreenRect().Contains(Input.mousePosition)){
				clickedon="icon7";
				directclick=true;
			}
			
			if(icon8.GetScreenRect().Contains(Input.mousePosition)){
				clickedon="icon8";
				directclick=true;
			}
			
			if(icon9.GetScreenRect().Contains(Input.mousePosition)){
				clickedon="icon9";
				directclick=true;
			}
			
			if(icon10.GetScreenRect().Contains(Input.mousePosition)){
				clickedon="icon10";
				directclick=true;
			}
			
			if(icon11.GetScreenRect().Contains(Input.mousePosition)){
				clickedon="icon11";
				directclick=true;
			}
			
			if(icon12.GetScreenRect().Contains(Input.mousePosition)){
				clickedon="icon12";
				directclick=true;
			}

		}

	}

	/// <summary>
	/// Deactivates each icon whose left-corner x lies outside a viewport window and reactivates the
	/// rest, taking the padlock children with them. Icons 1–8 stay active down to x -0.2, while
	/// icons 9–12 switch off as soon as x drops below 0.
	/// </summary>
	void hideUnnecessary(){
	
		if(icon1.transform.position.x<-0.2f||icon1.transform.position.x>1f){
			
			icon1.gameObject.SetActive(false);
			
		}else{
			
			icon1.gameObject.SetActive(true);
		}

		if(icon2.transform.position.x<-0.2f||icon2.transform.position.x>1f){
			
			icon2.gameObject.SetActive(false);
			
		}else{
			
			icon2.gameObject.SetActive(true);
		}

		if(icon3.transform.position.x<-0.2f||icon3.transform.position.x>1f){
			
			icon3.gameObject.SetActive(false);
			
		}else{
			
			icon3.gameObject.SetActive(true);
		}

		if(icon4.transform.position.x<-0.2f||icon4.transform.position.x>1f){
			
			icon4.gameObject.SetActive(false);
			
		}else{
			
			icon4.gameObject.SetActive(true);
		}
		
		if(icon5.transform.position.x<-0.2f||icon5.transform.position.x>1f){
			
			icon5.gameObject.SetActive(false);
			
		}else{
			
			icon5.gameObject.SetActive(true);
		}
		
		if(icon6.transform.position.x<-0.2f||icon6.transform.position.x>1f){
			
			icon6.gameObject.SetActive(false);
			
		}else{
			
			icon6.gameObject.SetActive(true);
		}
		
		if(icon7.transform.position.x<-0.2f||icon7.transform.position.x>1f){
			
			icon7.gameObject.SetActive(false);
			
		}else{
			
			icon7.gameObject.SetActive(true);
		}
		
		if(icon8.transform.position.x<-0.2f||icon8.transform.position.x>1f){
			
			icon8.gameObject.SetActive(false);
			
		}else{
			
			icon8.gameObject.SetActive(true);
		}
		
		if(icon9.transform.position.x<0f||icon9.transform.position.x>1f){
			
			icon9.gameObject.SetActive(false);
			
		}else{
			
			icon9.gameObject.SetActive(true);
		}
		
		if(icon10.transform.position.x<0f||icon10.transform.position.x>1f){
			
			icon10.gameObject.SetActive(false);
			
		}else{
			
			icon10.gameObject.SetActive(true);
		}
		
		if(icon11.transform.position.x<0f||icon11.transform.position.x>1f){
			
			icon11.gameObject.SetActive(false);
			
		}else{
			
			icon11.gameObject.SetActive(true);
		}
		
		if(icon12.transform.position.x<0f||icon12.transform.position.x>1f){
			
			icon12.gameObject.SetActive(false);
			
		}else{
			
			icon12.gameObject.SetActive(true);
		}



	}

}
