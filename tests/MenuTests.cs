/*
 * Exercises the menus of a started scene through the Play helpers: each test starts on its own
 * saved prefs, sends taps and waits as text commands, then checks the screen list, saved values
 * and GUI texts. Most coin checks are the seed given to Ready, less what the tapped buttons cost
 * or plus what they pay.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void FirstStartSeedsTheMenuAndASecondStartRemembers()
	{
		Start();
		string shown = Do("show");
		Assert.Contains("GUIHandler: MainMenuScreen", shown);
		Assert.Contains("car Goom", shown);
		Assert.Equal("Player", PlayerPrefs.GetString("DevicePlayerName"));
		Assert.Equal(new[] { 0, 1, 2, 3, 3 }, new[] { Pref("FirstIndex"), Pref("SecondIndex"), Pref("ThirdIndex"), Pref("NextLoadedMission"), Pref("TotalBoost") });
		Assert.Equal("soundon", PlayerPrefs.GetString("sound"));
		// Collecting the bonus that a first start offers gives the 100 coins checked after the
		// restart. The key is set by hand, and Restart starts again on the same prefs file, so
		// both values must have been written by then.
		Do("tap CollectButton", "wait 1");
		PlayerPrefs.SetInt("TutorialChecKey", 1);
		Do("wait 0.1");
		Restart();
		Assert.Equal(100, Pref("C1"));
		Assert.Equal(1, Pref("TutorialChecKey"));
		Assert.Equal(1, TutorialManager.instance.CheckTutorial);
	}

	[Fact]
	public void DailyBonusIsOfferedOnceADayAndPaysByStreakDay()
	{
		Start();
		// With no stored date, the daily bonus is shown over the menu, and the menu keeps its
		// input off until the bonus is collected.
		Assert.Contains("DailyBonusScreenManager(Clone): DailyBonusScreen", Screens());
		Do("tap Play", "wait 1");
		Assert.Contains("GUIHandler: MainMenuScreen (input off)", Screens());
		Do("tap CollectButton", "wait 1");
		Assert.Equal(100, Pref("C1"));
		Assert.DoesNotContain("DailyBonus", Screens());
		Assert.Contains("GUIHandler: MainMenuScreen\n", Screens());
		Restart();
		Assert.DoesNotContain("DailyBonus", Screens());
	}

	[Fact]
	public void FacebookPromptClosesEitherWayAndGivesTheMenuBack()
	{
		Ready();
		foreach (string answer in new[] { "FaceBookConnectButton", "PlayAsGuestButton" })
		{
			Do("tap Facebook", "wait 0.5");
			Assert.Contains("MainMenuScreen (input off)", Screens());
			Do("tap " + answer, "wait 1");
			Assert.DoesNotContain("Facebook", Screens());
			Assert.Contains("GUIHandler: MainMenuScreen\n", Screens());
		}
	}

	[Fact]
	public void SettingsToggleTutorialSoundAndMicAndOpenThePolicy()
	{
		Ready();
		Do("tap Settings", "wait 1");
		Assert.Contains("SubScreenGUIHAndler: SettingScreen", Screens());
		Assert.Null(GameObject.Find("Play"));
		Do("tap TutorialButton", "tap soundoff", "wait 0.1");
		Assert.Equal(0, Pref("TutorialChecKey"));
		Assert.Equal(0f, AudioListener.volume);
		Do("tap OptOutOn", "wait 0.1");
		Assert.True(ExternalInterfaceHandler.Instance.IsMicOn);
		Assert.NotNull(GameObject.Find("OptOutOff"));
		Assert.Null(GameObject.Find("OptOutOn"));
		Do("tap OptOutOff", "wait 0.1");
		Assert.NotNull(GameObject.Find("OptOutOn"));
		// The stub's Application.OpenURL prints the address to standard output, so that is
		// captured for the one tap and the old writer is put back before the check.
		System.IO.TextWriter oldOut = System.Console.Out;
		System.IO.StringWriter stdout = new System.IO.StringWriter();
		System.Console.SetOut(stdout);
		Do("tap PrivacyPolicy");
		System.Console.SetOut(oldOut);
		Assert.Contains("OpenURL http", stdout.ToString());
		Do("tap Settings", "wait 1");
		Assert.Contains("SubScreenGUIHAndler: EmptyScreen", Screens());
		Assert.NotNull(GameObject.Find("Play"));
		// Sound off outlives the restart and sets the listener volume to 0 again.
		Restart();
		Assert.Equal("soundoff", PlayerPrefs.GetString("sound"));
		Assert.Equal(0f, AudioListener.volume);
	}

	[Fact]
	public void CoinShopPacksAreUnpaidAndItsButtonsLeadBackPlayOrToTheMenu()
	{
		Ready(300);
		Do("tap CoinShop", "wait 1", "tap 0.99Price", "wait 0.1");
		Assert.Equal(300, Pref("C1"));
		Assert.Equal(0, Pref("IsAdsRemoved"));
		Do("tap Back", "wait 1");
		Assert.Contains("GUIHandler: MainMenuScreen", Screens());
		Do("tap CoinShop", "wait 1", "tap Play", "wait 1");
		Assert.Contains("GUIHandler: GamePlayScreen", Screens());
		Assert.Contains("GameplaySubscreenManager(Clone): GameplaySubScreen", Screens());
		Do("tap megaheadstart", "wait 1", "tap MenuBack", "wait 1");
		Assert.Contains("GUIHandler: MainMenuScreen", Screens());
		Assert.Equal(0f, Player.transform.position.z);
	}

	[Fact]
	public void APaidPackAddsItsCoinsAndRemovesAds()
	{
		Ready(300);
		Platform.PhonePlatform.AnswerPurchasesForTest(true);
		// With purchases answered, the 2.99 pack adds 17000 coins to the 300 and sets
		// IsAdsRemoved, which empties the remove-ads text.
		Do("tap CoinShop", "wait 1", "tap 2.99Price", "wait 0.1");
		Assert.Equal(17300, Pref("C1"));
		Assert.Equal(1, Pref("IsAdsRemoved"));
		Assert.Equal("", Shown("RemoveAdsText"));
	}

	[Fact]
	public void GarageSellsUpgradesAndBoostsAndSendsShortPlayersToTheShop()
	{
		Ready(2100);
		Do("tap Garage", "wait 1");
		Assert.Contains("GarageSubScreenManager(Clone): GarageListScreen", Screens());
		// From 2100 coins the coin puller upgrade costs 1500, leaving 600, and its text then shows
		// the next price of 5000. A boost then costs 500, leaving 100 and raising the stock from 3
		// to 4.
		Do("tap UpGradeCoinPullerButton", "wait 0.1");
		Assert.Equal(600, Pref("C1"));
		Assert.Equal(1, Pref("CoinPullerUpgradeState"));
		Assert.Equal("5000", Shown("UpgradeCoinPullerText"));
		Do("tap BoostButton", "wait 0.1");
		Assert.Equal(100, Pref("C1"));
		Assert.Equal(4, Pref("TotalBoost"));
		// The resurrect upgrade cannot be paid from 100 coins, so the shop opens instead and the
		// garage subscreen is removed.
		Do("tap UpGradeResurrectrButton", "wait 1");
		Assert.Contains("GUIHandler: ShopPageScreen", Screens());
		Assert.DoesNotContain("GarageSubScreenManager", Screens());
		Do("tap Back", "wait 1");
		Assert.Contains("GUIHandler: MainMenuScreen", Screens());
	}

	[Fact]
	public void MissionsPanelSkipsAMissionForCoins()
	{
		Ready(100);
		// Skips tapped 0.05 s after Missions change no coins, and the balance stays at 100.
		Do("tap Missions", "wait 0.05", "tap Skip2", "tap Skip3", "wait 1");
		Assert.Equal(100, Pref("C1"));
		Assert.Contains("GameOverSubScreenManager(Clone): GameOverSubScreen", Screens());
		// Skip1 then costs the 100, fills the first slot with mission 3 and advances the next
		// mission to 4. With no coins left, Skip2 opens the out-of-coins screen.
		Do("tap Skip1", "wait 1");
		Assert.Equal(0, Pref("C1"));
		Assert.Equal(3, Pref("FirstIndex"));
		Assert.Equal(4, Pref("NextLoadedMission"));
		Do("tap Skip2", "wait 1");
		Assert.Contains("GUIHandler: GameOverOutOffCoinScreen", Screens());
		Assert.DoesNotContain("GameOverSubScreenManager", Screens());
	}

	[Fact]
	public void RestartButtonBuildsTheSceneAnew()
	{
		Ready();
		Drive();
		Do("tap Restart", "wait 1");
		Assert.Contains("GUIHandler: MainMenuScreen", Screens());
		Assert.False(GamePlayHandler.instance._IsgameStart);
	}
}
