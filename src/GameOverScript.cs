/*
 * Runs the game-over screen: it shows an interstitial ad on start, and Home or Restart store a
 * level name under "LevelToLoad" in PlayerPrefs and then load "LoadingScene".
 */
using UnityEngine;
using UnityEngine.UI;

public class GameOverScript : MonoBehaviour {
	public Text  score, coins, hiscore;

	void Start(){


		AdInitializer.ShowAdmobIntestetial ();
	}
	public void Home() {
		GameObject.Find ("btnClick").GetComponent<AudioSource>().Play();
		// Time.timeScale persists across scene loads, so it is reset to 1 before leaving.
		Time.timeScale = 1f;
		GameObject.Find ("btnClick").audio.Play();
		PlayerPrefs.SetString("LevelToLoad", "MainMenu");
		Application.LoadLevel("LoadingScene");
		AdInitializer.ShowBannerView ();

		GameObject.Find ("AdInitializer").SendMessage ("ShowUnityAds");
		GameObject.Find ("AdInitializer").SendMessage ("ShowBannerView");
	}
	public void Restart() {
		// Stores the current scene's name, where Home stores "MainMenu".
		PlayerPrefs.SetString("LevelToLoad", Application.loadedLevelName);
		GameObject.Find ("btnClick").audio.Play();
		Time.timeScale = 1f;
		Application.LoadLevel("LoadingScene");
	}
	
	void Update () {
		
	}
}
