// Stand-in for Google Play billing (Prime31 plugin: GoogleIAB, GoogleIABManager, GooglePurchase, GoogleSkuInfo): answers unpaid; only a test's own call completes a purchase.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GooglePurchase {
	public string productId;
}

public class GoogleSkuInfo {
	public string productId;
	public string price;
}

public static class GoogleIAB {
	public static void init(string publicKey) {
		Debug.Log("GoogleIAB: init");
		GoogleIABManager.Raise(GoogleIABManager.Event.BillingSupported, null);
	}

	// No purchase is ever owned and no product details come from a store, so the callers keep their own labels.
	public static void queryInventory(string[] skus) {
		Debug.Log("GoogleIAB: queryInventory (" + skus.Length + " skus): no purchases");
		GoogleIABManager.Raise(GoogleIABManager.Event.QueryInventorySucceeded, null);
	}

	public static void purchaseProduct(string sku) {
		Debug.Log("GoogleIAB: purchaseProduct " + sku + ": unpaid");
		GoogleIABManager.Raise(GoogleIABManager.Event.PurchaseFailed, "unpaid: " + sku + " was not paid for");
	}

	public static void consumeProduct(string sku) {
		Debug.Log("GoogleIAB: consumeProduct " + sku + ": not owned");
		GoogleIABManager.Raise(GoogleIABManager.Event.ConsumePurchaseFailed, "not owned: " + sku);
	}
}

public static class GoogleIABManager {
	public static event Action billingSupportedEvent;
	public static event Action<string> billingNotSupportedEvent;
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string, int> purchaseFailedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;
	public static event Action<GooglePurchase> consumePurchaseSucceededEvent;
	public static event Action<string> consumePurchaseFailedEvent;

	internal enum Event { BillingSupported, PurchaseFailed, QueryInventorySucceeded, ConsumePurchaseFailed }

	internal static void Raise(Event e, string message) {
		switch (e) {
		case Event.BillingSupported: if (billingSupportedEvent != null) billingSupportedEvent(); break;
		case Event.PurchaseFailed: if (purchaseFailedEvent != null) purchaseFailedEvent(message, 1); break; // 1: the buyer did not pay
		case Event.QueryInventorySucceeded: if (queryInventorySucceededEvent != null) queryInventorySucceededEvent(new List<GooglePurchase>(), new List<GoogleSkuInfo>()); break;
		case Event.ConsumePurchaseFailed: if (consumePurchaseFailedEvent != null) consumePurchaseFailedEvent(message); break;
		}
	}

	// For tests only (nothing in src or host calls it): the purchase of `sku` is paid; raises purchaseSucceededEvent.
	public static void CompletePurchaseForTest(string sku) {
		Debug.Log("GoogleIAB: purchase of " + sku + " paid (test)");
		if (purchaseSucceededEvent != null) purchaseSucceededEvent(new GooglePurchase { productId = sku });
	}
}
