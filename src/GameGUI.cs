/*
 * Runs the on-screen layer of a driving game with Unity's immediate-mode GUI: a menu with title,
 * best time, more-apps, rate, share and sound buttons, a quit dialog, a full-screen info overlay
 * and, during play, two touch pedals. Update reads the first touch into accelStatus and
 * reverseStatus, and FixedUpdate turns those flags into the static Vertical value. OnGUI only
 * draws the pedals. Other code switches between menu and play through UpdateStatus and records
 * results through UpdateTime and UpdateTurns. Ads are requested in Awake and shown when the quit
 * dialog opens, alternating between two ad sources by a counter kept in PlayerPrefs.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;


public class GameGUI : MonoBehaviour
{
	private Position accelPos;
	private Position reversePos;
	private Position BestTimePos;
	private Position yesPos;
	private Position noPos;
	private Position replayPos;
	private Position resumePos;
	private Position manuPos;
	private Rect accelRect;
	private Rect reverseRect;
	private Rect touchReverseRect;
	private Rect touchAccelRect;
	public Texture2D accelImage;
	public Texture2D reverseImage;
	public Texture2D accelImageTrans;
	public Texture2D reverseImageTrans;
	public Texture2D titleTexture;
	public Texture2D moreAppsTexture;
	public Texture2D shareTexture;
	public Texture2D manuTexture;
	public Texture2D resumeTexture;
	public Texture2D quitTexture;
	public Texture2D yesTexure;
	public Texture2D noTexture;
	public Texture2D transparentTexture;
	public Texture2D infoButtonTexture;
	public Texture2D infoTexture;
	public Texture2D musicOnTexture;
	public Texture2D musicOffTexture;
	private Texture2D musicTexture;
	
	private GUIStyle accelStyle;
	private GUIStyle reverseStyle;
	private GUIStyle moreAppsStyle;
	private GUIStyle shareStyle;
	private GUIStyle musicStyle;
	private GUIStyle bestTimeStyle;
	private GUIStyle manuStyle;
	private GUIStyle resumeStyle;
	private GUIStyle quitStyle;
	private GUIStyle yesStyle;
	private GUIStyle noStyle;
	private GUIStyle rateUsStyle;
	/// <summary>
	/// Throttle value read elsewhere; it rises or falls by one per physics step while a single
	/// pedal is held and drops to 0 when neither is.
	/// </summary>
	public static double Vertical;
	
	private bool accelStatus;
	private bool reverseStatus;
	/// <summary>
	/// True during play, false on the menu; set through UpdateStatus and decides which branch
	/// Update and OnGUI take.
	/// </summary>
	public static bool gameStatus;
	public static bool infoStatus;
	
	private int StoredBestTime;
	public static int BestTime;
	public static int GameTime=110;
	
	public Font bubble;
	
	public bool pause;
	public bool quitStauts;
	public static bool backgroundMusic;
#region AddMob Additions

	/// <summary>
	/// Limits the quit dialog to one interstitial request each time it opens; OnGUI clears it when
	/// the dialog closes.
	/// </summary>
	bool isInterstitialShownOnQuit=false;
	public GoogleMobileAdsScript googleMobileAdsScript;
	public  StartAppAds startAppAds ;
	
#endregion

#region New UI Addtions
	//rects
	//titleTexture
	Rect rectTitle;
	//moreapps
	Rect rectMoreapps;
	//rateus
	Rect rectRateUs;
	//share
	Rect rectShare;
	//sound
	Rect rectSound;
	//QuitDialog
	Rect rectQuitDialog;
	//Fullscreen
	Rect rectFullScreen;
	bool isMusicPaused;
	int i=10;
	/// <summary>
	/// Ads are requested here so one has a chance to be loaded before the quit dialog first calls
	/// ShowAdInterstitial.
	/// </summary>
	void Awake()
	{
		// Request an interstitial ad.
		startAppAds.loadAd();
		googleMobileAdsScript.RequestInterstitial();
		googleMobileAdsScript.RequestBanner();
		googleMobileAdsScript.bannerView.Show();
		
		// The preference is stored as the strings "true" or "false" and defaults to "true", so a
		// fresh install starts with sound on.
		if(PlayerPrefs.GetString("musicOn","true")=="true")
		{
			isMusicPaused=false;
			musicTexture=musicOnTexture;
		}
		else
		{
			isMusicPaused=true;
			musicTexture=musicOffTexture;
		}
		
		AudioListener.pause=isMusicPaused;
		FB.Inasialise4Js();
	}
	
	void Start()
	{
		BestTime = PlayerPrefs.GetInt("BestTimeLap",0);
		// A stored 0 means no value yet, and the key is then seeded with 10; otherwise its current
		// value is written back unchanged.
		if(PlayerPrefs.GetInt("GameFirstInstallation",0) == 0)
		{
			PlayerPrefs.SetInt("GameFirstInstallation", 10);
		}
		else
		{
			PlayerPrefs.SetInt("GameFirstInstallation", PlayerPrefs.GetInt("GameFirstInstallation",0));
		}
	
		accelStyle = new GUIStyle();
		reverseStyle = new GUIStyle();
		moreAppsStyle=new GUIStyle();
		shareStyle =new GUIStyle();
		musicStyle =new GUIStyle();
		rateUsStyle=new GUIStyle();
		bestTimeStyle = new GUIStyle();
		manuStyle = new GUIStyle();
		resumeStyle = new GUIStyle();
		quitStyle = new GUIStyle();
		yesStyle = new GUIStyle();
		noStyle = new GUIStyle();
		
		accelStyle.normal.background = accelImage;
		reverseStyle.normal.background = reverseImage;
		accelStyle.active.background = accelImageTrans;
		reverseStyle.active.background = reverseImageTrans;
		moreAppsStyle.normal.background=moreAppsTexture;		
		shareStyle.normal.background=shareTexture;
		rateUsStyle.normal.background=infoButtonTexture;
		manuStyle.normal.background = manuTexture;
		resumeStyle.normal.background = resumeTexture;
		quitStyle.normal.background=quitTexture;
		yesStyle.normal.background=yesTexure;
		noStyle.normal.background=noTexture;
		
		bestTimeStyle.font = bubble;
		bestTimeStyle.fontSize=Screen.height/21;
		bestTimeStyle.normal.textColor = Color.white;
		
		accelPos=new Position();
		reversePos=new Position();
		BestTimePos=new Position();
		yesPos=new Position();
		noPos=new Position();
		resumePos=new Position();
		manuPos=new Position();
		
		// Yes and no sit inside the quit dialog, a square of side Screen.width/2 centred on
		// screen. On 1280x720 with integer maths: yes is 213 wide and 106 high, x = 640-320+53+5 =
		// 378, y = 360-320+640-106-35-5 = 534, above the dialog's lower edge at 680.
		yesPos.width = Screen.width/2/3;
		yesPos.height= yesPos.width/2;
		yesPos.x=Screen.width/2-Screen.width /2/2 + yesPos.width/4+5;
		yesPos.y=Screen.height/2-Screen.width /2/2 + Screen.width/2 - yesPos.height-yesPos.height/3-5;
		
		// On a 1280-wide screen: width 213-35 = 178, height 89, x = 320+640-178-59 = 723, so it
		// sits at the dialog's right side on the yes row.
		noPos.width = Screen.width/2/3-Screen.width/2/18;
		noPos.height= noPos.width/2;
		noPos.x=Screen.width/2-Screen.width /2/2 + Screen.width/2 - noPos.width-noPos.width/3;
		noPos.y=yesPos.y;
		
		resumePos.width = Screen.width/8;
		resumePos.height= resumePos.width/2;
		resumePos.x = Screen.width/4;
		resumePos.y = Screen.height/4;
		
		manuPos.width = Screen.width/8;
		manuPos.height = manuPos.width/2;
		manuPos.x = resumePos.x+Screen.width/4 ;
		manuPos.y = Screen.height/4 ;
		
		// Pedals take 18% of width and 27% of height in the bottom corners, 15 px above the edge;
		// on 1280x720 each is 230x194 at y 511, with accel at x 1050.
		reversePos.width = (int)(Screen.width* 0.18f);
		reversePos.height= (int)(Screen.height* 0.27f);
		reversePos.x = 0;
		reversePos.y = Screen.height- reversePos.height-15;	
		
		accelPos.width = (int)(Screen.width* 0.18f);
		accelPos.height= (int)(Screen.height* 0.27f);
		accelPos.x = Screen.width-accelPos.width ;
		accelPos.y=reversePos.y;
		
		accelRect=new Rect(accelPos.x,accelPos.y,accelPos.width,accelPos.height);
		reverseRect=new Rect(reversePos.x,reversePos.y,reversePos.width,reversePos.height);
		
		// GUI rects measure y from the top but touch positions measure it from the bottom, so y
		// becomes Screen.height - y - height; with the numbers above the touch rect starts at y
		// 15.
		touchAccelRect=new Rect(accelPos.x,Screen.height-accelPos.y-accelPos.height,accelPos.width,accelPos.height);
		touchReverseRect=new Rect(reversePos.x,Screen.height-reversePos.y-reversePos.height,reversePos.width,reversePos.height);
		
		//New UI Calculations
		rectFullScreen=new Rect(0,0,Screen.width,Screen.height);
		rectTitle=new Rect(Screen.width*0.27f,Screen.height*0.03f,Screen.width*0.49f,Screen.height*0.18f);
		rectMoreapps=new Rect(Screen.width*0.00f,Screen.height*0.17f,Screen.width*0.14f,Screen.width*0.14f);
		rectRateUs=new Rect(Screen.width*0.00f,Screen.height*0.46f,Screen.width*0.14f,Screen.width*0.14f);
		rectShare=new Rect(Screen.width*0.86f,Screen.height*0.46f,Screen.width*0.14f,Screen.width*0.14f);
		rectSound=new Rect(Screen.width*0.86f,Screen.height*0.17f,Screen.width*0.14f,Screen.width*0.14f);
		rectQuitDialog=new Rect(Screen.width /2 - Screen.width /2/2 ,Screen.height/2-Screen.width /2/2,Screen.width /2,Screen.width /2);
		
		BestTimePos.width=Screen.width/8;
		BestTimePos.height=BestTimePos.width;
		BestTimePos.x=Screen.width-BestTimePos.width-20;
		BestTimePos.y=10;
	}
	
	void Update()
	{	
		// Applied every frame so the listener keeps matching isMusicPaused.
		AudioListener.pause=isMusicPaused;
		if(gameStatus)
		{
			// Only the first touch is tested, so at most one pedal is down at a time unless the
			// two touch rects overlap.
			if(Input.touchCount>0)
			{
				if(infoStatus)
				{
					if(Input.GetTouch(0).phase==TouchPhase.Began)
					{
						infoStatus=false;
					}
				}
				if(touchAccelRect.Contains(Input.GetTouch(0).position))
				{
					accelStatus=true;
					print("accelStatus"+accelStatus);
				}
				else
				{
					accelStatus=false;
					print("accelStatus"+accelStatus);
				}
				if(touchReverseRect.Contains(Input.GetTouch(0).position))
				{
					reverseStatus=true;
					print("reverseStatus"+reverseStatus);
				}
				else
				{
					reverseStatus=false;
					print("reverseStatus"+reverseStatus);
				}
				
			}
			else
			{
				// With no touch both pedals release, which FixedUpdate turns into Vertical = 0.
				reverseStatus=false;
				accelStatus=false;
			}
		}
		else
		{
			if(Input.touchCount>0)
			{
				if(Input.GetTouch(0).phase==TouchPhase.Began)
				{
					if(infoStatus)
					{
						infoStatus=false;
					}
				}
			}
			// The back key (Escape in Unity on Android) toggles the quit dialog, but only while on
			// the menu.
			if(Input.GetKeyDown(KeyCode.Escape))
			{
				quitStauts=!quitStauts;
			}
		}

	}
	
	void FixedUpdate()
	{
		// Runs once per physics step, so Vertical grows with the fixed timestep: 50 steps with
		// accel alone give 50. If both flags were true no branch matches and Vertical keeps its
		// value.
		if(accelStatus && !reverseStatus)
			Vertical++;
		
		if(!accelStatus && reverseStatus)
			Vertical--;
		
		if(!accelStatus && !reverseStatus)
			Vertical=0;
	}
	
	void OnGUI()
	{
		//infoStatus
		if(infoStatus)
		{ 
			// The button over the picture has no background because musicStyle never gets one, so
			// a click anywhere closes the overlay.
			GUI.DrawTexture(rectFullScreen,infoTexture);
			if(GUI.Button(rectFullScreen,"",musicStyle))
			{
				infoStatus=false;
			}
		}
		if(gameStatus)
		{
			// These buttons only show the pedal images and their pressed look; input comes from
			// the touch test in Update, so the click bodies are empty.
			if(GUI.Button(accelRect,"",accelStyle))
			{
				
			}
			
			if(GUI.Button(reverseRect,"",reverseStyle) )
			{
				
			}
		}
		else
		{
			if(!infoStatus)
			{
			
			// Treats BestTime as seconds, so 125 gives 02:05. The third field uses integer maths,
			// so (BestTime*100)%100 is 0 and prints 00.
			string bestTime = string.Format("{0:00}:{1:00}:{2:00}", BestTime/60, BestTime%60, ((BestTime*100)%100));
			
			GUI.DrawTexture(rectTitle,titleTexture);
			GUI.Label(new Rect(BestTimePos.x,BestTimePos.y,BestTimePos.width,BestTimePos.height),bestTime,bestTimeStyle);
			
			if(GUI.Button(rectMoreapps,"",moreAppsStyle))
			{
				FB.Event4Js("fb_mobile_search", "MoreApps");
                Application.OpenURL(Global.MoreappsLink);
			}
			
			if(GUI.Button(rectRateUs,"",rateUsStyle))
			{
				FB.Event4Js("fb_mobile_rate", "RateUs");
                Application.OpenURL(Global.MarkeetLink);
			} 
			if(GUI.Button(rectShare,"",shareStyle))
			{

				FB.Event4Js("fb_mobile_search", "Share");
				// Builds an Android ACTION_SEND intent of type text/plain with subject and body
				// from Global, then starts it from Unity's current activity so another app can
				// receive the text.
				AndroidJavaClass intentClass= new AndroidJavaClass("android.content.Intent");
				AndroidJavaObject intentObject=new AndroidJavaObject("android.content.Intent");
				intentObject.Call<AndroidJavaObject>("setAction",intentClass.GetStatic<string>("ACTION_SEND"));
				intentObject.Call<AndroidJavaObject>("setType","text/plain");
				intentObject.Call<AndroidJavaObject>("putExtra",intentClass.GetStatic<string>("EXTRA_SUBJECT"),Global.shareSubj);
				intentObject.Call<AndroidJavaObject>("putExtra",intentClass.GetStatic<string>("EXTRA_TEXT"),Global.shareText);
				
				// get the unity activity
				AndroidJavaClass UnityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
				AndroidJavaObject UnityActivity = UnityClass.GetStatic<AndroidJavaObject>("currentActivity");
				
				UnityActivity.Call("startActivity",intentObject);
				
			} 
			// Flips the stored preference and keeps the texture, isMusicPaused and AudioListener
			// in step; Save writes the change at once.
			if(GUI.Button(rectSound,musicTexture,musicStyle))
			{
				if (PlayerPrefs.GetString("musicOn","true") =="true")
				{
					PlayerPrefs.SetString("musicOn","false");
					musicTexture=musicOffTexture;
					isMusicPaused=true;
				}
				else
				{
					PlayerPrefs.SetString("musicOn","true");
					musicTexture=musicOnTexture;
					isMusicPaused=false;
				}
				
				AudioListener.pause=isMusicPaused;
				PlayerPrefs.Save();
				
			}
			}
			//QuitDialog
			
				if(quitStauts)
				{
					GUI.DrawTexture(rectQuitDialog,quitTexture);
					// OnGUI can run several times a frame, so this flag keeps the ad request to
					// once per opening of the dialog.
					if(!isInterstitialShownOnQuit)
					{
						isInterstitialShownOnQuit =true;
						ShowAdInterstitial();
					}
					//yes
					if(GUI.Button(new Rect(yesPos.x,yesPos.y,yesPos.width * 0.8f,yesPos.height),"",yesStyle))//yesStyle
					{
						Application.Quit();
					}
					//no
					if(GUI.Button(new Rect(noPos.x,noPos.y,noPos.width,noPos.height),"",noStyle))//noStyle
					{
						quitStauts =!quitStauts;
					}
				}
				else
				{
					// Clearing the flag here lets the next opening of the dialog try an ad again.
					isInterstitialShownOnQuit=false;
				}
		}
		
	}
	
	public static void UpdateStatus(bool status)
	{
		gameStatus=status;
	}
	
	/// <summary>
	/// Stores the value as the best time without comparing it with the old one, so the caller
	/// decides what counts as a record. Reading it back keeps BestTime equal to the stored value.
	/// </summary>
	public static void UpdateTime(int time)
	{
		PlayerPrefs.SetInt("BestTimeLap",time);
		BestTime = PlayerPrefs.GetInt("BestTimeLap",0);
	}
	
	/// <summary>
	/// Overwrites the key that Start seeds with 10 on first run.
	/// </summary>
	public static void UpdateTurns(int turns)
	{
		PlayerPrefs.SetInt("GameFirstInstallation", turns);
	}
	//ADDMOB INTERTESITIAL CODE
	void ShowAdInterstitial()
	{
		// The counter starts at 1, and its parity picks the preferred source: even tries the
		// Google interstitial first, odd tries StartAppAds first, and each falls back to the
		// other. It rises only when the preferred source shows, so after a fallback or no ad the
		// same source stays preferred. Example: at 1 with a StartAppAds ad loaded, that ad shows
		// and 2 is saved, so Google goes first next time.
		int total= PlayerPrefs.GetInt("totalIntertitials",1);
		if(total % 2==0)
		{						
			if (googleMobileAdsScript.interstitial.IsLoaded()) 
			{
				total++;
				googleMobileAdsScript.ShowInterstitial();
			}
			else if(startAppAds.isAdLoaded())
			{
				startAppAds.showAd();
				// A new StartAppAds ad is requested right after one is shown so a later call can
				// find it loaded; the Google interstitial is not requested again here.
				startAppAds.loadAd();
			}
		}
		else 
		{
			if(startAppAds.isAdLoaded())
			{
				total++;
				startAppAds.showAd();
				startAppAds.loadAd();
			}
			else
				if (googleMobileAdsScript.interstitial.IsLoaded()) 
			{
				googleMobileAdsScript.ShowInterstitial();
			}
		}
		PlayerPrefs.SetInt("totalIntertitials",total);
		PlayerPrefs.Save();
		
	}
#endregion
}

/// <summary>
/// Integer rectangle used for layout; its fields are copied into Rect values where controls are
/// drawn.
/// </summary>
public class Position
{
	public int x;
	public int y;
	public int width;
	public int height;
	
	public Position(int x, int y, int w, int h)
	{
		this.x = x;
		this.y = y;
		width = w;
		height = h;
	}
	public Position()
	{
		x=0;
		y=0;
		width=0;
		height=0;
	}
}
