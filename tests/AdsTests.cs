/*
 * These tests drive the ad wrappers against the printing platform client and capture the console
 * to check its output. An interstitial reports loaded only between LoadAd and Show. A banner
 * prints shown only after Show, never on load.
 */
using GoogleMobileAds.Api;

public class AdsTests
{
	[Fact]
	public void InterstitialLoadsThenShowsOnce()
	{
		var output = new StringWriter();
		Console.SetOut(output);
		var interstitial = new InterstitialAd("unit");
		Assert.False(interstitial.IsLoaded());
		interstitial.LoadAd(new AdRequest());
		Assert.True(interstitial.IsLoaded());
		interstitial.Show();
		Assert.False(interstitial.IsLoaded());
		Assert.Contains("AdMob interstitial unit shown", output.ToString());
	}

	[Fact]
	public void BannerShowsWhenAsked()
	{
		var output = new StringWriter();
		Console.SetOut(output);
		var banner = new BannerView("unit", AdSize.Banner, AdPosition.Bottom);
		banner.LoadAd(new AdRequest());
		Assert.DoesNotContain("shown", output.ToString());
		banner.Show();
		Assert.Contains("AdMob banner unit 320x50 Bottom shown", output.ToString());
	}
}
