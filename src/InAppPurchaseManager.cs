/*
 * Connects the game to Google Play in-app billing and turns store events into rewards saved in
 * PlayerPrefs. Start initialises the billing plugin with a key and subscribes eight handlers to
 * GoogleIABManager's static events. Five seconds later it queries inventory for the seven product
 * ids in allSkus, and OnDestroy removes the same eight handlers. A successful inventory query
 * caches the sku list in storeProducts, saves each price under its product id, and asks the store
 * to consume every owned purchase. Rewards come from matching a product id against allSkus by
 * index, and both a successful purchase and a successful consume apply the same reward table.
 */
using UnityEngine;
using System.Collections.Generic;

public class InAppPurchaseManager : MonoBehaviour {
	/// <summary>
	/// Key text for PlayerPrefsX; Start writes under the same literal string rather than through
	/// this field.
	/// </summary>
	public static string pricesArrayKey = "pricesArrayKey";

	/// <summary>
	/// Order matters: the handlers match by index. Index 0 sets the no-ads flag, 1 to 4 add 30000,
	/// 60000, 100000 and 150000 to TotalScore, 5 unlocks bows 2 to 5, and 6 sets both level
	/// counters to 15. Reordering entries changes which reward each product grants.
	/// </summary>
	public static string[] allSkus = {
		"com.daldalor.appleshooter.noads",
		"com.daldalor.appleshooter.30kcoins",
		"com.daldalor.appleshooter.60kcoins",
		"com.daldalor.appleshooter.100kcoins",
		"com.daldalor.appleshooter.150kcoins",
		"com.daldalor.appleshooter.unlockallbows",
		"com.daldalor.appleshooter.unlockalllevels",
		
	};
	public static List<string> prices = new List<string>();
	/// <summary>
	/// Replaced by the sku list of each successful inventory query; null until the first one
	/// arrives.
	/// </summary>
	public static List<GoogleSkuInfo> storeProducts;
	
		void Start () {
		string[] strarray = {"1","2","3"};
		// Writes a three-entry array under the same text as pricesArrayKey.
		PlayerPrefsX.SetStringArray("pricesArrayKey", strarray);
		
		string key = "your public key from the Android developer portal here";
		
		key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		// init Google
		GoogleIAB.init( key );

		//we need to register before calling initializeIAB:
		GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
		// Invoke finds the method by name, so renaming initQueryInventory without changing this
		// string silently drops the first inventory query.
		Invoke ("initQueryInventory",5f);
		
	}

	/// <summary>
	/// The events are static, so without these removals a destroyed manager would stay referenced
	/// and its handlers would keep being called.
	/// </summary>
	void OnDestroy() {
		GoogleIABManager.billingSupportedEvent -= billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent -= billingNotSupportedEvent;
		GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
	}

	private void initQueryInventory() {
		GoogleIAB.queryInventory( allSkus );
	}

	void billingSupportedEvent() {
		Debug.Log( "Balutm billingSupportedEvent" );
		
	}
	void billingNotSupportedEvent( string error ) {
		Debug.Log( "Balutm billingNotSupportedEvent: " + error );
		
	}
	/// <summary>
	/// Grants the reward at the product's index in allSkus, and an id that is not in the list
	/// changes nothing. For example, buying allSkus[2] when TotalScore is 5000 saves 65000.
	/// </summary>
	void purchaseSucceededEvent( GooglePurchase purchase ) {
		
		if (purchase.productId == allSkus [0]) {
			
			PlayerPrefs.SetString (gameConfigs.NoAdsDone, "true");
		} else if (purchase.productId == allSkus [1]) {
			int totalScore = PlayerPrefs.GetInt(gameEnum.TotalScore);
			PlayerPrefs.SetInt (gameEnum.TotalScore, totalScore + 30000);
		} else if (purchase.productId == allSkus [2]) {
			int totalScore = PlayerPrefs.GetInt(gameEnum.TotalScore);
			PlayerPrefs.SetInt (gameEnum.TotalScore, totalScore + 60000);
		} else if (purchase.productId == allSkus [3]) {
			int totalScore = PlayerPrefs.GetInt(gameEnum.TotalScore);
			PlayerPrefs.SetInt (gameEnum.TotalScore, totalScore + 100000);
		} else if (purchase.productId == allSkus [4]) {
			int totalScore = PlayerPrefs.GetInt(gameEnum.TotalScore);
			PlayerPrefs.SetInt (gameEnum.TotalScore, totalScore + 150000);
		} else if (purchase.productId == allSkus [5]) {
			
			
			PlayerPrefs.SetString(gameEnum.Bow2UnLocked, "true");
			PlayerPrefs.SetString(gameEnum.Bow3UnLocked, "true");
			PlayerPrefs.SetString(gameEnum.Bow4UnLocked, "true");
			PlayerPrefs.SetString(gameEnum.Bow5UnLocked, "true");
			
		} else if (purchase.productId == allSkus [6]) {
			
			
			// Both counters are set to 15 outright rather than increased, so getting this reward
			// again leaves them at 15.
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,15);
			PlayerPrefs.SetInt(gameEnum.TMLvlUnlocked,15);		
			
		}
	}
	/// <summary>
	/// Runs a fresh inventory query after a failure, which also consumes any purchase the store
	/// already reports as owned.
	/// </summary>
	void purchaseFailedEvent( string error, int response ) {
		Debug.Log( "purchaseFailedEvent: " + error + ", response: "+response +"");
		GoogleIAB.queryInventory( allSkus );	
	}
	void queryInventoryFailedEvent (string error) {
	}
	/// <summary>
	/// Each owned purchase is sent to consumeProduct, and each consume success runs
	/// consumePurchaseSucceededEvent, which grants that product's reward. Prices are then saved as
	/// strings, so the PlayerPrefs key equal to allSkus[1] holds that product's price text.
	/// </summary>
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus ) {
		storeProducts = skus;
		foreach( GooglePurchase gp in purchases)
			{
			Debug.Log("Balutm found owned Item Warning..###" + gp.productId);
			GoogleIAB.consumeProduct( gp.productId );
			}
		
		
		foreach( GoogleSkuInfo skuItem in skus ) {
			PlayerPrefs.SetString (skuItem.productId, skuItem.price);
			Debug.Log ("-- Found items prices " + PlayerPrefs.GetString (skuItem.productId) + " " + skuItem.productId);
			
		}
		
	}
	/// <summary>
	/// Holds the same product-to-reward table as purchaseSucceededEvent, so a change to one table
	/// needs the matching change in the other.
	/// </summary>
	void consumePurchaseSucceededEvent( GooglePurchase purchase ) {
		if (purchase.productId == allSkus [0]) {
			
			PlayerPrefs.SetString (gameConfigs.NoAdsDone, "true");
		} else if (purchase.productId == allSkus [1]) {
			int totalScore = PlayerPrefs.GetInt(gameEnum.TotalScore);
			PlayerPrefs.SetInt (gameEnum.TotalScore, totalScore + 30000);
		} else if (purchase.productId == allSkus [2]) {
			int totalScore = PlayerPrefs.GetInt(gameEnum.TotalScore);
			PlayerPrefs.SetInt (gameEnum.TotalScore, totalScore + 60000);
		} else if (purchase.productId == allSkus [3]) {
			int totalScore = PlayerPrefs.GetInt(gameEnum.TotalScore);
			PlayerPrefs.SetInt (gameEnum.TotalScore, totalScore + 100000);
		} else if (purchase.productId == allSkus [4]) {
			int totalScore = PlayerPrefs.GetInt(gameEnum.TotalScore);
			PlayerPrefs.SetInt (gameEnum.TotalScore, totalScore + 150000);
		} else if (purchase.productId == allSkus [5]) {
			
			
			PlayerPrefs.SetString(gameEnum.Bow2UnLocked, "true");
			PlayerPrefs.SetString(gameEnum.Bow3UnLocked, "true");
			PlayerPrefs.SetString(gameEnum.Bow4UnLocked, "true");
			PlayerPrefs.SetString(gameEnum.Bow5UnLocked, "true");
			
		} else if (purchase.productId == allSkus [6]) {
			
			
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,15);
			PlayerPrefs.SetInt(gameEnum.TMLvlUnlocked,15);		
			
		}
	}
	void consumePurchaseFailedEvent( string error ) {
		Debug.Log( "consumePurchaseFailedEvent: " + error );
	}
}
