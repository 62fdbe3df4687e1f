using UnityEngine;
using System.Collections;

/// <summary>
/// The loading screen: shows for a moment, then loads levelName.
/// </summary>
public class Loading : MonoBehaviour
{
	public static string levelName;

	IEnumerator Start()
	{
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel(levelName);
	}
}
