using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
	/// <summary>
	/// A full-screen ad loaded and shown through the platform client; it shows once.
	/// </summary>
	public class InterstitialAd
	{
		internal IGoogleMobileAdsInterstitialClient client = new GoogleMobileAdsClient();
		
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
	}
}
