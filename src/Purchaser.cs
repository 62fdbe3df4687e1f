using UnityEngine;

/// <summary>
/// Buys the store's products through Google Play billing; InAppPurchaseManager grants them when
/// billing reports the purchase.
/// </summary>
public class Purchaser : MonoBehaviour
{
	public static Purchaser Instance;

	void Awake()
	{
		Instance = this;
	}

	public void BuyProductID(int productNo)
	{
		GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[productNo]);
	}
}
