// Stand-in for the StartApp ad network's component: loads an ad and shows a loaded one once,
// printing it.
using UnityEngine;

public class StartAppAds : MonoBehaviour
{
	bool loaded;

	public void loadAd() { loaded = true; }
	public bool isAdLoaded() { return loaded; }

	public void showAd()
	{
		if (loaded)
			print("StartApp ad shown");
		loaded = false;
	}
}
