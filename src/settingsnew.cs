/*
 * Runs the settings screen: it fits sprites to the camera width, rescales GUI textures from a
 * reference resolution, and toggles sound and music. Clicks are raycast against colliders named
 * Sound_Empty and Music_Empty, which flip the Sound and Music PlayerPrefs values between 0 and 1.
 * Update reads those values back every frame, so volume and marker positions follow the stored
 * setting.
 */
using UnityEngine;

public class settingsnew : MonoBehaviour {
	Ray ray;
	RaycastHit hit;
	private float DivideX;
	private float DivideY;
	private float DivideWidth;		
	private float DivideHeight;
	/// <summary>
	/// Reference resolution that the inspector-set pixel insets were laid out for; SetUIResolution
	/// scales from it to the real screen.
	/// </summary>
	public float ScreenWidth;
	public float ScreenHeight;
	public GUITexture[] allTextures;
	public GUITexture bg;
	public GameObject settingstitle,settingsBG;
	public GameObject soundoff;
	public GameObject musicoff;
	public SpriteRenderer[] sr;


	/// <summary>
	/// Set on an accepted toggle and cleared half a second later by ClickedTrue, so one press
	/// cannot flip a setting twice.
	/// </summary>
	bool isClicked;

	void fitCameraWidth()
	{
		for (int i=0;i<sr.Length;i++)
		{
			// A null entry stops the loop, leaving later sprites unscaled.
			if (sr[i]==null)
			{
				return;
			}
			sr[i].sprite.texture.filterMode = FilterMode.Point;
			double sw = sr[i].sprite.bounds.size.x;
			var worldScreenHeight = Camera.main.orthographicSize * 2.0;
			// World width is twice the orthographic size times the aspect: size 5 at 1920x1080
			// gives 10 by about 17.78, so an 8.89-unit-wide sprite is scaled by 2.
			var worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;
			sr[i].transform.localScale = new Vector2(1, 1) *(float)( worldScreenWidth / sw);
		}
	}

	// Use this for initialization
	void Start () {	
		fitCameraWidth ();
		allTextures = transform.GetComponentsInChildren<GUITexture> ();
		SetUIResolution ();
		bg.pixelInset = new Rect (-Screen.width / 2, -Screen.height / 2, Screen.width, Screen.height * 1.1f);
	}

	 void SetUIResolution ()
	{
		foreach (GUITexture t in allTextures) 
		{
			// Each divisor is reference over inset, so inset x 200 against ScreenWidth 800 gives
			// 4, and a 1600-pixel screen then yields x 400; a zero inset divides to infinity and
			// stays zero.
			DivideX = ScreenWidth / t.pixelInset.x;
			DivideY = ScreenHeight / t.pixelInset.y;
			DivideWidth = ScreenWidth / t.pixelInset.width;
			DivideHeight = ScreenHeight / t.pixelInset.height;
			t.pixelInset = new Rect (Screen.width / DivideX, Screen.height / DivideY, Screen.width / DivideWidth, Screen.height / DivideHeight);		
		}
	
	}

	void ClickedTrue()
	{
		isClicked = false;
	}

	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			ButtonEvent (Input.mousePosition);
		}

		if(Input.GetKeyDown(KeyCode.Escape))
		{
			MenuPage.menuSelector = 0;
			Application.LoadLevel("MenuPage");
		}
		// 0 means on; any other stored value mutes the listener and moves the marker.
		if (PlayerPrefs.GetInt ("Sound") == 0)
		{
		soundoff.transform.position=new Vector3(-0.95f,-1.44f,0f);
		AudioListener.volume = 1f;
		}
		else
		{
			soundoff.transform.position=new Vector3(-1.4f,-1.44f,0f);
			AudioListener.volume = 0f;
		
		}
		
		if (PlayerPrefs.GetInt ("Music") == 0)
		{
			musicoff.transform.position=new Vector3(1.95f,-1.44f,0f);
			Camera.main.GetComponent<AudioSource>().volume=1f;
		}
		
		else
		{
			musicoff.transform.position=new Vector3(1.5f,-1.44f,0f);
			Camera.main.GetComponent<AudioSource>().volume=0f;
		}

	}
	void ButtonEvent(Vector2 pos)
	{
		ray = Camera.main.ScreenPointToRay( Input.mousePosition );
		if (Physics.Raycast(ray, out hit)) {
			switch (hit.collider.name)
			{
			case "Sound_Empty":
				if (PlayerPrefs.GetInt ("Sound") == 0 && isClicked==false)
				{
					PlayerPrefs.SetInt ("Sound", 1);
					isClicked=true;
					Invoke ("ClickedTrue", 0.5f);
				}
				else if (PlayerPrefs.GetInt ("Sound") == 1 && isClicked==false)
				{
					PlayerPrefs.SetInt ("Sound", 0);
					isClicked=true;
					Invoke ("ClickedTrue", 0.5f);
				}


				break;
			case "Music_Empty":
				if (PlayerPrefs.GetInt ("Music") == 0 && isClicked==false)
				{
					PlayerPrefs.SetInt ("Music", 1);
					isClicked=true;
					Invoke ("ClickedTrue", 0.5f);
				}
				else if (PlayerPrefs.GetInt ("Music") == 1 && isClicked==false)
				{
					PlayerPrefs.SetInt ("Music", 0);
					isClicked=true;
					Invoke ("ClickedTrue", 0.5f);
				}
				
				break;
			}
	}

	}
}
