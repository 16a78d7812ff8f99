// Stand-ins for the ad and analytics plug-ins in the README: no network, they keep the state calls leave.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Platform { }

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class AdSize { public static readonly AdSize Banner = new(); }

	public enum AdPosition { Bottom }

	public class BannerView
	{
		public bool loaded, shown;
		public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }
		public void LoadAd(AdRequest request) => loaded = true;
		public void Show() => shown = true;
		public void Hide() => shown = false;
	}

	public class InterstitialAd
	{
		public int loads;
		public bool destroyed;
		public event EventHandler AdClosed;
		public InterstitialAd(string adUnitId) { }
		public void LoadAd(AdRequest request) => loads++;
		public void Destroy() => destroyed = true;
		public void Close() => AdClosed?.Invoke(this, EventArgs.Empty);
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static string gameId;
		public static int shows;
		/// <summary>
		/// Only the game id is kept and testMode is ignored, so isReady reports true for any
		/// non-null id, whereas the real plug-in reports readiness once an ad has loaded.
		/// </summary>
		public static void Initialize(string gameId, bool testMode) => Advertisement.gameId = gameId;
		public static bool isReady() => gameId != null;
		public static void Show() => shows++;
	}
}

public class FlurryAgent
{
	public static readonly FlurryAgent Instance = new FlurryAgent();
	public string apiKey;
	public readonly List<string> events = new List<string>();
	public void onStartSession(string apiKey) => this.apiKey = apiKey;
	public void logEvent(string e) => events.Add(e);
}

public class Chartboost : MonoBehaviour
{
	public int interstitialsShown;
	void ShowInterstitial() => interstitialsShown++;
}
