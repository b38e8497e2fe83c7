namespace GoogleMobileAds.Api
{
	/// <summary>
	/// What LoadAd sends to the ad network; the game sets no targeting, so it carries none.
	/// </summary>
	public class AdRequest
	{
	}
}
