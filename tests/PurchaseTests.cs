/*
 * A purchase started on the platform client travels through InterstitialAd, which is the listener,
 * to the app's handler. The client rejects or completes it according to the handler's answer.
 * Casting the ad's client reaches the printing client's internal Purchase and key.
 */
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

public class PurchaseTests
{
	// An app's handler, as an app hands it in: it sells "coins" only, and completes what it gets.
	class Handler : IInAppPurchaseHandler
	{
		public List<string> asked = new List<string>();
		public IInAppPurchaseResult finished;

		public string AndroidPublicKey { get { return "key"; } }
		public bool IsValidPurchase(string sku) { asked.Add(sku); return sku == "coins"; }

		public void OnInAppPurchaseFinished(IInAppPurchaseResult result)
		{
			finished = result;
			result.FinishPurchase();
		}
	}

	[Fact]
	public void PurchaseFromAnInterstitialReachesTheAppsHandler()
	{
		var ad = new InterstitialAd("unit");
		var handler = new Handler();
		ad.SetInAppPurchaseHandler(handler);
		// The cast holds because InterstitialAd always creates a GoogleMobileAdsClient.
		var platform = (GoogleMobileAdsClient)ad.client;
		Assert.Equal("key", platform.androidPublicKey);

		// "gems" is asked about and refused, so OnInAppPurchaseFinished never runs and finished
		// stays null.
		platform.Purchase("gems");
		Assert.Equal(new[] { "gems" }, handler.asked);
		Assert.Null(handler.finished);

		platform.Purchase("coins");
		Assert.Equal("coins", handler.finished.ProductId);
		// The handler's FinishPurchase call sets the result's finished flag.
		Assert.True(((GoogleMobileAdsClient.PurchaseResult)handler.finished).finished);
	}
}
