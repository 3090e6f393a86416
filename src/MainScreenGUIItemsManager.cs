/*
 * Handles taps on the main menu by item name, but only while the menu is Settled and
 * IsMainPageGuiSetteled is true. Settings toggles between SettingScreen and EmptyScreen on the
 * SubScreenGUIHAndler object, Missions creates or closes a copy of the missions prefab that is
 * found again by its clone name, and the prompts switch the menu's input off. Leaving for play,
 * the garage or the shop first closes the missions panel and the settings.
 */
using UnityEngine;

/// <summary>
/// The main menu ("MainMenuScreen" on GUIHandler). The screens it opens over itself set
/// IsMainPageGuiSetteled once they have settled; its buttons wait for that.
/// </summary>
public class MainScreenGUIItemsManager : GUIItemsManager
{
	public static MainScreenGUIItemsManager instance;
	public GameObject _PlayBtn;
	public bool IsMainPageGuiSetteled = true;
	// Prefabs of the ScreenManagers opened over the menu.
	public GameObject MissionScreenManager;
	public GameObject DailyBonusScreenManager;
	public GameObject FacebookConnectScreenManager;

	/// <summary>
	/// Flips on each Settings tap: the first tap loads SettingScreen, the second EmptyScreen.
	/// </summary>
	bool mbSettingOpen;

	void Start()
	{
		instance = this;
		Init();
		GamePlayHandler.instance.BG.SetActive(true);
	}

	public override void OnSelectedEvent(GUIItem item)
	{
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null && IsMainPageGuiSetteled)
		{
			if(item.name == "Play")
			{
				SoundManager.instance._BtnClicked();
				CloseSubScreens();
				GamePlayHandler.instance.BG.SetActive(false);
				_screenManager.LoadScreen("GamePlayScreen");
				// A CheckTutorial of 1 goes straight to the head-start subscreen; any other value
				// runs the tutorial.
				if(TutorialManager.instance.CheckTutorial == 1)
				{
					GamePlayHandler.instance.ISgameStartSubScreenGenerator();
				}
				else
				{
					TutorialManager.instance.InIt();
					TutorialManager.instance.TutorialHandler();
				}
			}
			else if(item.name == "Garage")
			{
				SoundManager.instance._BtnClicked();
				CloseSubScreens();
				IsMainPageGuiSetteled = false;
				_screenManager.LoadScreen("GarageScreen");
			}
			else if(item.name == "Settings")
			{
				SoundManager.instance._BtnClicked();
				IsMainPageGuiSetteled = false;
				mbSettingOpen = !mbSettingOpen;
				GameObject.Find("SubScreenGUIHAndler").GetComponent<ScreenManager>().LoadScreen(mbSettingOpen ? "SettingScreen" : "EmptyScreen");
			}
			else if(item.name == "Missions")
			{
				SoundManager.instance._BtnClicked();
				// A second Missions tap closes the open panel instead of creating another.
				if(!CloseMissionPanel())
				{
					IsMainPageGuiSetteled = false;
					Instantiate(MissionScreenManager);
				}
			}
			else if(item.name == "CoinShop")
			{
				SoundManager.instance._BtnClicked();
				CloseSubScreens();
				GamePlayHandler.instance._BackscreenCheck = "MainMenuScreen";
				_screenManager.LoadScreen("ShopPageScreen");
			}
			else if(item.name == "Facebook")
			{
				SoundManager.instance._BtnClicked();
				OpenOverMenu(FacebookConnectScreenManager);
			}
		}
	}

	public override void OnEntryAnimationCompleted()
	{
		// The daily bonus prompt opens on entry only when DailyBonusCheckStatus returns true.
		if(DailyBonusHandler.instance.DailyBonusCheckStatus())
		{
			OpenOverMenu(DailyBonusScreenManager);
		}
	}

	// The prompt's buttons close it and turn GUIHandler's input on again.
	void OpenOverMenu(GameObject screenManagerPrefab)
	{
		Instantiate(screenManagerPrefab);
		_screenManager.DisableInput();
	}

	// True when the missions panel was open.
	bool CloseMissionPanel()
	{
		// Unity names a copy made by Instantiate after its prefab, with "(Clone)" appended.
		GameObject missionPanel = GameObject.Find("GameOverSubScreenManager(Clone)");
		if(missionPanel == null)
		{
			return false;
		}
		missionPanel.GetComponent<ScreenManager>().closeScreenManager();
		return true;
	}

	void CloseSubScreens()
	{
		CloseMissionPanel();
		// Settings are closed only if this menu opened them.
		if(mbSettingOpen)
		{
			mbSettingOpen = false;
			GameObject.Find("SubScreenGUIHAndler").GetComponent<ScreenManager>().LoadScreen("EmptyScreen");
		}
	}
}
