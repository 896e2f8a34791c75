// One test a job of the level-select screen, through the screen as the example host builds and starts it.
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scene, PlayerPrefs, Time, levelNo and the console are shared.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test gets a new instance, so the constructor builds a fresh scene with Host.Build, captures
/// the console and sends Start once. Tests then press buttons, directly or by SendMessage, and
/// advance scaled time with Run. They check the captured console text, which objects are shown,
/// PracticeLevels.levelNo, and what Application was asked to load or open.
/// </summary>
public class JobTests
{
	readonly StringWriter output = new StringWriter();
	/// <summary>
	/// Field initializers run before the constructor body, so the scene exists before the console
	/// is captured and Start is sent.
	/// </summary>
	readonly PracticeLevels screen = Host.Build();

	public JobTests()
	{
		Console.SetOut(output);
		screen.gameObject.SendMessage("Start");
	}

	static void Run(float seconds)
	{
		// Runs half-second frames until the total reaches at least seconds: Run(3.5f) runs 7
		// frames, which is 3.5 s of scaled time at timeScale 1.
		for (float passed = 0; passed < seconds; passed += 0.5f)
			Scene.Frame(0.5f);
	}

	static bool Shown(string name)
	{
		return GameObject.Find(name).activeSelf;
	}

	[Fact]
	public void OpenTheScreen()
	{
		// Start is sent again after spoiling both values, to show that Start resets them.
		Time.timeScale = 0;
		PracticeLevels.levelNo = 7;
		screen.gameObject.SendMessage("Start");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, PracticeLevels.levelNo);
		screen.level1();
		Assert.StartsWith("played click\n", output.ToString());
	}

	[Fact]
	public void UnlockLevelsFromSavedProgress()
	{
		Run(0.5f);
		Assert.True(Shown("l2"));
		PlayerPrefs.SetInt("lv1", 1);
		PlayerPrefs.SetInt("lv24", 1);
		Run(0.5f);
		Assert.False(Shown("l2"));
		Assert.False(Shown("l25"));
		for (int n = 3; n <= 24; n++)
			Assert.True(Shown("l" + n));
	}

	[Fact]
	public void PickALevel()
	{
		for (int n = 1; n <= 25; n++)
		{
			PracticeLevels level = Host.Build();
			level.gameObject.SendMessage("Start");
			// Each level's Start output is cleared, so only the press of that level is compared.
			output.GetStringBuilder().Clear();
			level.gameObject.SendMessage("level" + n);
			bool hidesButtons = n == 5 || n == 7 || n == 9;
			Assert.Equal("played click\nLoading shown\n" + (hidesButtons ? "Buttons hidden\n" : "") + n + "\n", output.ToString());
			Assert.Equal(n, PracticeLevels.levelNo);
			Assert.Equal(!hidesButtons, Shown("Buttons"));
			// The load must come due after 3.5 s and by 4 s of scaled time.
			Run(3.5f);
			Assert.Null(Application.loadedLevelName);
			Run(0.5f);
			Assert.Equal("Gameplay", Application.loadedLevelName);
		}
	}

	[Fact]
	public void BackToTheMainMenuWaitsWhileTimeIsPaused()
	{
		screen.back();
		Assert.Equal("played click\nLoading shown\nback-press ad asked for (none shown)\n", output.ToString());
		Time.timeScale = 0;
		// At timeScale 0 each frame adds no time, so the pending load never comes due.
		Run(5);
		Assert.Null(Application.loadedLevelName);
		Time.timeScale = 1;
		Run(2.5f);
		Assert.Null(Application.loadedLevelName);
		Run(0.5f);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void PageBetweenThePanels()
	{
		screen.right();
		Assert.False(Shown("pnl1"));
		Assert.True(Shown("pnl2"));
		screen.left();
		Assert.True(Shown("pnl1"));
		Assert.False(Shown("pnl2"));
	}

	[Fact]
	public void OpenTheStorePage()
	{
		screen.Download();
		Assert.StartsWith("https://", Application.openedURL);
		Assert.Equal("address asked for: " + Application.openedURL + "\n", output.ToString());
	}

	[Fact]
	public void WithoutClickTheButtonsThrowBeforeAnythingLoads()
	{
		Scene.objects.Remove(GameObject.Find("Click"));
		screen.gameObject.SendMessage("Start");
		Assert.Throws<NullReferenceException>(screen.level1);
		Assert.Throws<NullReferenceException>(screen.back);
		Run(5);
		Assert.False(Shown("Loading"));
		Assert.Equal(0, PracticeLevels.levelNo);
		Assert.Null(Application.loadedLevelName);
	}
}
