using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
	/// <summary>
	/// A full-screen ad loaded and shown through the platform client; it shows once. Purchases
	/// that the ad starts reach the app's handler through it.
	/// </summary>
	public class InterstitialAd : IInAppPurchaseListener
	{
		internal IGoogleMobileAdsInterstitialClient client = new GoogleMobileAdsClient();
		private IInAppPurchaseHandler handler;
		
		public InterstitialAd(string adUnitId)
		{
			client.CreateInterstitialAd(adUnitId);
		}
		
		public void LoadAd(AdRequest request)
		{
			client.LoadAd(request);
		}
		
		public bool IsLoaded()
		{
			return client.IsLoaded();
		}
		
		public void Show()
		{
			client.ShowInterstitial();
		}
		
		public void SetInAppPurchaseHandler(IInAppPurchaseHandler handler)
		{
			this.handler = handler;
			client.SetInAppPurchaseParams(this, handler.AndroidPublicKey);
		}
		
		void IInAppPurchaseListener.FireOnInAppPurchaseFinished(IInAppPurchaseResult result)
		{
			handler.OnInAppPurchaseFinished(result);
		}
		
		bool IInAppPurchaseListener.FireIsValidPurchase(string sku)
		{
			return handler.IsValidPurchase(sku);
		}
	}
}
