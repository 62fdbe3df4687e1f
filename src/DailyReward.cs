using UnityEngine;
using System;
using UnityEngine.UI;
using System.Linq;
using Prime31;	
/// <summary>
/// Daily login bonus over a seven-day streak, stored in PlayerPrefs under Daily, PlayDate,
/// TotalDays and RewardClaimed.
/// </summary>
public class DailyReward : MonoBehaviour {
	public GameObject effect;
	public Vector3[] effectpos;
	public GUITexture[] daytex;
	public GUITexture claim;
	public GUITexture today;
	public GUITexture blackbg;
	public GUITexture blackbg1;
	private float DivideX;
	private float DivideY;
	private float DivideWidth;
	private float DivideHeight;
	public float ScreenWidth;
	public float ScreenHeight;
	public GUITexture[] allTextures;
	public DateTime current;
	public int totaldays;
	public bool rewardclaimed;

	public float[] pos;
	public int[] totalcoinsadded;
	bool testing=false;
	void Start(){
		testing = false;
		allTextures = GetComponentsInChildren<GUITexture> ();
		SetUIResolution ();
		blackbg.pixelInset = new Rect ((float)(-Screen.width/2), (float)(-Screen.height/2), (float)Screen.width  ,(float)Screen.height);
		// First run only: Daily is 0 when unset, so this seeds day 1 with the reward unclaimed.
		if (PlayerPrefs.GetInt ("Daily") <= 0) {
			//set the Today Date

			DateTime temp = DateTime.Now;
			PlayerPrefs.SetString ("PlayDate", temp.ToString ()); 	
			PlayerPrefs.SetInt ("Daily", 1);
			PlayerPrefs.SetInt ("TotalDays", 1);
			PlayerPrefs.SetInt ("RewardClaimed", 0);
		}
		dayCheck (); 
	}

	/// <summary>
	/// Compares calendar days since PlayDate. The same day keeps the streak, the next day advances
	/// it, 2 or more days later restarts it at day 1.
	/// </summary>
	public void dayCheck(){
		//checking the last day the game was played
		String LastPlayDate = PlayerPrefs.GetString ("PlayDate");

		//Convert string of date to Date forma
		DateTime LastDay = Convert.ToDateTime (LastPlayDate);

		//get the current day
		DateTime currDay = DateTime.Now;

		Debug.Log ("LastDay: " + LastDay);
		Debug.Log ("CurrDay: " + currDay);

		//get the different between last day and today, in calendar days
		TimeSpan differenceDate = currDay.Date.Subtract (LastDay.Date);

		// The panel shows only while today's reward is unclaimed.
		if (differenceDate.Days < 1 && PlayerPrefs.GetInt ("RewardClaimed") == 0) {
			print ("today");
			gameObject.SetActive (true);
		}

		if (differenceDate.Days < 1 && PlayerPrefs.GetInt ("RewardClaimed") == 1) {
			print ("today");
			gameObject.SetActive (false);
		}
		//if the player played the game the next day
		if (differenceDate.Days >= 1 && differenceDate.Days < 2) {
			
			Debug.Log ("New Reward!");
			//change the Date to Today Date
			String cDay = Convert.ToString (currDay);
			// Moving PlayDate to now means a second launch on the same day falls into the
			// under-1-day branch.
			PlayerPrefs.SetString ("PlayDate", cDay); 

			//increment the total day of playing the game (totaldays)
			totaldays = PlayerPrefs.GetInt ("TotalDays");
			PlayerPrefs.SetInt ("TotalDays", totaldays + 1);

			//he has not claimed reward yet
			PlayerPrefs.SetInt ("RewardClaimed", 0);

		}
		//if the player does not play the game for more than a day (dont play next day)
		if (differenceDate.Days >= 2) {
			//reset the days back to 1 day
			PlayerPrefs.SetInt ("TotalDays", 1);

			DateTime temp = DateTime.Now; 
			PlayerPrefs.SetString ("PlayDate", temp.ToString ()); 	

			//he has not claimed reward yet
			PlayerPrefs.SetInt ("RewardClaimed", 0);
			Debug.Log ("total days greater than 1");
		}

		print (PlayerPrefs.GetInt ("TotalDays"));

		//give gift 
		GiveGift ();
	}

	void GiveGift(){
		//get the total days
		totaldays = PlayerPrefs.GetInt ("TotalDays");
		print (totaldays);

		// After day 7 the streak wraps, so day 8 shows and pays as day 1.
		if (totaldays > 7) {
			//set back to day 1
			totaldays = 1;
			PlayerPrefs.SetInt ("TotalDays", 1);
		
		}

		// totaldays is 1-based, so day 3 lights daytex[2]; the arrays need at least seven entries.
		iTween.FadeTo(daytex[totaldays-1].gameObject  , iTween.Hash("alpha", 1, "time", 0.1));  	


	
	}

	/// <summary>
	/// Rescales each inset from the ScreenWidth by ScreenHeight design size to the real screen.
	/// With a design width of 800, an x of 400 becomes 540 on a 1080-wide screen.
	/// </summary>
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
	void Update(){
		if(Input.GetMouseButtonDown(0)){
			// testing blocks a second claim during the three seconds before the panel hides.
			if(claim.GetScreenRect().Contains(Input.mousePosition) && claim.gameObject.activeInHierarchy && testing==false){
				Instantiate(effect,effectpos[totaldays-1],transform.rotation);
				testing=true;
			
				iTween.PunchScale(claim.gameObject,iTween.Hash("x",0.01,"y",0.01));
				
				PlayerPrefs.SetInt ("RewardClaimed", 1);
				
				
				
				
				// The day's bonus from totalcoinsadded is added to the saved total score.
				int score=PlayerPrefs.GetInt(gameEnum.TotalScore)+totalcoinsadded[totaldays-1];
				PlayerPrefs.SetInt(gameEnum.TotalScore,score);
				ShowPointsEarned();
			}
			
		}
	}
	
	void ShowPointsEarned(){
		today.GetComponent<GUITexture>().transform.position=new Vector3(pos[totaldays-1],0.47f,today.transform.position.z);
		
		// Hides the panel after three seconds so the effect and marker stay visible.
		Invoke("Check",3f);
		
	}
	
	void Check(){

		this.gameObject.SetActive(false);
		
	}
}
