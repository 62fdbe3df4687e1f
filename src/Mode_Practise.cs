using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Practice mode: the player shoots from one distance after another (positions set in the scene),
/// moving on after every hit and starting over after the last; the distance to the practice target
/// shows on the distance panel.
/// </summary>
public class Mode_Practise : MonoBehaviour
{
	public static Mode_Practise myScript;

	public GameObject[] DistancePos;

	int DistanceNo;

	void Awake()
	{
		myScript = this;
	}

	public void StartPracticeMode()
	{
		DistanceNo = 0;
		ShowDistance();
	}

	public void NextDistance()
	{
		DistanceNo = (DistanceNo + 1) % DistancePos.Length;
		ShowDistance();
	}

	void ShowDistance()
	{
		GameObject PlayerObj = GameManager.myScript.PlayerObj;
		PlayerObj.transform.position = DistancePos[DistanceNo].transform.position;
		PlayerObj.transform.localEulerAngles = DistancePos[DistanceNo].transform.localEulerAngles;
		float distance = (GameManager.myScript.PracticeObj.transform.position - PlayerObj.transform.position).magnitude;
		LevelManager.myScript.Panel_Distace.GetComponentInChildren<Text>().text = "Distance : " + Mathf.Round(distance) + " m";
	}
}
