/*
 * Each test gets a new instance, whose constructor resets PlayerPrefs in memory, the race status
 * and the info flag. The scene is built on the first Run, so a test can seed PlayerPrefs before
 * Awake and Start read them. Clicks use a top-left origin, and touches use a bottom-left origin.
 */
using UnityEngine;

/// <summary>
/// GameGUI as the start joins it, with a real GoogleMobileAdsScript and StartAppAds; each Run feeds
/// frames as typed input and returns all that was printed meanwhile.
/// </summary>
public class GameGUITests
{
	StringWriter output = new StringWriter();
	Scene scene;

	public GameGUITests()
	{
		PlayerPrefs.DeleteAll();
		GameGUI.UpdateStatus(false);
		GameGUI.infoStatus = false;
		Console.SetOut(output);
	}

	string Run(params string[] lines)
	{
		// Clearing the writer makes each Run return only its own output, so constructor prints
		// land in the first Run's result.
		output.GetStringBuilder().Clear();
		scene ??= new Scene();
		foreach (var line in lines)
			output.WriteLine(scene.Frame(line));
		return output.ToString();
	}

	// Opens the quit dialog, keeps it open a frame and closes it; names the interstitials shown.
	string Opening()
	{
		// The frames are: Escape opens the dialog, it stays open a frame, Escape closes it, and an
		// empty frame follows. Non-banner lines ending in " shown" come from either network, and
		// their first word names it.
		var shown = Run("key Escape", "", "key Escape", "").Split('\n').Where(line => line.EndsWith(" shown") && !line.Contains("banner"));
		return string.Join(" ", shown.Select(line => line.Split(' ')[0]));
	}

	[Fact]
	public void StartUpShowsBannerLoadsAdsAndRestoresSavedChoices()
	{
		PlayerPrefs.SetString("musicOn", "false");
		PlayerPrefs.SetInt("BestTimeLap", 125);
		var printed = Run("");
		Assert.Contains("AdMob banner ca-app-pub-3940256099942544/6300978111 320x50 Bottom shown", printed);
		Assert.True(scene.gui.googleMobileAdsScript.interstitial.IsLoaded());
		Assert.True(scene.gui.startAppAds.isAdLoaded());
		Assert.Contains("FB initialised", printed);
		Assert.True(AudioListener.pause);
		Assert.Contains("titleTexture(518.4,32.399998,940.80005,194.40001)", printed);
		Assert.Contains("musicOffTexture(1651.2001,183.6,268.8,268.8)", printed);
		// The saved 125 shows as 02:05:00, just as 61 shows as 01:01:00 further down.
		Assert.Contains("02:05:00(1660,10,240,240)", printed);
		Assert.Equal(10, PlayerPrefs.GetInt("GameFirstInstallation", 0));
	}

	[Fact]
	public void DriveButtonsBuildThrottleWhileHeld()
	{
		Assert.Contains("accelImage(1575,774,345,291) reverseImage(0,774,345,291)", Run("race on"));
		// A touch at y 100 from the bottom is y 980 from the top, inside the buttons' 774 to 1065
		// band. Three held frames bring Vertical to 2.
		Run("touch 1700 100 Stationary", "touch 1700 100 Stationary", "touch 1700 100 Stationary");
		Assert.Equal(2, GameGUI.Vertical);
		Run("", "touch 100 100 Stationary", "touch 100 100 Stationary", "touch 100 100 Stationary");
		Assert.Equal(-2, GameGUI.Vertical);
		Run("", "");
		Assert.Equal(0, GameGUI.Vertical);
	}

	[Fact]
	public void TitleButtonsOpenLinksAndShareWithTheirEvents()
	{
		// These are the top-left-origin clicks: two in the left column, then one at the right at y
		// 600.
		var printed = Run("click 100 300", "click 100 600", "click 1800 600");
		Assert.Contains("FB event fb_mobile_search MoreApps", printed);
		Assert.Contains("OpenURL " + Global.MoreappsLink, printed);
		Assert.Contains("FB event fb_mobile_rate RateUs", printed);
		Assert.Contains("OpenURL " + Global.MarkeetLink, printed);
		Assert.Contains("FB event fb_mobile_search Share", printed);
		// The intent prints as its recorded calls, and currentActivity reads as its own name
		// through GetStatic.
		Assert.Contains("currentActivity.startActivity(android.content.Intent{setAction(android.content.Intent.ACTION_SEND); setType(text/plain); "
			+ "putExtra(android.content.Intent.EXTRA_SUBJECT, " + Global.shareSubj + "); putExtra(android.content.Intent.EXTRA_TEXT, " + Global.shareText + ")})", printed);
	}

	[Fact]
	public void SoundButtonFlipsSavesAndPausesAudio()
	{
		// The first click from the default turns the music off, pauses audio and saves the file at
		// once.
		Run("click 1800 300");
		Assert.True(AudioListener.pause);
		Assert.Contains("musicOn=false", File.ReadAllText(PlayerPrefs.file));
		// The click frame still draws the old icon; the new one appears the next frame.
		Assert.Contains("musicOffTexture", Run("click 1800 300"));
		Assert.False(AudioListener.pause);
		Assert.Contains("musicOn=true", File.ReadAllText(PlayerPrefs.file));
		Assert.Contains("musicOnTexture", Run(""));
	}

	[Fact]
	public void InfoOverlayIsDismissedByATapOrByAClickItTakes()
	{
		// The overlay takes the click, so the link button under it opens nothing and the overlay
		// closes.
		var printed = Run("info", "click 100 300");
		Assert.Contains("infoTexture(0,0,1920,1080)", printed);
		Assert.DoesNotContain("OpenURL", printed);
		Assert.False(GameGUI.infoStatus);
		Run("info", "touch 500 500 Began");
		Assert.False(GameGUI.infoStatus);
	}

	[Fact]
	public void QuitDialogOpensOnTitleScreenOnlyAndNoClosesYesQuits()
	{
		Assert.DoesNotContain("quitTexture", Run("race on", "key Escape", ""));
		var printed = Run("race off", "key Escape");
		Assert.Contains("quitTexture(480,60,960,960) yesTexure(565,802,256,160) noTexture(1084,802,267,133)", printed);
		// The point (1200, 850) falls inside noTexture's rect, 1084 to 1351 by 802 to 935, so the
		// dialog closes.
		Run("click 1200 850");
		Assert.DoesNotContain("quitTexture", Run(""));
		Assert.DoesNotContain("Application.Quit", printed);
		// The point (600, 850) falls inside yesTexure's rect, 565 to 821 by 802 to 962, so Quit is
		// called.
		Assert.Contains("Application.Quit", Run("", "key Escape", "click 600 850"));
	}

	[Fact]
	public void EachOpeningShowsOneInterstitialPreferredByTheCount()
	{
		// With the count at 2, the first opening goes to AdMob and the second to StartApp. Each
		// interstitial shown adds one, giving 4.
		PlayerPrefs.SetInt("totalIntertitials", 2);
		Assert.Equal("AdMob", Opening());
		Assert.Equal("StartApp", Opening());
		Assert.Equal(4, PlayerPrefs.GetInt("totalIntertitials", 0));
		// AdMob's one interstitial is spent: StartApp stands in and the count stays.
		Assert.Equal("StartApp", Opening());
		Assert.Equal(4, PlayerPrefs.GetInt("totalIntertitials", 0));
	}

	[Fact]
	public void WithoutAStartAppAdAdMobStandsInAndTheCountStays()
	{
		// Running with no lines builds the scene, with Awake and Start, without running a frame.
		// The swap therefore replaces the StartApp ad that Start loaded with one that never loads.
		Run();
		scene.gui.startAppAds = new StartAppAds();
		Assert.Equal("AdMob", Opening());
		Assert.Equal(1, PlayerPrefs.GetInt("totalIntertitials", 0));
	}

	[Fact]
	public void GameCallsSaveBestLapAndTurns()
	{
		Assert.Contains("01:01:00(1660,10,240,240)", Run("best 61"));
		Assert.Equal(61, PlayerPrefs.GetInt("BestTimeLap", 0));
		Run("turns 3");
		Assert.Equal(3, PlayerPrefs.GetInt("GameFirstInstallation", 0));
	}
}
