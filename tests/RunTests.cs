/*
 * Drives whole runs of the scene through the Play helpers and checks speed, steering, boosts,
 * power-ups, police chases and crashes, plus the screens and saved coins that follow them. Most
 * tests start as a returning player and call Drive to pass the countdown with police off. They
 * then advance time with waits and read PlayerController, ScoreHandler and GamePlayHandler fields
 * or GUI texts. Crash tilts hard for two seconds to leave the road, which brings up the resurrect
 * screen.
 */
using System;
using UnityEngine;
using Xunit;

public class RunTests : Play
{
	[Fact]
	public void PlayRunsTheCountdownWithTheHeadStartOfferThenDrives()
	{
		Ready();
		// One second in, the countdown still shows the head-start offer. Three more seconds end
		// it, and by then the car is past 200 with score still equal to distance.
		Do("tap Play", "wait 1");
		Assert.Contains("GameplaySubscreenManager(Clone): GameplaySubScreen", Screens());
		Do("wait 3");
		Assert.DoesNotContain("GameplaySubscreenManager", Screens());
		Assert.True(Player.transform.position.z > 200);
		Assert.Equal("60", Shown("Speed"));
		Assert.Equal("3", Shown("Boosts"));
		Assert.True(int.Parse(Shown("Distance")) > 200);
		Assert.Equal(Shown("Distance"), Shown("Score"));
	}

	[Fact]
	public void TiltSteersPastTheNextLanesTrafficAndLeavingTheRoadEndsTheRun()
	{
		Ready();
		Drive();
		// A 0.3 s tilt of -0.03 moves the car to x between -0.4 and -0.2. Eight seconds in that
		// lane take it past z 650, and score grows above distance.
		Do("tilt -0.03", "wait 0.3", "tilt 0", "wait 8");
		Assert.InRange(Player.transform.position.x, -0.4f, -0.2f);
		Assert.True(Player.transform.position.z > 650);
		Assert.True(int.Parse(Shown("Score")) > int.Parse(Shown("Distance")));
		// A 0.5 s tilt of 0.2 puts the car at x 2 to 4. Crash then leaves the road, which stops
		// the game and opens the resurrect screen.
		Do("tilt 0.2", "wait 0.5", "tilt 0");
		Assert.InRange(Player.transform.position.x, 2f, 4f);
		Crash();
		Assert.Contains("GUIHandler: ResurrectScreen", Screens());
		Assert.False(GamePlayHandler.instance._IsgameStart);
	}

	[Fact]
	public void SpeedStepsUpEveryTwentySecondsWithThePopup()
	{
		Ready();
		Drive();
		// A start time of 19.5 s makes the 0.6 s wait cross 20 s, raising the speed from 60 to 70
		// with the popup. When the speed is already 110, the same crossing leaves it at 110.
		Player.GameStartTime = 19.5f;
		Do("wait 0.6");
		Assert.Equal(70f, Player._fPlayerForwardSpeed);
		Assert.NotNull(GameObject.Find("SpeedUpPopUp(Clone)"));
		Player._fPlayerForwardSpeed = 110;
		Player.GameStartTime = 19.9f;
		Do("wait 0.2");
		Assert.Equal(110f, Player._fPlayerForwardSpeed);
	}

	[Fact]
	public void HoldingBoostsAndSpendsABoostThenTheSpeedFallsBack()
	{
		Ready();
		Drive();
		// Holding lifts the shown speed above 90 within a second, and another held second spends
		// one stored boost, taking the stock from 3 to 2. Two seconds after release the speed is
		// back to 60.
		Do("wait 2", "hold", "wait 1");
		Assert.True(Player._PlayerDisplaySpeed > 90);
		Do("wait 1");
		Assert.Equal(2, Pref("TotalBoost"));
		Do("release", "wait 2");
		Assert.Equal(60f, Player._PlayerDisplaySpeed);
		// With no stored boost left, a release just as the gauge runs out slows the car as well.
		BoostController boost = Player.BoostControllerVar;
		boost.TotalBoost = 0;
		Do("hold");
		while (boost._fcurrentBoost > boost._fminBoost) Do("wait 0.005");
		Do("release", "wait 2");
		Assert.Equal(60f, Player._PlayerDisplaySpeed);
	}

	[Fact]
	public void ANearMissGivesSkillPointsAndFillsTheMultiplierBar()
	{
		Ready();
		Drive();
		Do("wait 8");
		Assert.True(ScoreHandler._instance.TotleCoins > 0);
		Assert.True(ScoreHandler._instance.MultiplierInnerGameCount > 0);
		Assert.Contains(ScoreHandler._instance.InnerMultiplierBar, r => r.enabled);
	}

	[Theory]
	[InlineData("ShieldPower", PlayerController.PowerUp.Shield, "WreckModePopUp")]
	[InlineData("CoinPullerPower", PlayerController.PowerUp.CoinPuller, "SkillGrabberPopUp")]
	[InlineData("DoubbleScorePower", PlayerController.PowerUp.DoubbleScore, "DoubbleScorePopUp")]
	public void APowerUpDrivenIntoWorksForItsTime(string prefab, PlayerController.PowerUp power, string popup)
	{
		Ready();
		Drive();
		// The pickup prefab is read by reflection from the PowerUpManager field that the case
		// names. It is placed 20 ahead of the car so that the half-second wait drives into it.
		PowerUpManager manager = GameObject.Find("GamePlayManager").GetComponent<PowerUpManager>();
		GameObject pickup = (GameObject)typeof(PowerUpManager).GetField(prefab).GetValue(manager);
		UnityEngine.Object.Instantiate(pickup, Player.transform.position + new Vector3(0, 0, 20), Quaternion.identity);
		Do("wait 0.5");
		Assert.Equal(power, Player.runningPowerup);
		Assert.Contains(popup, Screens());
		Do("wait 1");
		Assert.InRange(Player.runningPowerTimer, 8.5f, 9.5f);
	}

	[Fact]
	public void AShieldThatRunsOutMidBlinkGivesTheCarItsOwnMaterialBack()
	{
		Ready();
		Drive();
		GameObject shield = GameObject.Find("GamePlayManager").GetComponent<PowerUpManager>().ShieldPower;
		Renderer body = Player.CarPlayer[0].transform.GetChild(0).renderer;
		// Each pass drives into a shield and records the body's material every 5 ms until the
		// shield ends. Passes repeat until the last material seen was the shield material, meaning
		// the shield ran out mid-blink, and the body must then carry its own material.
		Material last;
		do
		{
			UnityEngine.Object.Instantiate(shield, Player.transform.position + new Vector3(0, 0, 20), Quaternion.identity);
			Do("wait 0.5");
			do { last = body.sharedMaterial; Do("wait 0.005"); } while (Player.runningPowerup == PlayerController.PowerUp.Shield);
		} while (last != Player._MatShield);
		Assert.Same(Player._Matgoomcar, body.sharedMaterial);
	}

	[Fact]
	public void ACrashOffersAResurrectForDoublingCoinsThenTheShop()
	{
		Ready(1600);
		Drive();
		// From 1600 coins the first resurrect costs 500, leaving 1100, and the second costs 1000,
		// leaving 100. That is too little for the third, so the third Yes opens the shop and
		// records the resurrect screen to go back to.
		Crash();
		Assert.Equal("500", Shown("ResurrectCoinText"));
		Do("wait 0.5", "tap Yes", "wait 1");
		Assert.Equal(1100, Pref("C1"));
		Assert.Contains("GUIHandler: GamePlayScreen", Screens());
		Do("wait 1");
		Crash();
		Assert.Equal("1000", Shown("ResurrectCoinText"));
		Do("wait 0.5", "tap Yes", "wait 1");
		Assert.Contains("GUIHandler: GamePlayScreen", Screens());
		Crash();
		Do("wait 0.5", "tap Yes", "wait 1");
		Assert.Contains("GUIHandler: ShopPageScreen", Screens());
		Assert.Equal("ResurrectScreen", GamePlayHandler.instance._BackscreenCheck);
	}

	[Fact]
	public void GameOverBanksTheRunAndItsButtonsWork()
	{
		Ready(1000);
		Drive();
		// After five seconds of driving and a No at the resurrect offer, the run's coins are added
		// to the 1000 saved. The run's score becomes the high score and one attempt is counted.
		Do("wait 5");
		Crash();
		Do("wait 0.5", "tap No", "wait 1");
		Assert.Contains("GUIHandler: GameOverScreen", Screens());
		int runCoins = ScoreHandler._instance.TotleCoins;
		Assert.Equal(1000 + runCoins, Pref("C1"));
		Assert.Equal(Shown("RunScore"), Pref("HighScore2").ToString());
		Assert.Equal(1, Pref("TotleAttempts"));
		// A typed name is cut to six characters, Racer123 to Racer1, and an empty entry keeps the
		// old name.
		Do("tap TAP TO CHANGE", "type Racer123", "wait 0.1");
		Assert.Equal("Racer1", PlayerPrefs.GetString("DevicePlayerName"));
		Do("tap TAP TO CHANGE", "type ", "wait 0.1");
		Assert.Equal("Racer1", PlayerPrefs.GetString("DevicePlayerName"));
		Do("tap Submit");
		// Submit reports through Debug.Log, which the stub writes to standard error, and Play
		// captures that in Err.
		Assert.Contains("leaderboard: best score", Err.ToString());
		Do("tap Skip1", "wait 1");
		// Skipping the first mission here costs 500 of the banked coins.
		Assert.Equal(500 + runCoins, Pref("C1"));
		Assert.Equal(3, Pref("FirstIndex"));
		Do("tap CoinShopButton", "wait 1", "tap Back", "wait 1");
		Assert.Contains("GUIHandler: GameOverScreen", Screens());
		Do("tap Retry", "wait 1");
		Assert.Contains("GUIHandler: GamePlayScreen", Screens());
		Do("wait 3", "tilt 1", "wait 2", "tilt 0", "wait 0.5", "tap No", "wait 1", "tap Menu", "wait 1");
		Assert.Contains("GUIHandler: MainMenuScreen", Screens());
	}

	[Fact]
	public void EveryThirdMissionCompletionRaisesTheMultiplierAndTheBarShowsIt()
	{
		Ready(5000);
		Drive();
		Crash();
		Do("wait 0.5", "tap No", "wait 1");
		// Skipping all three missions completes three, which raises the mission multiplier to 2,
		// shows x2 and resets the saved bar progress to 0.
		foreach (string skip in new[] { "Skip1", "Skip2", "Skip3" }) Do("tap " + skip, "wait 1");
		Do("wait 1");
		Assert.Equal(2, Pref("MissionMultiPlier"));
		Assert.Equal("x2", Shown("MultiplierValue"));
		Assert.Equal(0f, PlayerPrefs.GetFloat("ProgressbarLenght"));
	}

	[Fact]
	public void PauseResumeAndMenuDuringARun()
	{
		Ready();
		Drive();
		Do("tap Pause", "wait 1");
		Assert.Contains("GUIHandler: PauseScreen", Screens());
		Assert.False(GamePlayHandler.instance._IsgameStart);
		// While paused, the car stays put for a second. A second after Resume it has gone more
		// than 30 further, and Menu, reached after the back key, puts it back at z 0.
		float z = Player.transform.position.z;
		Do("wait 1");
		Assert.Equal(z, Player.transform.position.z);
		Do("tap Resume", "wait 1");
		Assert.True(Player.transform.position.z > z + 30);
		Do("back", "wait 1", "tap Menu", "wait 1");
		Assert.Contains("GUIHandler: MainMenuScreen", Screens());
		Assert.Equal(0f, Player.transform.position.z);
	}

	[Fact]
	public void HeadStartsAreBoughtInTheCountdownAndShortCoinsOpenTheShop()
	{
		Ready(1600);
		// From 1600 coins a mega head start costs 1000 and a head start costs 500, leaving 100.
		// That cannot buy a third head start, so the shop opens with the gameplay screen recorded
		// to go back to.
		Do("tap Play", "wait 1", "tap megaheadstart", "wait 1");
		Assert.Equal(600, Pref("C1"));
		Assert.True(Player.IsMegaHeadStart);
		Assert.True(Player._PlayerDisplaySpeed >= 60);
		Do("tap Pause", "wait 1", "tap Menu", "wait 1", "tap Play", "wait 1", "tap headstartbutton", "wait 1");
		Assert.Equal(100, Pref("C1"));
		Assert.True(Player.IsHeadStart);
		Do("tap Pause", "wait 1", "tap Menu", "wait 1", "tap Play", "wait 1", "tap headstartbutton", "wait 1");
		Assert.Contains("GUIHandler: ShopPageScreen", Screens());
		Assert.Equal("GamePlayScreen", GamePlayHandler.instance._BackscreenCheck);
	}

	[Fact]
	public void FullScreenAdsShowAtGameOverAndPauseNoMoreOftenThanTheInterval()
	{
		Ready();
		Drive();
		Crash();
		// Retry starts a new run, so police is switched off again here. After the game over, the
		// retry and a pause, the log holds an ad tagged 3 and the rating prompt but none tagged 2.
		Do("wait 0.5", "tap No", "wait 1", "tap Retry");
		GamePlayHandler.instance._bIsPoliceActive = false;
		Do("wait 4", "tap Pause", "wait 1");
		Assert.Contains("full-screen ad shown (3)", Err.ToString());
		Assert.DoesNotContain("full-screen ad shown (2)", Err.ToString());
		Assert.Contains("rating prompt shown", Err.ToString());
		Do("tap Resume", "wait 1");
		// A shield with a 1000 s timer stays on through the next 29 s, and the pause after them
		// logs an ad tagged 2.
		Player.runningPowerup = PlayerController.PowerUp.Shield;
		Player.runningPowerTimer = 1000;
		Do("wait 29", "tap Pause", "wait 1");
		Assert.Contains("full-screen ad shown (2)", Err.ToString());
	}

	[Fact]
	public void TheRoadKeepsLoopingInALongRun()
	{
		Ready();
		Drive();
		TrackLevelHandler tracks = GameObject.Find("GamePlayManager").GetComponent<TrackLevelHandler>();
		// Each pattern laid ahead of the road, in order; the first is the second of the two a run starts with.
		var patterns = new System.Collections.Generic.List<string>();
		// Every 5 ms the current second pattern is compared with the last one recorded, and each
		// new one adds its parent's name until three are held.
		for (Transform laid = null; patterns.Count < 3; Do("wait 0.005"))
			if (SurfaceMovement.instance.ObsticleSet2Reference != laid) patterns.Add((laid = SurfaceMovement.instance.ObsticleSet2Reference).parent.name);
		// The shuffled order holds from the first pass on: no pattern comes twice within a pass.
		Assert.NotEqual(patterns[1], patterns[2]);
		Do("wait 20");
		Assert.True(tracks._iSegmentLoops[0] >= 1 && tracks._iSegmentLoops[1] >= 1);
		Assert.True(GameObject.Find("Track1").transform.position.z > 800 || GameObject.Find("Track2").transform.position.z > 800);
	}

	[Fact]
	public void APoliceChaseIsEvadedByBoosting()
	{
		Ready();
		Drive();
		GamePlayHandler.instance._bIsPoliceActive = true;
		Do("wait 8");
		GameObject cop = GameObject.Find("PoliceCar(Clone)");
		cop.transform.position = Player.transform.position - new Vector3(0, 0, 20);
		Do("wait 2", "hold", "wait 6", "release", "wait 0.1");
		Assert.True(cop == null);
		Assert.NotNull(GameObject.Find("EvadeFromPolicePopUp(Clone)"));
	}

	[Fact]
	public void APoliceChaseEndsBustedAfterFifteenSecondsInRange()
	{
		Ready();
		Drive();
		GamePlayHandler.instance._bIsPoliceActive = true;
		Do("wait 8");
		// Twenty behind puts the cop in range, and within a second the evade-pursuit popup shows.
		// Fifteen seconds in range bust the car, and two more bring the resurrect screen.
		GameObject.Find("PoliceCar(Clone)").transform.position = Player.transform.position - new Vector3(0, 0, 20);
		Do("wait 1");
		Assert.NotNull(GameObject.Find("EvadePersuitPopUp(Clone)"));
		Do("wait 15");
		Assert.True(ScoreHandler._instance._boolGetBusted);
		Do("wait 2");
		Assert.Contains("GUIHandler: ResurrectScreen", Screens());
	}

	[Fact]
	public void TheTutorialRunsItsScreensInOrderThenSetsItsKey()
	{
		DateTime now = DateTime.Now;
		// Only today's date is stored, so no bonus screen appears but the tutorial key is unset
		// and the tutorial runs.
		Start(("StoredDateTime", now.Year + "_" + now.Month + "_" + now.Day + "_0_0_0"));
		Do("tap Play", "wait 2");
		Assert.Contains("GameplayTutorialManager(Clone): TutorialStartScreen", Screens());
		// Steering both ways passes the start screen, then a wait, a hold and a release step
		// through the boost screens. The key is set only after the last steer and 12 s more.
		Do("tilt 0.1", "wait 0.5", "tilt -0.1", "wait 0.5", "tilt 0");
		Assert.Contains("TutorialAwesomScreen", Screens());
		Do("wait 2.5");
		Assert.Contains("TutorialTapToBoostScreen", Screens());
		Do("hold", "wait 2");
		Assert.Contains("TutorialGoodRideScreen", Screens());
		Do("wait 1", "release", "wait 1.5");
		Assert.Equal(60f, Player._PlayerDisplaySpeed);
		Assert.Contains("CollectMoneyScreen", Screens());
		Assert.Equal(0, Pref("TutorialChecKey"));
		Do("tilt 0.2", "wait 0.5", "tilt 0", "wait 12");
		Assert.Equal(1, Pref("TutorialChecKey"));
		Assert.Equal(1, TutorialManager.instance.CheckTutorial);
	}
}
