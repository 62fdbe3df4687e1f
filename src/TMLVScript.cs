/*
 * Runs a level-select screen whose progress is the unlocked-level count stored in PlayerPrefs
 * under gameEnum.TMLvlUnlocked. Awake makes that count at least 1, scales the GUITexture buttons
 * to the screen, sets the music volume and picks the starting page. Start then gives every level
 * beyond the count the locktex sprite. Update handles taps: an open level saves its number and
 * loads "Character", the arrows page through groups of levels, and the unlock-all button starts a
 * purchase.
 */
using UnityEngine;

public class TMLVScript : MonoBehaviour {
	
	public GameObject levelholder;
	public GameObject[] levels;
	public Sprite locktex;
	float DivideX;
	float DivideY;
	float DivideWidth;
	float DivideHeight;
	public float ScreenWidth;
	public float ScreenHeight;
	public static string clicked_on = string.Empty;
	public GUITexture[] allTextures;
	public GUITexture unlockallthemes;
	public GUITexture right, left;
	float ydiff,inity;
	bool onpress;
	bool isMoving;
	float offset;
	public static GameObject btn_11;
	int themeSelector;
	bool isClicked;
	
	/// <summary>
	/// Scales each inset made for ScreenWidth by ScreenHeight to the real screen: with ScreenWidth
	/// 800 and inset x 100, DivideX is 8, so x becomes 200 on a 1600-wide screen.
	/// </summary>
	void SetUIResolution()
	{
		foreach ( GUITexture obj in allTextures )
		{
			DivideX   = ScreenWidth  / obj.pixelInset.x;
			DivideY   = ScreenHeight / obj.pixelInset.y;
			DivideWidth   = ScreenWidth  / obj.pixelInset.width;
			DivideHeight  = ScreenHeight / obj.pixelInset.height;
			
			obj.pixelInset = new Rect(Screen.width  / DivideX ,Screen.height  / DivideY, Screen.width / DivideWidth , Screen.height  / DivideHeight);
		}
	}
	
	void Awake()
	{
		if(PlayerPrefs.GetInt(gameEnum.TMLvlUnlocked) <= 0){
			PlayerPrefs.SetInt(gameEnum.TMLvlUnlocked, 1);
		}
		allTextures = transform.GetComponentsInChildren <GUITexture>();
		SetUIResolution();
		if(PlayerPrefs.GetInt(gameEnum.TMLvlUnlocked) >= 30){
			unlockallthemes.gameObject.SetActive(false);
			MenuPage.levelshowed = 0;
		}
		if(PlayerPrefs.GetInt("Music") ==0){
			Camera.main.GetComponent<AudioSource>().volume = 1;}
		else{
			Camera.main.GetComponent<AudioSource>().volume = 0;
		}
		// There are five levels per page, so 12 unlocked gives page -2; counts above 30 leave the
		// default 0.
		if(PlayerPrefs.GetInt(gameEnum.TMLvlUnlocked) <= 5){
			themeSelector = 0;
		}
		if(PlayerPrefs.GetInt(gameEnum.TMLvlUnlocked) > 5 && PlayerPrefs.GetInt(gameEnum.TMLvlUnlocked) <= 10){
			themeSelector = -1;
		}
		if(PlayerPrefs.GetInt(gameEnum.TMLvlUnlocked) > 10 && PlayerPrefs.GetInt(gameEnum.TMLvlUnlocked) <= 15){
			themeSelector = -2;
		}
		if(PlayerPrefs.GetInt(gameEnum.TMLvlUnlocked) > 15 && PlayerPrefs.GetInt(gameEnum.TMLvlUnlocked) <= 20){
			themeSelector = -3;
		}
		if(PlayerPrefs.GetInt(gameEnum.TMLvlUnlocked) > 20 && PlayerPrefs.GetInt(gameEnum.TMLvlUnlocked) <= 25){
			themeSelector = -4;
		}
		if(PlayerPrefs.GetInt(gameEnum.TMLvlUnlocked) > 25 && PlayerPrefs.GetInt(gameEnum.TMLvlUnlocked) <= 30){
			themeSelector = -5;
		}
	}
	void Start () 
	{
		checkbtns();
	}
	    
	
	void Update () 
	{	
		if(Input.GetKeyDown(KeyCode.Escape)){
			MenuPage.menuSelector = 1;
			Application.LoadLevel("MenuPage");
		}
		RaycastHit hit;
		
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
		if(Input.GetMouseButtonDown(0))
		{
			for(int i = 0; i < levels.Length; i++)
			{
				// A tap opens a level only if its sprite is not locktex, and it stores a 1-based
				// number, so levels[0] is saved as 1.
				if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == levels[i].gameObject)
				{
					if(levels[i].gameObject.GetComponent<SpriteRenderer>().sprite != locktex){
						int lvl = i + 1;
						PlayerPrefs.SetInt("Level",lvl);
						Application.LoadLevel("Character");
						print(i);
					}
				}
			}
			if(unlockallthemes.GetScreenRect().Contains(Input.mousePosition)){
					print("clicked");
					GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[6]);
				}
			// isClicked blocks further arrow taps until ClickedTrue clears it 0.5 seconds later,
			// and the page stays between 0 and -5.
			if(left.GetScreenRect().Contains(Input.mousePosition) && isClicked == false){
				iTween.PunchScale(left.gameObject,iTween.Hash("x",0.05f,"y",0.05f,"time",0.2f));
				if(themeSelector < 0){
					themeSelector++;
				}
				isClicked = true;
				Invoke("ClickedTrue",0.5f);
			}
			else if(right.GetScreenRect().Contains(Input.mousePosition) && isClicked == false){
				iTween.PunchScale(right.gameObject,iTween.Hash("x",0.05f,"y",0.05f,"time",0.2f));
				if(themeSelector > -5){
					themeSelector--;
				}
				isClicked = true;
				Invoke("ClickedTrue",0.5f);
			}
		}
		ThemeSelection();
	}
	        	
	#region Theme Selection
	/// <summary>
	/// Runs every frame and slides levelholder to x = page times 15, so page -3 sits at x = -45.
	/// </summary>
	void ThemeSelection(){
		if(themeSelector <= 0 && themeSelector > -6){
			int curr = themeSelector * 15;
			iTween.MoveTo(levelholder,iTween.Hash("x", curr,"time",0.75,"easetype",iTween.EaseType.easeInBack));
		}
	}
	#endregion
	
	#region for checking unlock levels
	void checkbtns()
	{
		print(PlayerPrefs.GetInt(gameEnum.TMLvlUnlocked) +  "=====");
		// With 3 unlocked, levels[0] to levels[2] stay open and every later entry gets locktex.
		for(int i = PlayerPrefs.GetInt(gameEnum.TMLvlUnlocked); i < levels.Length; i++)
		{
			levels[i].gameObject.GetComponent<SpriteRenderer>().sprite = locktex;
		}
	}
	#endregion
	void ClickedTrue(){
		isClicked = false;
	}
}
