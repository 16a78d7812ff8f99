using System;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class JobTests
{
	public JobTests() => Host.Build();

	static void Play(int frames)
	{
		for (int i = 0; i < frames; i++)
			GameObject.Frame();
	}

	[Fact]
	public void CameraSettlesBehindAndAboveTarget()
	{
		Play(180);
		Vector3 camera = GameObject.Find("Camera").transform.position;
		Assert.Equal(0f, camera.x);
		// The target stays at y 0, z 10, so after these 180 frames plus the one in Build the
		// camera is 3.5 above it and 3.5 short of it in z, checked to three decimals.
		Assert.Equal(3.5f, camera.y, 3);
		Assert.Equal(6.5f, camera.z, 3);
	}

	[Fact]
	public void DisabledCameraStaysPut()
	{
		Transform camera = GameObject.Find("Camera").transform;
		camera.gameObject.SendMessage("DisableSelf");
		// Vector3 is a struct, so before is a copy and the final check compares values.
		Vector3 before = camera.position;
		GameObject.Find("Player").transform.position.z = 20;
		Play(60);
		Assert.Equal(before, camera.position);
	}

	[Fact]
	public void EscapeOpensExitPromptNoClosesItYesQuits()
	{
		GameExitScript exit = GameObject.Find("MainMenu").GetComponent<GameExitScript>();
		Input.pressed = KeyCode.Escape;
		// One frame is enough: Frame clears Input.pressed after running every script, so only this
		// frame sees the key.
		Play(1);
		Assert.True(exit.ExitDialog.activeSelf);
		// The buttons are read through the script's fields, since Find skips inactive objects.
		Assert.False(exit.Play.activeSelf || exit.Rate.activeSelf || exit.MoreApps.activeSelf);
		exit.gameObject.SendMessage("no");
		Assert.False(exit.ExitDialog.activeSelf);
		Assert.True(exit.Play.activeSelf && exit.Rate.activeSelf && exit.MoreApps.activeSelf);
		exit.gameObject.SendMessage("yes");
		Assert.True(Application.quitRequested);
		Assert.Equal(3, GameObject.Find("btnClick").audio.plays);
	}

	[Fact]
	public void RestartReplaysCurrentLevelAtNormalSpeed()
	{
		// timeScale is zeroed first so the check below shows Restart setting it back to 1.
		Time.timeScale = 0;
		GameObject.Find("GameOver").SendMessage("Restart");
		Assert.Equal("Level1", PlayerPrefs.GetString("LevelToLoad"));
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("LoadingScene", Application.loadedLevelName);
	}

	[Fact]
	public void HomeGoesToMainMenuAtNormalSpeedWithBannerAndOneUnityAd()
	{
		Time.timeScale = 0;
		int shows = Advertisement.shows;
		GameObject.Find("GameOver").SendMessage("Home");
		Assert.Equal("MainMenu", PlayerPrefs.GetString("LevelToLoad"));
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("LoadingScene", Application.loadedLevelName);
		Assert.Equal(shows + 1, Advertisement.shows);
		Assert.True(AdInitializer.bannerView.shown);
		AdInitializer.HideBannerView();
		Assert.False(AdInitializer.bannerView.shown);
	}

	[Fact]
	public void StartInitializesAdsAndAnalytics()
	{
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.Equal("YOUR_UNITY_ADS_GAME_ID", Advertisement.gameId);
		Assert.Equal("YOUR_FLURRY_API_KEY", FlurryAgent.Instance.apiKey);
		Assert.Equal(1, AdInitializer.interstitial.loads);
		Assert.True(AdInitializer.bannerView.loaded);
	}

	[Fact]
	public void ClosedInterstitialIsReplacedAndAdClosedReloads()
	{
		InterstitialAd closed = AdInitializer.interstitial;
		closed.Close();
		Assert.True(closed.destroyed);
		Assert.NotSame(closed, AdInitializer.interstitial);
		Assert.Equal(1, AdInitializer.interstitial.loads);
		GameObject.Find("AdInitializer").SendMessage("AdClosed");
		Assert.Equal(2, AdInitializer.interstitial.loads);
	}

	[Fact]
	public void FlurryEventIsLogged()
	{
		GameObject.Find("AdInitializer").GetComponent<AdInitializer>().LogFlurryEvent("level_won");
		Assert.Contains("level_won", FlurryAgent.Instance.events);
	}

	[Fact]
	public void InterstitialGoesThroughChartboostObject()
	{
		Chartboost chartboost = GameObject.Find("Chartboost").GetComponent<Chartboost>();
		int shown = chartboost.interstitialsShown;
		AdInitializer.ShowRandomIntertetial();
		Assert.Equal(shown + 1, chartboost.interstitialsShown);
		chartboost.gameObject.SetActive(false);
		Assert.Throws<NullReferenceException>(AdInitializer.ShowAdmobIntestetial);
		AdInitializer.ShowRandomIntertetial();
	}
}
