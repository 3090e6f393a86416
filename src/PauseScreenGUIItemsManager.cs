/*
 * Runs the pause screen. Awake requests a full-screen ad through ExternalInterfaceHandler, and
 * Start turns on the gameplay background before Init. Play, Resume and the back button all load
 * GamePlayScreen; Resume and back also set _IsResume. Menu restarts the game and loads the main
 * menu.
 */
using UnityEngine;

public class PauseScreenGUIItemsManager : GUIItemsManager
{
	void Awake()
	{
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads,"2",null);
	}
	void Start()
	{
		GamePlayHandler.instance._BgGuitexture.enabled=true;
		Init();
		
	}
	public override void OnBackButton()
	{
		SoundManager.instance._BtnClicked();
			_screenManager.LoadScreen("GamePlayScreen");
			GamePlayHandler.instance._IsResume=true;
	}
	public override void OnSelectedEvent(GUIItem item)
	{
		 if (meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null)
		{
			if(item.name == "Play")
			{
				SoundManager.instance._BtnClicked();
				_screenManager.LoadScreen("GamePlayScreen");
				// When TutorialChecKey is 1, play restarts with a countdown from 0 and the
				// gameplay sub-screen is generated again. Any other value reinitialises the
				// tutorial manager and runs its handler instead.
				if(PlayerPrefs.GetInt("TutorialChecKey")==1)
				{
					GamePlayHandler.instance._bCountDown = true;	
					GamePlayHandler.instance.CountValue=0;
					GamePlayHandler.instance.GameplaySubScreenGenerator();
				}
				else
				{
				TutorialManager.instance.InIt();
				TutorialManager.instance.TutorialHandler();
				}
			}
			else if(item.name == "Menu")
			{
				SoundManager.instance._BtnClicked();
				// Closes a spawned tutorial screen manager, if one exists, before the game is
				// restarted and the menu is loaded.
				if(PlayerPrefs.GetInt("TutorialChecKey")==0 && GameObject.Find("GameplayTutorialManager(Clone)")!=null)
				{
					GameObject.Find("GameplayTutorialManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
				}
				GamePlayHandler.instance.GameRestart();
				_screenManager.LoadScreen("MainMenuScreen");
				
			}
			else if(item.name == "Resume")
			{
				SoundManager.instance._BtnClicked();
				_screenManager.LoadScreen("GamePlayScreen");
				GamePlayHandler.instance._IsResume=true;
			}
		}
	}
	/// <summary>
	/// Left empty, so nothing extra happens when the exit animation finishes.
	/// </summary>
	public override void OnExitAnimationCompleted()
	{
		
	}
}
