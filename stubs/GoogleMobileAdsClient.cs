// Stand-in for the Google Mobile Ads platform SDK (the native side of the plugin): keeps each ad's
// state and prints it as it changes. Billing answers unpaid: only a test's own Purchase call starts
// a purchase.
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	internal class GoogleMobileAdsClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
	{
		string ad;
		string state;
		IInAppPurchaseListener listener;
		internal string androidPublicKey;

		void Set(string newState)
		{
			state = newState;
			Console.WriteLine("AdMob " + ad + " " + state);
		}

		public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			ad = "banner " + adUnitId + " " + adSize.Width + "x" + adSize.Height + " " + position;
			Set("created");
		}

		public void CreateInterstitialAd(string adUnitId)
		{
			ad = "interstitial " + adUnitId;
			Set("created");
		}

		public void LoadAd(AdRequest request)
		{
			if (state == "created")
				Set("loaded");
		}

		public bool IsLoaded() { return state == "loaded"; }

		public void ShowBannerView() { Set("shown"); }
		public void HideBannerView() { Set("hidden"); }
		public void DestroyBannerView() { Set("destroyed"); }
		public void DestroyInterstitial() { Set("destroyed"); }

		public void ShowInterstitial()
		{
			if (IsLoaded())
				Set("shown");
		}

		public void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey)
		{
			this.listener = listener;
			this.androidPublicKey = androidPublicKey;
		}

		/// <summary>
		/// A purchase of sku started from the ad: the app's listener checks it, and a valid one is
		/// handed back finished, for the app to complete.
		/// </summary>
		internal void Purchase(string sku)
		{
			if (listener.FireIsValidPurchase(sku))
				listener.FireOnInAppPurchaseFinished(new PurchaseResult { ProductId = sku });
		}

		internal class PurchaseResult : IInAppPurchaseResult
		{
			public string ProductId { get; set; }
			public bool finished;

			public void FinishPurchase() { finished = true; }
		}
	}
}
