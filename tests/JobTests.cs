using UnityEngine;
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
		Assert.Equal(3.5f, camera.y, 3);
		Assert.Equal(6.5f, camera.z, 3);
	}

	[Fact]
	public void DisabledCameraStaysPut()
	{
		Transform camera = GameObject.Find("Camera").transform;
		camera.gameObject.SendMessage("DisableSelf");
		Vector3 before = camera.position;
		GameObject.Find("Player").transform.position.z = 20;
		Play(60);
		Assert.Equal(before, camera.position);
	}

	[Fact]
	public void EscapeOpensExitPromptNoClosesItYesQuits()
	{
		GameExitScript exit = GameObject.Find("MainMenu").GetComponent<GameExitScript>();
		int clicks = GameObject.Find("btnClick").audio.plays;
		Input.pressed = KeyCode.Escape;
		Play(1);
		Assert.True(exit.ExitDialog.activeSelf);
		Assert.False(exit.Play.activeSelf || exit.Rate.activeSelf || exit.MoreApps.activeSelf);
		exit.gameObject.SendMessage("no");
		Assert.False(exit.ExitDialog.activeSelf);
		Assert.True(exit.Play.activeSelf && exit.Rate.activeSelf && exit.MoreApps.activeSelf);
		exit.gameObject.SendMessage("yes");
		Assert.True(Application.quitRequested);
		Assert.Equal(clicks + 3, GameObject.Find("btnClick").audio.plays);
	}

	[Fact]
	public void RestartReplaysCurrentLevel()
	{
		GameObject.Find("GameOver").SendMessage("Restart");
		Assert.Equal("Level1", PlayerPrefs.GetString("LevelToLoad"));
		Assert.Equal("LoadingScene", Application.loadedLevelName);
	}

	[Fact]
	public void HomeGoesToMainMenuAtNormalSpeed()
	{
		Time.timeScale = 0;
		GameObject.Find("GameOver").SendMessage("Home");
		Assert.Equal("MainMenu", PlayerPrefs.GetString("LevelToLoad"));
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("LoadingScene", Application.loadedLevelName);
	}
}
