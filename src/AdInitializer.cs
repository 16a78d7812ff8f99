/*
 * Sets up ad and analytics services when the component starts and offers static helpers to show or
 * hide the banner and interstitials. Start starts Unity Ads and a Flurry session, then builds an
 * AdMob interstitial and a bottom banner. Both are stored in static fields that the static methods
 * read, so Start must run before any of those methods is called.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds;
using GoogleMobileAds.Platform;
using System;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class AdInitializer : MonoBehaviour
{
   
	public static BannerView bannerView;
    private static bool initialized;
	   

    private string FLURRY_API = "YOUR_FLURRY_API_KEY";
    private string UNITY_ADS = "YOUR_UNITY_ADS_GAME_ID";
    
    
    string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
    string adUnitIdIntestetial = "ca-app-pub-XXXXXXXXXXXXXXXX/YYYYYYYYYY";

	public static InterstitialAd interstitial = null;
    void CreateAndLoadInterstitial()
    {
        interstitial = new InterstitialAd(adUnitIdIntestetial);
        // Closing destroys the shown ad and builds and loads a new one, so the static field always
        // points at a fresh interstitial.
        interstitial.AdClosed += delegate(object sender, EventArgs args)
        {
            interstitial.Destroy();
            CreateAndLoadInterstitial();
        };
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
    }

    void Start()
    {
        // An exception at any step skips all later steps, so a failed Unity Ads or Flurry setup
        // also leaves the banner unset.
        try
        {
            Debug.Log("Initializing Ads");
            
            initialized = true;
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
			Advertisement.Initialize(UNITY_ADS,false);
			FlurryAgent.Instance.onStartSession(FLURRY_API);
			CreateAndLoadInterstitial();
			bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);
			bannerView.LoadAd(new AdRequest.Builder().Build());
        }
        catch (Exception)
        {
            Debug.Log("Error Initializing Ads");
        }
    }

	public void AdClosed()
	{
		AdRequest request = new AdRequest.Builder().Build();
		interstitial.LoadAd(request);
		
	}

    public static void ShowBannerView()
    {
        bannerView.Show();
    }

    public static void HideBannerView()
    {
        bannerView.Hide();
    }

   

    public void LogFlurryEvent(string e)
    {
		try {
			FlurryAgent.Instance.logEvent(e);	
		} catch (Exception)
		{
			Debug.Log("Loging Flurry");
		}
    }

    public void ShowUnityAds()
    {
		try 
        {
			Debug.Log ("Trying To Show Unity Ads");
			// When no ad is ready, the call returns without showing anything or retrying.
			if (Advertisement.isReady())
			{
				Debug.Log ("Showing Unity Ads");
				Advertisement.Show();
			}
		} catch (Exception)
		{
			Debug.Log("Loging Flurry");
		}
    }


	public static void ShowAdmobIntestetial()
	{
		GameObject.Find("Chartboost").SendMessage("ShowInterstitial");
	}


	public static void ShowRandomIntertetial()
	{
		try 
        {
            // The integer Range excludes 10, so values 0 to 4, five of the ten, take the first
            // branch.
            int random = UnityEngine.Random.Range(0, 10);

            if (random < 5)
                AdInitializer.ShowAdmobIntestetial();
            else
                GameObject.Find("Chartboost").SendMessage ("ShowInterstitial");
		} catch (Exception)
		{
			Debug.Log("Loging Flurry");
		}
	}

    
    void Update()
    {
       
    }
}
