using UnityEngine;

/// <summary>
/// The arrow stuck in the character: when the character is not saved, the hit is fatal and the
/// level fails.
/// </summary>
public class ArrowStuck : MonoBehaviour
{
	public static ArrowStuck myScript;

	void Awake()
	{
		myScript = this;
	}

	public void CheckCharDead()
	{
		// LevelFail sets GameManager.levelFailed, which stops the character's animations.
		GameManager.myScript.LevelFail();
		ScreenCapture.myScript.TakeScreenShotNow();
	}
}
