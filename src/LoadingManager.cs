/// <summary>
/// The later screens' name for the scene the loading screen goes on to; it is Loading.levelName.
/// </summary>
public static class LoadingManager
{
	public static string SceneName
	{
		get { return Loading.levelName; }
		set { Loading.levelName = value; }
	}
}
