using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
	/// <summary>
	/// A banner ad placed at a fixed position, loaded and shown through the platform client.
	/// </summary>
	public class BannerView
	{
		private IGoogleMobileAdsBannerClient client = new GoogleMobileAdsClient();
		
		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			client.CreateBannerView(adUnitId, adSize, position);
		}
		
		public void LoadAd(AdRequest request)
		{
			client.LoadAd(request);
		}
		
		public void Show()
		{
			client.ShowBannerView();
		}
	}
}
