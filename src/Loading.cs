using UnityEngine;
using System.Collections;

/// <summary>
/// The loading screen: shows for a moment, then loads levelName (the menu until a screen names another).
/// </summary>
public class Loading : MonoBehaviour
{
	public static string levelName = "MenuPage";

	IEnumerator Start()
	{
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel(levelName);
	}
}
