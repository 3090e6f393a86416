/*
 * Drives the game's screens through the ScreenManager on the GUIHandler object, using scripted
 * taps, back presses and timed waits. Each test starts with Ready. Checks made before and after a
 * wait tell apart what holds while a screen is still exiting from what holds once it has settled.
 */
using UnityEngine;
using Xunit;

// The GUI framework's rules, through the game's own screens.
public class ScreenTests : Play
{
	/// <summary>
	/// The lookup runs on every access, so each use finds the handler in the scene as it is at that
	/// moment.
	/// </summary>
	static ScreenManager GUIHandler { get { return GameObject.Find("GUIHandler").GetComponent<ScreenManager>(); } }

	[Fact]
	public void ButtonsWorkOnlyOnASettledScreenWhileItsManagerTakesInput()
	{
		Ready();
		// Menu is tapped before the garage screen settles, so the test expects that tap to be
		// ignored.
		Do("tap Garage", "tap Menu");
		Assert.Contains("GUIHandler: GarageScreen", Screens());
		Do("wait 1");
		GUIHandler.DisableInput();
		Do("tap Menu", "wait 1");
		Assert.Contains("GUIHandler: GarageScreen (input off)", Screens());
		GUIHandler.EnableInput();
		Do("tap Menu", "wait 1");
		Assert.Contains("GUIHandler: MainMenuScreen", Screens());
	}

	[Fact]
	public void AReplacedScreenLeavesAfterItsExitAndLoadingTakesInputAgain()
	{
		Ready();
		GUIHandler.DisableInput();
		GUIHandler.LoadScreen("GarageScreen");
		// The test expects loading a screen to turn input back on, even though it was disabled
		// just before.
		Assert.True(GUIHandler.IsInputEnabled);
		Do("wait 0.1");
		Assert.NotNull(GameObject.Find("MainMenuScreen(Clone)"));
		Assert.NotNull(GameObject.Find("GarageScreen(Clone)"));
		Do("wait 1");
		Assert.Null(GameObject.Find("MainMenuScreen(Clone)"));
		Assert.True(MainScreenGUIItemsManager.instance.IsMainPageGuiSetteled);
	}

	[Fact]
	public void ClosingASubScreenManagerRemovesItsCloneAndItsScreenAfterTheExit()
	{
		Ready();
		Do("tap Missions", "wait 1");
		Assert.NotNull(GameObject.Find("MultiplierProgressBar(Clone)"));
		// After 0.1 s the manager clone is already gone, but its screen and progress bar remain
		// until the exit ends.
		Do("tap Missions", "wait 0.1");
		Assert.Null(GameObject.Find("GameOverSubScreenManager(Clone)"));
		Do("wait 1");
		Assert.Null(GameObject.Find("GameOverSubScreen(Clone)"));
		Assert.Null(GameObject.Find("MultiplierProgressBar(Clone)"));
	}

	[Fact]
	public void TheBackKeyReachesTheSettledScreen()
	{
		Ready();
		Drive();
		Do("back", "wait 1");
		Assert.Contains("GUIHandler: PauseScreen", Screens());
		Do("back", "wait 1");
		Assert.Contains("GUIHandler: GamePlayScreen", Screens());
		Assert.True(GamePlayHandler.instance._IsgameStart);
	}

	[Fact]
	public void AMissionSwapAnimatesOutThenInAndHoldsTapsUntilDone()
	{
		Ready(5000);
		Drive();
		Crash();
		// The second skip tap lands during the swap animation and is expected to be held.
		Do("wait 0.5", "tap No", "wait 1", "tap Skip1", "tap Skip2");
		Assert.Equal(4500, Pref("C1") - ScoreHandler._instance.TotleCoins);
		Assert.True(GameObject.Find("GameOverScreen(Clone)").GetComponent<GameOverScreenGUIItemManager>().IsSetteled);
		Do("wait 1");
		Assert.False(GameObject.Find("GameOverScreen(Clone)").GetComponent<GameOverScreenGUIItemManager>().IsSetteled);
		Do("tap Skip2", "wait 1");
		Assert.Equal(4000, Pref("C1") - ScoreHandler._instance.TotleCoins);
	}
}
