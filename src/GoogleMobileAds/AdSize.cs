namespace GoogleMobileAds.Api
{
	/// <summary>
	/// An ad's size in pixels; Banner is the standard 320x50 banner.
	/// </summary>
	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize(320, 50);
		
		public int Width;
		public int Height;
		
		public AdSize(int width, int height)
		{
			Width = width;
			Height = height;
		}
	}
}
