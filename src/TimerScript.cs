using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Timer attack: counts the level time down while the game is in play and shows it on the timer
/// panel. When it runs out it offers more time once; Is_OnlyOnce false re-arms the offer. When the
/// added time runs out as well, the level fails.
/// </summary>
public class TimerScript : MonoBehaviour
{
	public static TimerScript myScript;

	public float TimerTimeInSec;
	public bool Is_OnlyOnce;

	void Awake()
	{
		myScript = this;
	}

	void Update()
	{
		if (LevelManager.myScript.IsNeedTimer && GameManager.myScript.GameStateAt == GameManager.GameState.AtInGame)
		{
			TimerTimeInSec -= Time.deltaTime;
			if (TimerTimeInSec <= 0)
			{
				TimerTimeInSec = 0;
				if (!Is_OnlyOnce)
				{
					Is_OnlyOnce = true;
					Tween_LF.myScript.Show_TimeVideo();
				}
				else if (Tween_LF.myScript.IsTimeFail)
				{
					// The added time has run out too: the level fails.
					GameManager.myScript.Call_LFDueToArrow();
				}
			}
			int TempSec = Mathf.CeilToInt(TimerTimeInSec);
			LevelManager.myScript.Panel_Timer.GetComponentInChildren<Text>().text = string.Format("{0:00}:{1:00}", TempSec / 60, TempSec % 60);
		}
	}
}
