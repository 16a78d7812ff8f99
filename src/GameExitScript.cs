/*
 * Shows an exit confirmation by hiding the Play, Rate and MoreApps buttons and showing ExitDialog,
 * either from a button or when Escape is pressed; no restores the buttons and yes quits. Each
 * action first plays the audio on the object named "btnClick".
 */
using UnityEngine;

public class GameExitScript : MonoBehaviour {


	public GameObject ExitDialog;
	public GameObject Play;
	public GameObject Rate;
	public GameObject MoreApps;
	// Use this for initialization
	void Start () {


	}


	
	public void yes () {
		GameObject.Find ("btnClick").audio.Play();
		Application.Quit();
	}
	public void no () {
		GameObject.Find ("btnClick").audio.Play();
		ExitDialog.SetActive(false);
		Play.SetActive(true);
		Rate.SetActive(true);
		MoreApps.SetActive(true);

	}
	public void showexitdialog () {
		GameObject.Find ("btnClick").audio.Play();
		ExitDialog.SetActive(true);
		Play.SetActive(false);
		Rate.SetActive(false);
		MoreApps.SetActive(false);
	}
	
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			showexitdialog();


		}
	
	}
}
