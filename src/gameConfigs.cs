using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// The game's name and share text, and the ads the screens ask for.
/// </summary>
public class gameConfigs : MonoBehaviour
{
	public static gameConfigs mee;

	// PlayerPrefs key of the no-ads purchase; only a purchase stores "true" under it.
	public const string NoAdsDone = "NoAdsDone";
	public const string LEVELCOMPLETE_page = "LevelComplete";

	public string gameName;
	public string description;

	void Awake()
	{
		mee = this;
	}

	/// <summary>
	/// Shows the page's ad, unless no-ads was bought.
	/// </summary>
	public void runActions(string page, int actionNo)
	{
		if (PlayerPrefs.GetString(NoAdsDone) == "true")
		{
			return;
		}
		if (Advertisement.IsReady())
		{
			Advertisement.Show();
		}
	}
}
