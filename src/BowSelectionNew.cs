/*
 * Runs a bow selection screen that shows one of five bows at a time, with arrows to step between
 * them and a select/buy button. The static bow index picks the visible entry in bowsmain and its
 * price in BowPrices. Each change of index calls LockAllBows and then CheckLocks, which redraw the
 * arrows, lock image and button sprite from PlayerPrefs. BuySelected uses that sprite to decide
 * whether to start the game or to buy the bow.
 */
using UnityEngine;
using UnityEngine.UI;

public class BowSelectionNew : MonoBehaviour
{
	/// <summary>
	/// One-based index kept within 1..5 by Left and Right; it is static, so it keeps its value
	/// across scene loads.
	/// </summary>
	public static int bow = 1;

	public GameObject lockimg;

	public Text totscore;

	/// <summary>
	/// Indexed by bow - 1, so bow 3 costs 50000.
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
		tcoins = PlayerPrefs.GetInt(gameEnum.TotalScore);
		print(tcoins);
		PlayerPrefs.SetString(gameEnum.Bow1UnLocked, "true");
		LockAllBows();
		CheckLocks();
		ShowScore();
	}

	private void ShowAd()
	{
	}

	public void ShowScore()
	{
		totscore.text = PlayerPrefs.GetInt(gameEnum.TotalScore).ToString();
	}

	private void CheckLocks()
	{
		// The same PlayerPrefs key is read for both child images; the value "true" counts as
		// unlocked.
		string lockKey = "Bow" + bow + "Lock111111";
		print(lockKey);
		print(PlayerPrefs.GetString(lockKey));
		bowsmain[bow - 1].gameObject.SetActive(true);
		foreach (Transform child in bowsmain[bow - 1].transform)
		{
			print(child.name);
			if (child.name == "availableimg")
			{
				if (PlayerPrefs.GetString(lockKey) == "true")
				{
					lockimg.gameObject.SetActive(false);
					// sel[0] marks an unlocked bow and sel[1] a locked one, and BuySelected
					// depends on this.
					select.GetComponent<Image>().sprite = sel[0];
					child.gameObject.SetActive(true);
				}
				else
				{
					lockimg.gameObject.SetActive(true);
					select.GetComponent<Image>().sprite = sel[1];
					child.gameObject.SetActive(false);
				}
			}
			if (child.name == "buyimg")
			{
				if (PlayerPrefs.GetString(lockKey) == "true")
				{
					child.gameObject.SetActive(false);
				}
				else
				{
					child.gameObject.SetActive(true);
				}
			}
		}
	}

	private void LockAllBows()
	{
		for (int i = 0; i < bowsmain.Length; i++)
		{
			bowsmain[i].SetActive(false);
		}
		// Bow 1 hides the left arrow, bow 5 hides the right one, and bows 2 to 4 show both.
		if (bow == 1)
		{
			leftimg.gameObject.SetActive(false);
		}
		if (bow == 5)
		{
			rightimg.gameObject.SetActive(false);
		}
		if (bow > 1 && bow < 5)
		{
			leftimg.gameObject.SetActive(true);
			rightimg.gameObject.SetActive(true);
		}
	}

	public void Left()
	{
		if (bow > 1)
		{
			bow--;
		}
		LockAllBows();
		CheckLocks();
	}

	public void Right()
	{
		if (bow < 5)
		{
			bow++;
		}
		LockAllBows();
		CheckLocks();
	}

	public void BuySelected()
	{
		// A sprite check stands in for the unlocked state set by CheckLocks.
		if (select.GetComponent<Image>().sprite == sel[0])
		{
			Loading.levelName = "InGame";
			Application.LoadLevel("Loading");
			BowSwitcher.currentBow = bow;
			print("bowselected" + bow);
		}
		if (select.GetComponent<Image>().sprite == sel[1])
		{
			print("bowselected" + bow);
			// If the player cannot afford the bow, the store scene opens after 0.4 s.
			if (BowPrices[bow - 1] > PlayerPrefs.GetInt(gameEnum.TotalScore))
			{
				Invoke("StorePage", 0.4f);
			}
			if (BowPrices[bow - 1] <= PlayerPrefs.GetInt(gameEnum.TotalScore))
			{
				// This subtracts from tcoins as read in Start, so with a price of 50000 and 60000
				// coins, 10000 is saved.
				tcoins -= BowPrices[bow - 1];
				PlayerPrefs.SetInt(gameEnum.TotalScore, tcoins);
				if (bow == 2)
				{
					PlayerPrefs.SetString(gameEnum.Bow2UnLocked, "true");
				}
				if (bow == 3)
				{
					PlayerPrefs.SetString(gameEnum.Bow3UnLocked, "true");
				}
				if (bow == 4)
				{
					PlayerPrefs.SetString(gameEnum.Bow4UnLocked, "true");
				}
				if (bow == 5)
				{
					PlayerPrefs.SetString(gameEnum.Bow5UnLocked, "true");
				}
				ShowScore();
				CheckLocks();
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
			// The scene change is delayed by 0.5 s with Invoke.
			Invoke("PreviousPage", 0.5f);
		}
	}

	private void PreviousPage()
	{
		// Timer mode decides which level select scene to return to.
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
