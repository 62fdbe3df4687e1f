using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// On the level-fail panel: shows why the level failed. GameController and OnTriggerAnim set the
/// reason; showText is the same words with line breaks for the panel.
/// </summary>
public class LevelFailed : MonoBehaviour
{
	public static string levelFailText;
	public static string showText;

	void Update()
	{
		GetComponentInChildren<Text>().text = showText;
	}
}
