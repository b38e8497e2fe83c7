using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Requests the AdMob banner and interstitial that GameGUI shows; the ad unit ids are set in the
/// inspector (Google's test ids until then).
/// </summary>
public class GoogleMobileAdsScript : MonoBehaviour
{
	public string bannerAdUnitId = "ca-app-pub-3940256099942544/6300978111";
	public string interstitialAdUnitId = "ca-app-pub-3940256099942544/1033173712";
	public BannerView bannerView;
	public InterstitialAd interstitial;
	
	public void RequestBanner()
	{
		bannerView = new BannerView(bannerAdUnitId, AdSize.Banner, AdPosition.Bottom);
		bannerView.LoadAd(new AdRequest());
	}
	
	public void RequestInterstitial()
	{
		interstitial = new InterstitialAd(interstitialAdUnitId);
		interstitial.LoadAd(new AdRequest());
	}
	
	public void ShowInterstitial()
	{
		if (interstitial.IsLoaded())
		{
			interstitial.Show();
		}
	}
}
