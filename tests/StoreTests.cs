// The store (storenew, InAppPurchaseManager, Store, Purchaser).
using UnityEngine;
using Xunit;

public class StoreTests
{
	[Fact]
	public void BuyButtonsAskBillingWhichAnswersUnpaidAndChangesNothing()
	{
		// Only SKU 1 has a stored price, so its label shows it while the no-ads label keeps BUY.
		Game.Start("StorePage", () =>
		{
			PlayerPrefs.SetInt("TotalScore", 1234);
			PlayerPrefs.SetString(InAppPurchaseManager.allSkus[1], "$1.99");
		});
		// The five clicks and the two Store Buy messages request all seven SKUs, 0 to 6, each of
		// which the log records as unpaid.
		Game.Do("wait 1\nclick 256 400\nclick 448 400\nclick 640 400\nclick 832 400\nclick 1024 400\nsend Store Buy 5\nsend Store Buy 6");
		Assert.Contains("text=\"1234\"", Game.Show("coinsText"));
		Assert.Contains("text=\"BUY\"", Game.Show("Price_Buy_NoAds"));
		Assert.Contains("text=\"$1.99\"", Game.Show("Price_Buy_30000"));
		for (int i = 0; i < 7; i++)
			Assert.True(Game.Logged("purchaseProduct " + InAppPurchaseManager.allSkus[i] + ": unpaid"));
		// Unpaid answers leave the coins, the no-ads flag, the bow locks and archerylocks
		// untouched.
		Assert.Equal(1234, PlayerPrefs.GetInt("TotalScore"));
		Assert.Equal("", PlayerPrefs.GetString("NoAdsDone"));
		Assert.Equal("", PlayerPrefs.GetString("Bow2Lock111111"));
		Assert.Equal(0, PlayerPrefs.GetInt("archerylocks"));
		Game.Do("key Escape\nwait 0.1");
		Assert.Equal("MenuPage", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(1, 30000)]
	[InlineData(2, 60000)]
	[InlineData(3, 100000)]
	[InlineData(4, 150000)]
	public void PaidCoinPackAddsItsCoinsOnce(int sku, int coins)
	{
		Game.Start("StorePage", () => PlayerPrefs.SetInt("TotalScore", 5));
		// Leaving and reloading the store before the purchase completes checks that the pack adds
		// its coins exactly once after a second visit, 5 plus the pack's amount.
		Game.Do("key Escape\nwait 0.1\nload StorePage\nwait 0.5");
		GoogleIABManager.CompletePurchaseForTest(InAppPurchaseManager.allSkus[sku]);
		Assert.Equal(5 + coins, PlayerPrefs.GetInt("TotalScore"));
	}

	[Fact]
	public void PaidNoAdsAndBowsAreRecorded()
	{
		Game.Start("StorePage");
		// SKU 0 records no-ads and SKU 5 unlocks bows 2 to 5. Neither adds coins, so TotalScore
		// stays 0.
		GoogleIABManager.CompletePurchaseForTest(InAppPurchaseManager.allSkus[0]);
		GoogleIABManager.CompletePurchaseForTest(InAppPurchaseManager.allSkus[5]);
		Assert.Equal("true", PlayerPrefs.GetString(gameConfigs.NoAdsDone));
		for (int b = 2; b <= 5; b++)
			Assert.Equal("true", PlayerPrefs.GetString("Bow" + b + "Lock111111"));
		Assert.Equal(0, PlayerPrefs.GetInt("TotalScore"));
	}
}
