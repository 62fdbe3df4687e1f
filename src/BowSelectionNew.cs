using UnityEngine;
using UnityEngine.UI;

public class BowSelectionNew : MonoBehaviour
{
	/// <summary>
	/// Static so the chosen bow (1..5) survives scene loads; arrays below are indexed bow - 1.
	/// </summary>
	public static int bow = 1;

	public GameObject lockimg;

	public Text totscore;

	/// <summary>
	/// Price per bow at index bow - 1; bow 1 costs nothing.
	/// </summary>
	public int[] BowPrices = new int[] { 0, 25000, 50000, 75000, 100000 };

	public GameObject leftimg;

	public GameObject rightimg;

	public Sprite[] sel;

	public Image select;

	public GameObject[] bowsmain;

	public int tcoins;

	private void Start()
	{
		this.tcoins = PlayerPrefs.GetInt(gameEnum.TotalScore);
		MonoBehaviour.print(this.tcoins);
		// Bow 1 is marked unlocked on every visit.
		PlayerPrefs.SetString(gameEnum.Bow1UnLocked, "true");
		this.LockAllBows();
		this.CheckLocks();
		this.ShowScore();
	}

	private void ShowAd()
	{
	}

	public void ShowScore()
	{
		this.totscore.text = PlayerPrefs.GetInt(gameEnum.TotalScore).ToString();
	}

	private void CheckLocks()
	{
		string text = BowSelectionNew.bow.ToString();
		// The unlock flag is read from this key; only the exact string "true" counts as unlocked.
		string text2 = "Bow" + text + "Lock111111";
		MonoBehaviour.print(text2);
		MonoBehaviour.print(PlayerPrefs.GetString(text2));
		// LockAllBows must run first so only the current bow's panel is visible.
		this.bowsmain[BowSelectionNew.bow - 1].gameObject.SetActive(true);
		foreach (Transform transform in this.bowsmain[BowSelectionNew.bow - 1].transform)
		{
			MonoBehaviour.print(transform.name);
			// Children are matched by exact name, so renaming them in the scene breaks this.
			if (transform.name == "availableimg")
			{
				if (PlayerPrefs.GetString(text2) == "true")
				{
					this.lockimg.gameObject.SetActive(false);
					// The select sprite doubles as state: sel[0] means unlocked, sel[1] locked;
					// BuySelected compares these references.
					this.select.GetComponent<Image>().sprite = this.sel[0];
					transform.gameObject.SetActive(true);
				}
				else
				{
					this.lockimg.gameObject.SetActive(true);
					this.select.GetComponent<Image>().sprite = this.sel[1];
					transform.gameObject.SetActive(false);
				}
			}
			if (transform.name == "buyimg")
			{
				if (PlayerPrefs.GetString(text2) == "true")
				{
					transform.gameObject.SetActive(false);
				}
				else
				{
					transform.gameObject.SetActive(true);
				}
			}
		}
	}

	private void LockAllBows()
	{
		// Hides every panel and shows arrows by bounds: no left at bow 1, no right at bow 5.
		for (int i = 0; i < this.bowsmain.Length; i++)
		{
			this.bowsmain[i].SetActive(false);
		}
		if (BowSelectionNew.bow == 1)
		{
			this.leftimg.gameObject.SetActive(false);
		}
		if (BowSelectionNew.bow == 5)
		{
			this.rightimg.gameObject.SetActive(false);
		}
		if (BowSelectionNew.bow > 1 && BowSelectionNew.bow < 5)
		{
			this.leftimg.gameObject.SetActive(true);
			this.rightimg.gameObject.SetActive(true);
		}
	}

	public void Left()
	{
		// Clamped at 1; the display is still refreshed at the edge.
		if (BowSelectionNew.bow > 1)
		{
			BowSelectionNew.bow--;
		}
		this.LockAllBows();
		this.CheckLocks();
	}

	public void Right()
	{
		if (BowSelectionNew.bow < 5)
		{
			BowSelectionNew.bow++;
		}
		this.LockAllBows();
		this.CheckLocks();
	}

	public void BuySelected()
	{
		if (this.select.GetComponent<Image>().sprite == this.sel[0])
		{
			// The level name is set before the Loading scene is requested.
			Loading.levelName = "InGame";
			Application.LoadLevel("Loading");
			BowSwitcher.currentBow = BowSelectionNew.bow;
			MonoBehaviour.print("bowselected" + BowSelectionNew.bow);
		}
		if (this.select.GetComponent<Image>().sprite == this.sel[1])
		{
			MonoBehaviour.print("bowselected" + BowSelectionNew.bow);
			if (this.BowPrices[BowSelectionNew.bow - 1] > PlayerPrefs.GetInt(gameEnum.TotalScore))
			{
				// Not enough coins: open the store after a short delay.
				base.Invoke("StorePage", 0.4f);
			}
			if (this.BowPrices[BowSelectionNew.bow - 1] <= PlayerPrefs.GetInt(gameEnum.TotalScore))
			{
				// Deducts from the coins read in Start, e.g. 60000 buying bow 3 (50000) leaves
				// 10000.
				this.tcoins -= this.BowPrices[BowSelectionNew.bow - 1];
				PlayerPrefs.SetInt(gameEnum.TotalScore, this.tcoins);
				if (BowSelectionNew.bow == 2)
				{
					PlayerPrefs.SetString(gameEnum.Bow2UnLocked, "true");
				}
				if (BowSelectionNew.bow == 3)
				{
					PlayerPrefs.SetString(gameEnum.Bow3UnLocked, "true");
				}
				if (BowSelectionNew.bow == 4)
				{
					PlayerPrefs.SetString(gameEnum.Bow4UnLocked, "true");
				}
				if (BowSelectionNew.bow == 5)
				{
					PlayerPrefs.SetString(gameEnum.Bow5UnLocked, "true");
				}
				this.ShowScore();
				this.CheckLocks();
			}
		}
	}

	public void StorePage()
	{
		Application.LoadLevel("StorePage");
	}

	public void Moregames()
	{
		Application.OpenURL("market://search?q=pub:daldaLor Entertainment");
	}

	public void HomePage()
	{
		Application.LoadLevel("MenuPage");
	}

	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Each Escape press schedules another PreviousPage call.
			base.Invoke("PreviousPage", 0.5f);
		}
	}

	private void PreviousPage()
	{
		// Returns to the level-select scene matching the current mode.
		if (!MenuPage.timerModeBool)
		{
			Application.LoadLevel("SelectLevel");
		}
		if (MenuPage.timerModeBool)
		{
			Application.LoadLevel("SelectLevelTimeMode");
		}
	}
}
