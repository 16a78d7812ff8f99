// The start: plays the engine's part on the stand-ins in stubs/. A line is "Escape" or "OBJECT METHOD".
using System;
using UnityEngine;

public static class Host
{
	public static void Build()
	{
		// Scene is static, so it is cleared first; Build runs once per test, and objects left from
		// an earlier run would otherwise still be stepped and found.
		GameObject.Scene.Clear();
		new GameObject("btnClick").AddComponent<AudioSource>();
		new GameObject("Chartboost").AddComponent<Chartboost>();
		new GameObject("AdInitializer").AddComponent<AdInitializer>();
		GameExitScript exit = new GameObject("MainMenu").AddComponent<GameExitScript>();
		// The dialog starts inactive and is reached only through this field, because Find skips
		// inactive objects.
		exit.ExitDialog = new GameObject("ExitDialog");
		exit.ExitDialog.SetActive(false);
		exit.Play = new GameObject("Play");
		exit.Rate = new GameObject("Rate");
		exit.MoreApps = new GameObject("MoreApps");
		new GameObject("GameOver").AddComponent<GameOverScript>();
		GameObject player = new GameObject("Player");
		// The camera follows this position; from y 0, z 10 the tests expect it to settle at y 3.5,
		// z 6.5.
		player.transform.position.z = 10;
		new GameObject("Camera").AddComponent<SmoothFollow2DZindex>().target = player.transform;
		Application.loadedLevelName = "Level1";
		GameObject.Frame();
	}

	public static void Main()
	{
		Build();
		Transform camera = GameObject.Find("Camera").transform;
		GameObject dialog = GameObject.Find("MainMenu").GetComponent<GameExitScript>().ExitDialog;
		string line;
		while (!Application.quitRequested && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ');
			if (words.Length == 1)
				Input.pressed = Enum.Parse<KeyCode>(words[0]);
			else
				GameObject.Find(words[0]).SendMessage(words[1]);
			// Sixty frames are one second at the fixed deltaTime, and a key set above counts only
			// in the first of them, since Frame clears Input.pressed.
			for (int i = 0; i < 60; i++)
				GameObject.Frame();
			Console.WriteLine($"camera y {camera.position.y:0.00} z {camera.position.z:0.00}, exit dialog {(dialog.activeSelf ? "open" : "closed")}, level {Application.loadedLevelName}");
		}
	}
}
