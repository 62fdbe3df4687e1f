using UnityEngine;

/// <summary>
/// Saves a screenshot of the failed level. Nothing is drawn here, so the file is a placeholder.
/// </summary>
public class ScreenCapture : MonoBehaviour
{
	public static ScreenCapture myScript;

	const string FileName = "levelfail.screenshot.png";

	void Awake()
	{
		myScript = this;
	}

	public void TakeScreenShotNow()
	{
		System.IO.File.WriteAllBytes(FileName, new byte[0]);
		Debug.Log("Screenshot saved: " + FileName);
	}
}
