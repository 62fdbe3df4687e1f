/*
 * Drives the store screen: Start scales backgrounds, shows the saved coin total, slides the panels
 * in and fills the price labels, then Update turns clicks into purchase requests. Raycast hits on
 * colliders named Buy_* each start a GoogleIAB purchase for one entry of
 * InAppPurchaseManager.allSkus, and Escape returns to MenuPage.
 */
using UnityEngine;

public class storenew : MonoBehaviour {
	public GameObject title,coinsPatch,cashBgs;
	public GUIText coinsText;
	public SpriteRenderer[] sr;
	public GUIText[] BuyPrices;


	void fitCameraWidth()
	{
		for (int i=0;i<sr.Length;i++)
		{
			// Stops at the first null entry, leaving the rest unscaled.
			if (sr[i]==null)
			{
				return;
			}
			sr[i].sprite.texture.filterMode = FilterMode.Point;
			double sw = sr[i].sprite.bounds.size.x;
			var worldScreenHeight = Camera.main.orthographicSize * 2.0;
			var worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;
			sr[i].transform.localScale = new Vector2(1, 1) *(float)( worldScreenWidth / sw);
		}
	}


	// Use this for initialization
	void Start () {
		fitCameraWidth ();
		// Integer division keeps the size proportional to width: a 1280-pixel-wide screen gives
		// 33.
		coinsText.fontSize = Screen.width/38;
		coinsText.GetComponent<GUIText>().text=""+PlayerPrefs.GetInt(gameEnum.TotalScore);
		// Delays of 0.3, 0.5 and 0.7 seconds stagger the slide-ins: title, then coin patch and
		// text together, then the cash backgrounds.
		iTween.MoveTo (title.gameObject,iTween.Hash ("x",0,"time",0.2,"delay",0.3));
		iTween.MoveTo (coinsPatch.gameObject,iTween.Hash ("y",2.75,"time",0.2,"delay",0.5));
		iTween.MoveTo (coinsText.gameObject,iTween.Hash ("y",0.875,"time",0.2,"delay",0.5));
		iTween.MoveTo (cashBgs.gameObject,iTween.Hash ("y",0,"time",0.2,"delay",0.7));

		if (PlayerPrefs.GetInt ("Music") == 0)
		{
			Camera.main.GetComponent<AudioSource>().volume=1f;
		}
		
		else
		{
			Camera.main.GetComponent<AudioSource>().volume=0f;
		}

		for (int i=0;i<BuyPrices.Length;i++)
		{
			BuyPrices[i].fontSize =(int)(Screen.width*0.016f);
			// Index i pairs label i with SKU i, so allSkus must be at least as long as BuyPrices;
			// a missing key shows BUY.
			BuyPrices[i].text = PlayerPrefs.GetString(InAppPurchaseManager.allSkus[i],"BUY");
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			ClickEvents (Input.mousePosition);
		}
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			MenuPage.menuSelector = 0;
			Application.LoadLevel("MenuPage");
		}
	}
	void ClickEvents(Vector2 pos)
	{
		Ray ray = Camera.main.ScreenPointToRay( Input.mousePosition );
		RaycastHit hit;
		if (Physics.Raycast(ray, out hit))
		{
			string name =hit.transform.name;
			switch (name)
			{
			// Each name maps to a fixed SKU index, from 0 for Buy_NoAds to 4 for Buy_150000; other
			// names are ignored.
			case "Buy_NoAds":
				print ("NoAds");
				GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[0]);
				break;
			case "Buy_30000":
				print ("Buy_30000");
				GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[1]);
				break;
			case "Buy_60000":
				print ("Buy_60000");
				GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[2]);
				break;
			case "Buy_100000":
				print ("Buy_100000");
				GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[3]);
				break;
			case "Buy_150000":
				print ("Buy_150000");
				GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[4]);
				break;
			}
		}
	}
}
