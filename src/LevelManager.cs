using UnityEngine;

/// <summary>
/// Per-level data set in the scene (arrays indexed by level - 1), the in-game panels, and the
/// level being played.
/// </summary>
public class LevelManager : MonoBehaviour
{
	public static LevelManager myScript;

	public int[] LevelTargetsCount;
	public int[] LevelArrowCount;
	public float[] LevelTime;
	public int[] _iLevelScore;
	// Where the player stands for each level.
	public GameObject[] LevelPos_Arcade;
	public GameObject[] Levels_Arcade;

	public GameObject Panel_Timer;
	public GameObject Panel_ArrowCount;
	public GameObject Panel_Target;
	public GameObject Panel_Distace;

	// One-based, from PlayerPrefs.
	public int SelectedLevel;
	public bool IsNeedTimer;

	/// <summary>
	/// Arrows left: the level's allowance less the arrows shot.
	/// </summary>
	public int CurrentArrowCount
	{
		get { return LevelArrowCount[SelectedLevel - 1] - GameManager.myScript.Arrows_Shooted; }
	}

	void Awake()
	{
		myScript = this;
		SelectedLevel = PlayerPrefs.GetInt(MyGamePrefs.SelectedLevel);
	}

	public void AssignTime()
	{
		TimerScript.myScript.TimerTimeInSec = LevelTime[SelectedLevel - 1];
	}
}
