/*
 * Runs one gameplay scene, from the opening pop-up to level complete or level failed. Awake
 * registers this instance in the static myScript, detects Android and reports the level start.
 * Start reads the saved mode to pick GameMode and its pop-up, then sets sounds and the bow. The
 * pop-up buttons (Load_ArcadeMode, Load_PracticeMode) set up the panels and move GameStateAt to
 * AtInGame. The end of a level is guarded by GameStateAt, the static levelFailed and
 * GameController's static flags, so each outcome fires once; per-level data comes from
 * LevelManager arrays indexed by SelectedLevel - 1.
 */
using UnityEngine;
using System;
using GameAnalyticsSDK;

public class GameManager : MonoBehaviour {

    /// <summary>
    /// Assigned in Awake so other scripts reach the scene's manager through it; if several
    /// instances wake, the last one holds it.
    /// </summary>
    public static GameManager myScript;
    // Set once the level has failed; the character's animations stop on it.
    public static bool levelFailed;
    [HideInInspector]
    public bool Is_Mobile = false;
    public GameObject PlayerObj;

    /// <summary>
    /// AtLC and AtLF are end states: both stop CheckLevelComplete, and AtLC also stops LevelFail.
    /// </summary>
    public enum GameState
    {
        AtTarget,
        AtInGame,
        AtPause,
        AtLC,
        AtLF
    }
    /// <summary>
    /// CheckMode maps the saved SelectedMode values 1, 2 and 3 onto these, in order.
    /// </summary>
    public enum GameModes
    {
        Arcade,
        TimerAttack,
        Practice
    }

    public GameState GameStateAt;
    public GameModes GameMode;
    /// <summary>
    /// These hit counters are not changed in this class; CheckLevelArrows and
    /// CheckAppleCount_ModeWise compare them with LevelManager's per-level limits.
    /// </summary>
    public int Arrows_Shooted;
    public int Target_Shooted;


    //LevelSelctions
    public GameObject AlphaBG;
    public GameObject PopUp_Practice;
    public GameObject PopUp_LevelTarget;
    public UnityEngine.UI.Text Text_ArrowC, Text_LevelC, Text_TargetC;



    public bool Is_GameStarted;

    public GameObject mg_BloodEffect;
    public GameObject mg_AppleBlastEffect;
    public GameObject[] Bows;
    public GameObject PracticeObj;


    /// <summary>
    /// Counts whole seconds since Awake, through the repeating CountForUnityAd call.
    /// </summary>
    public int SkipabbleAdCount;

    void Awake()
    {
        myScript = this;
        // A static keeps its value across scene loads, so it is cleared here; otherwise a failure
        // in the previous run would make LevelFail return early in this one.
        levelFailed = false;
        if (Application.platform == RuntimePlatform.Android)
        {
            Is_Mobile = true;
        }
        else
        {
            Is_Mobile = false;
        }
        // Invoked by name: the first call comes after 1 s, then one every 1 s, so renaming
        // CountForUnityAd stops the count without any error.
        InvokeRepeating("CountForUnityAd", 1.0f, 1.0f);

        AdsManager.Instance.SetStatus(ReachedPage.InGame, 0);
        GameAnalytics.NewProgressionEvent(GAProgressionStatus.Start, "Completed");
    }
    

    void CountForUnityAd()
    {
        SkipabbleAdCount += 1;
    }

    void Start()
    {
        // Picks the mode and shows its pop-up before the sounds are changed; CheckMode also asks
        // LevelManager to assign the level time.
        CheckMode();

		// When SoundsManager exists, all sounds stop, the theme music stops, the in-play music
		// starts, and then the scene's ambience is chosen.
		if (SoundsManager.myScript != null) {
			SoundsManager.myScript.StopAllSounds ();
			SoundsManager.myScript.SoundThemeSel.GetComponent<AudioSource> ().Stop ();
			SoundsManager.myScript.Sound_PlayBg.GetComponent<AudioSource> ().Play ();
			CheckThemeSound ();
		}
		

        // The practice scene always uses the first bow. Elsewhere SelectedBow is 1-based: a value
        // of 3 activates Bows[2] and hides the rest, while 0 or a value past the array hides every
        // bow.
        if (Application.loadedLevelName == MyGamePrefs.ThemePraciceScene)
        {
            Bows[0].gameObject.SetActive(true);
        }
        else
        {
            for (int i = 0; i < Bows.Length; i++)
            {
                if (i == (PlayerPrefs.GetInt(MyGamePrefs.SelectedBow) - 1))
                {
                    Bows[i].gameObject.SetActive(true);
                }
                else
                {
                    Bows[i].gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// The fall sound plays after 0.4 s and a cheer after 0.6 s, so they overlap slightly.
    /// </summary>
    public void PlayApplefelldownSound()
    {
        Invoke("wowSound", 0.6f);
        Invoke("PlayApplefelldownSound1", 0.4f);
    }
    void wowSound()
    {
        Debug.Log("WowSound");
        // The integer Random.Range excludes its upper bound, so RandNo is 0 to 3 and WowSounds
        // needs at least four entries.
        int RandNo = UnityEngine.Random.Range(0, 4);
        Debug.Log("WowSound" + RandNo);
        SoundsManager.myScript.WowSounds[RandNo].GetComponent<AudioSource>().Play();
    }
    public void PlayApplefelldownSound1()
    {
        SoundsManager.myScript.AppleFellDown.GetComponent<AudioSource>().Play();
    }

    public void CheckMode()
    {
        // A saved value other than 1, 2 or 3 leaves GameMode as set in the Inspector and shows no
        // pop-up, but AssignTime still runs.
        switch (PlayerPrefs.GetInt(MyGamePrefs.SelectedMode))
        {
            case 1:
                GameMode = GameModes.Arcade;
                Show_LevelTargetPopUp();
                break;
            case 2:
                GameMode = GameModes.TimerAttack;
                Show_LevelTargetPopUpTimer();
                break;
            case 3:
                GameMode = GameModes.Practice;
                Show_PracticePopUp();
                break;
        }
        LevelManager.myScript.AssignTime();
        
    }
    

    void Update()
    {
        // StatusCheck's goals complete the level through GameController.LEVELCOMPLETE.
        if (GameController.LEVELCOMPLETE)
        {
            // This runs every frame while the flag is set; CheckLevelComplete switches to AtLC on
            // the first call, so its later calls return at once.
            CheckLevelComplete();
        }
    }

    /// <summary>
    /// TargetAimScriptMe asks after each apple. Every apple shot, or StatusCheck's goal, completes
    /// the level once, unless it has failed; "levelcomplete" loads once the last hit has played.
    /// </summary>
    public void CheckLevelComplete()
    {
        if (GameStateAt == GameState.AtLC || GameStateAt == GameState.AtLF || GameController.LEVELFAIL)
        {
            return;
        }
        // The apple counts come from PlayerPrefs: for example, AppleShooted 5 with
        // TotalApplesToBeShoot 5 completes the level.
        if (GameController.LEVELCOMPLETE || PlayerPrefs.GetInt("AppleShooted") >= PlayerPrefs.GetInt("TotalApplesToBeShoot"))
        {
            GameStateAt = GameState.AtLC;
            GameController.LEVELCOMPLETE = true;
            // The delay lets the last hit play out before the scene changes; the method is invoked
            // by name.
            Invoke("LoadLevelComplete", 3.0f);
        }
    }

    void LoadLevelComplete()
    {
        // GameWin adds the level's score to TotalScore.
        PlayerPrefs.SetInt("Score", GameController.score);
        // Loads by scene name, so the scene must be in the build settings under that name.
        Application.LoadLevel("levelcomplete");
    }

    /// <summary>
    /// GameController sends this when the arrows or the time run out (every frame while the time
    /// is 0), so the level fails only once, and not once it is complete. The fail panel shows
    /// LevelFailed's reason.
    /// </summary>
    public void LevelFail()
    {
        // Either guard stops a second failure, and a completed level can no longer fail.
        if (levelFailed || GameStateAt == GameState.AtLC)
        {
            return;
        }
        levelFailed = true;
        GameController.LEVELFAIL = true;
        // Pausing the game through GameController's flag happens before the fail panel tweens in
        // 0.1 s later.
        GameController.gamePaused = true;
        GameStateAt = GameState.AtLF;
        Call_LF(0.1f);
    }

    /// <summary>
    /// The character was hit: the level fails once the hit has played.
    /// </summary>
    public void LevelFailByTime()
    {
        // The flag is set at once so CheckLevelComplete returns early during the two-second wait;
        // LevelFail itself then still runs its own once-only guard.
        GameController.LEVELFAIL = true;
        Invoke("LevelFail", 2.0f);
    }

    public void SecondSoundLevelFail()
    {
        // The sound object is found by its scene name on each call, so that object must exist
        // under the name "soundclipps".
        GameObject.Find("soundclipps").GetComponent<soundcontroller>().levelfailsoundd();
        GameController.obj.bgs.StopBGSound();
    }

	public void CheckThemeSound()
	{
        
        
        // The scene name picks the ambience track: the practice scene shares Theme1's track, and
        // any other scene plays none.
        if (Application.loadedLevelName == MyGamePrefs.Theme1Scene || Application.loadedLevelName == MyGamePrefs.ThemePraciceScene)
        {
            Debug.Log("11111");
            SoundsManager.myScript.SoundsAmb[0].GetComponent<AudioSource>().Play();
        }
        if (Application.loadedLevelName == MyGamePrefs.Theme2Scene)
        {
            Debug.Log("22222");
            SoundsManager.myScript.SoundsAmb[1].GetComponent<AudioSource>().Play();
        }
        if (Application.loadedLevelName == MyGamePrefs.Theme3Scene)
        {
            Debug.Log("33333");
            SoundsManager.myScript.SoundsAmb[2].GetComponent<AudioSource>().Play();
        }
        if (Application.loadedLevelName == MyGamePrefs.Theme4Scene)
        {
            Debug.Log("4444");
            SoundsManager.myScript.SoundsAmb[3].GetComponent<AudioSource>().Play();
        }

		
	}



    /// <summary>
    /// Switches GameStateAt to the in-game state, which both pop-up start paths end on.
    /// </summary>
    public void GameStart()
    {
        GameStateAt = GameState.AtInGame;
    }

    public void Show_PracticePopUp()
    {
        // The overlay is shown at 0.95 alpha and kept on after the fade, then the pop-up springs
        // in over 1 s after a 0.1 s delay.
        AlphaBG.gameObject.SetActive(true);
        AlphaBG.GetComponent<AlphaScript>().AlphaValue = 0.95f;
        AlphaBG.GetComponent<AlphaScript>().IsNeedImageFalse = false;
        AlphaBG.GetComponent<AlphaScript>().AlphFade();
        iTween.ScaleTo(PopUp_Practice.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1.0f, "delay", 0.1, "easetype", iTween.EaseType.easeOutElastic));
        Invoke("ShowUnitySkipabbleAd", 1.0f);
    }
    void ShowUnitySkipabbleAd()
    {
    }

    /// <summary>
    /// Hiding fades the overlay to 0 and flags its image to turn off; the pop-up scales to zero at
    /// once. Unlike Hide_LevelTargetPopUp, this also starts the game.
    /// </summary>
    void Hide_PracticePopUp()
    {
        AlphaBG.GetComponent<AlphaScript>().AlphaValue = 0.0f;
        AlphaBG.GetComponent<AlphaScript>().IsNeedImageFalse = true;
        AlphaBG.GetComponent<AlphaScript>().AlphFade();
        iTween.ScaleTo(PopUp_Practice.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.0f, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
        GameStart();
    }

    /// <summary>
    /// Practice mode shows only the distance panel before Mode_Practise starts.
    /// </summary>
    public void Load_PracticeMode()
    {
        Hide_PracticePopUp();
        LevelManager.myScript.Panel_Timer.gameObject.SetActive(false);
        LevelManager.myScript.Panel_ArrowCount.gameObject.SetActive(false);
        LevelManager.myScript.Panel_Target.gameObject.SetActive(false);
        LevelManager.myScript.Panel_Distace.gameObject.SetActive(true);
        PracticeObj.gameObject.SetActive(true);
        Mode_Practise.myScript.StartPracticeMode();
    }

    /// <summary>
    /// Called after each target hit. Practice mode moves to the next distance. Arcade and
    /// TimerAttack end the level once Target_Shooted reaches the level's target count: the state
    /// becomes AtLC, the camera stops and the complete panel tweens in after 1 s.
    /// </summary>
    public void CheckAppleCount_ModeWise()
    {
        if (myScript.GameMode == GameModes.Practice)
        {
            Mode_Practise.myScript.NextDistance();
        }

        if (myScript.GameMode == GameModes.Arcade)
        {
            if (myScript.Target_Shooted >= LevelManager.myScript.LevelTargetsCount[LevelManager.myScript.SelectedLevel - 1])
            {
                print("Level Completed");
                GameStateAt = GameState.AtLC;
                PlayerObj.GetComponentInChildren<PlayerCamera>().enabled = false;
                Tween_LC.myScript.Invoke("LC_In", 1.0f);
                // Unlocks only past the highest level reached: with SelectedLevel 4 and
                // Unlckd_Levels 4 it becomes 5, while replaying level 2 leaves it as it is.
                if (PlayerPrefs.GetInt(MyGamePrefs.SelectedLevel) >= PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels))
                {
                    PlayerPrefs.SetInt(MyGamePrefs.Unlckd_Levels, PlayerPrefs.GetInt(MyGamePrefs.SelectedLevel) + 1);
                }
            }
        }

        if (myScript.GameMode == GameModes.TimerAttack)
        {
            if (myScript.Target_Shooted >= LevelManager.myScript.LevelTargetsCount[LevelManager.myScript.SelectedLevel - 1])
            {
                print("Level Completed");
                PlayerObj.GetComponentInChildren<PlayerCamera>().enabled = false;
                GameStateAt = GameState.AtLC;
                Tween_LC.myScript.Invoke("LC_In", 1.0f);
                if (PlayerPrefs.GetInt(MyGamePrefs.SelectedLevel) >= PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels))
                {
                    PlayerPrefs.SetInt(MyGamePrefs.Unlckd_Levels, PlayerPrefs.GetInt(MyGamePrefs.SelectedLevel) + 1);
                }
            }
        }

    }

    public void Show_LevelTargetPopUp()
    {
        AlphaBG.gameObject.SetActive(true);
        AlphaBG.GetComponent<AlphaScript>().AlphaValue = 0.95f;
        AlphaBG.GetComponent<AlphaScript>().IsNeedImageFalse = false;
        AlphaBG.GetComponent<AlphaScript>().AlphFade();
        iTween.ScaleTo(PopUp_LevelTarget.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1.0f, "delay", 0.1, "easetype", iTween.EaseType.easeOutElastic));
        // SelectedLevel is 1-based; the player is moved to that level's spawn point and rotation
        // before play starts.
        PlayerObj.transform.position = LevelManager.myScript.LevelPos_Arcade[LevelManager.myScript.SelectedLevel - 1].transform.position;
        PlayerObj.transform.localEulerAngles = LevelManager.myScript.LevelPos_Arcade[LevelManager.myScript.SelectedLevel - 1].transform.localEulerAngles;

        Text_ArrowC.text = "Arrow : " + LevelManager.myScript.LevelArrowCount[LevelManager.myScript.SelectedLevel - 1];
        Text_LevelC.text = "Level " + PlayerPrefs.GetInt(MyGamePrefs.SelectedLevel);
        Text_TargetC.text = "Target : " + LevelManager.myScript.LevelTargetsCount[LevelManager.myScript.SelectedLevel - 1];
    }

    void Hide_LevelTargetPopUp()
    {
        AlphaBG.GetComponent<AlphaScript>().AlphaValue = 0.0f;
        AlphaBG.GetComponent<AlphaScript>().IsNeedImageFalse = true;
        AlphaBG.GetComponent<AlphaScript>().AlphFade();
        iTween.ScaleTo(PopUp_LevelTarget.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.0f, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
    }
    

    /// <summary>
    /// Handles both Arcade and TimerAttack. TimerAttack shows the timer and turns LevelManager's
    /// timer on, and Arcade shows the arrow count instead; both show the target panel.
    /// </summary>
    public void Load_ArcadeMode()
    {
       if(SoundsManager.myScript)
        {
            SoundsManager.myScript.Sound_Button.GetComponent<AudioSource>().Play();
        }
        Hide_LevelTargetPopUp();
        if (myScript.GameMode == GameModes.TimerAttack)
        {
            LevelManager.myScript.Panel_Timer.gameObject.SetActive(true);
            LevelManager.myScript.Panel_ArrowCount.gameObject.SetActive(false);
            LevelManager.myScript.Panel_Target.gameObject.SetActive(true);
            LevelManager.myScript.Panel_Distace.gameObject.SetActive(false);
            LevelManager.myScript.IsNeedTimer = true;
        }

        if (myScript.GameMode == GameModes.Arcade)
        {

            LevelManager.myScript.Panel_Timer.gameObject.SetActive(false);
            LevelManager.myScript.Panel_ArrowCount.gameObject.SetActive(true);
            LevelManager.myScript.Panel_Target.gameObject.SetActive(true);
            LevelManager.myScript.Panel_Distace.gameObject.SetActive(false);
        }
       
        // Turns on the selected level's own objects only once the player confirms the pop-up.
        LevelManager.myScript.Levels_Arcade[LevelManager.myScript.SelectedLevel - 1].gameObject.SetActive(true);
        myScript.Is_GameStarted = true;
        GameStart();
    }
    

    public void CheckLevelArrows()
    {
        // The level is lost only when the arrows are used up and targets remain; instead of
        // failing at once, the arrow video offer opens.
        if ((myScript.Arrows_Shooted >= LevelManager.myScript.LevelArrowCount[LevelManager.myScript.SelectedLevel - 1]) && (myScript.Target_Shooted < LevelManager.myScript.LevelTargetsCount[LevelManager.myScript.SelectedLevel - 1]))
        {
            print("Level Fail Due to No Arrows");
            Tween_LF.myScript.Show_ArrowVidoe();
        }
    }

    public void ResetGame_Arrows()
    {
        // Raises the level's arrow limit in LevelManager: a level with 10 arrows, all shot, goes
        // to 15, so CheckLevelArrows allows five more shots.
        LevelManager.myScript.LevelArrowCount[LevelManager.myScript.SelectedLevel - 1] += 5;
    }
    public void ResetGame_Time()
    {
        // Adds 15 s and clears Is_OnlyOnce on the shared TimerScript instance.
        TimerScript.myScript.TimerTimeInSec += 15.0f;
        TimerScript.myScript.Is_OnlyOnce = false;
    }

 
    /// <summary>
    /// The fail path after the extra-arrow or extra-time offers: it sets AtLF so completion checks
    /// stop, captures a screenshot and closes both offers.
    /// </summary>
    public void Call_LFDueToArrow()
    {
        GameStateAt = GameState.AtLF;
        Call_LF(0.1f);
        ScreenCapture.myScript.TakeScreenShotNow();
        Tween_LF.myScript.Hide_ArrowVidoe();
        Tween_LF.myScript.Hide_TimeVideo();
    }
    public void Call_LFCharHit()
    {
        Tween_LF.myScript.Hide_CharVideo();
        ArrowStuck.myScript.CheckCharDead();
        Debug.Log("CharDead");
    }
   
    
    public void Show_LevelTargetPopUpTimer()
    {
        AlphaBG.gameObject.SetActive(true);
        AlphaBG.GetComponent<AlphaScript>().AlphaValue = 0.95f;
        AlphaBG.GetComponent<AlphaScript>().IsNeedImageFalse = false;
        AlphaBG.GetComponent<AlphaScript>().AlphFade();
        iTween.ScaleTo(PopUp_LevelTarget.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1.0f, "delay", 0.1, "easetype", iTween.EaseType.easeOutElastic));
        PlayerObj.transform.position = LevelManager.myScript.LevelPos_Arcade[LevelManager.myScript.SelectedLevel - 1].transform.position;
        PlayerObj.transform.localEulerAngles = LevelManager.myScript.LevelPos_Arcade[LevelManager.myScript.SelectedLevel - 1].transform.localEulerAngles;

        // The time is rounded up to whole seconds, then split by integer division and remainder:
        // 125.3 becomes 126, shown as "02 : 06".
        float TempTime = Mathf.CeilToInt(LevelManager.myScript.LevelTime[LevelManager.myScript.SelectedLevel - 1]) / 60;
        float TempMin = Mathf.CeilToInt(LevelManager.myScript.LevelTime[LevelManager.myScript.SelectedLevel - 1]) % 60;

        Text_ArrowC.text = "Time : " + TempTime.ToString("00") + " : " + TempMin.ToString("00");
        Text_LevelC.text = "Level " + PlayerPrefs.GetInt(MyGamePrefs.SelectedLevel);
        Text_TargetC.text = "Target : " + LevelManager.myScript.LevelTargetsCount[LevelManager.myScript.SelectedLevel - 1];
    }
    
    public void Call_LF(float Delay)
    {
        // Turns off the camera script so the view stops moving, then Tween_LF shows the fail panel
        // after Delay seconds.
        PlayerObj.GetComponentInChildren<PlayerCamera>().enabled = false;
        Tween_LF.myScript.Invoke("LF_In", Delay);
    }



    public void StopSound()
    {
        if (SoundsManager.myScript != null) {
            SoundsManager.myScript.StopAllSounds();
        }
   }

    public void LoadScene(string TempSceneName)
    {

        if (SoundsManager.myScript)
        {
            SoundsManager.myScript.Sound_Button.GetComponent<AudioSource>().Play();
        }
        // Time scale is reset because a paused game would otherwise stay frozen in the next scene.
        Time.timeScale = 1.0f;
        // "this" reloads the current scene. Every request goes through the "Loading" scene, which
        // reads the target from LoadingManager.SceneName.
        if (TempSceneName == "this")
        {
            LoadingManager.SceneName = Application.loadedLevelName;
            Application.LoadLevel("Loading");
        }
        else
        {
            LoadingManager.SceneName = TempSceneName;
            Application.LoadLevel("Loading");
        }
    }
}
