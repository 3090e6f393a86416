/*
 * Shop screen that starts gameplay, returns to the screen it came from, and sends consumable
 * purchase requests. The previous screen name is shared through GamePlayHandler._BackscreenCheck:
 * Back and the device back button load it and then clear it, and when it names the gameplay screen
 * they re-enable input on the gameplay subscreen and flag a resume.
 */
using UnityEngine;

public class ShopScreenGUIItemManager : GUIItemsManager 
{
	// Use this for initialization
	void Start () 
	{
				GamePlayHandler.instance._BgGuitexture.enabled = true;
				Init();
				if(PlayerPrefs.GetInt("IsAdsRemoved")==1)
				{
				}
	}	
	
	public override	void OnSelectedEvent(GUIItem item)
	{	
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager!=null)
		{
			if(item.name == "Play")
			{
				SoundManager.instance._BtnClicked();
				_screenManager.LoadScreen("GamePlayScreen");
				// A CheckTutorial of 1 starts the countdown from 0 and builds the gameplay
				// subscreens; any other value runs the tutorial instead.
				if(TutorialManager.instance.CheckTutorial==1)
				{
					GamePlayHandler.instance._bCountDown = true;
					GamePlayHandler.instance.CountValue = 0;
					GamePlayHandler.instance.GameplaySubScreenGenerator();
				}
				else
				{
					TutorialManager.instance.InIt();
					TutorialManager.instance.TutorialHandler();
				}
			}
			
			if(item.name == "Back")
			{
				SoundManager.instance._BtnClicked();
				if(GamePlayHandler.instance._BackscreenCheck == "GamePlayScreen")
				{
				if(GameObject.Find("GameplaySubscreenManager(Clone)")!=null)
				 GameObject.Find("GameplaySubscreenManager(Clone)").GetComponent<ScreenManager>().EnableInput();
					GamePlayHandler.instance._IsResume = true;
				}
				_screenManager.LoadScreen(GamePlayHandler.instance._BackscreenCheck);
				// Cleared after loading so the value does not redirect a later visit.
				GamePlayHandler.instance._BackscreenCheck = string.Empty;
			}
			
			if(item.name == "MenuBack")
			{
				SoundManager.instance._BtnClicked();
				// With the tutorial on (flag 0), its manager is closed before the game restarts
				// and the main menu loads.
				if(PlayerPrefs.GetInt("TutorialChecKey")== 0)
				{	
					if(GameObject.Find("GameplayTutorialManager(Clone)")!=null)
					{
						GameObject.Find("GameplayTutorialManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
					}
				}
				GamePlayHandler.instance.GameRestart();
				_screenManager.LoadScreen("MainMenuScreen");
			}
			
			if(item.name == "ResurrectBack")
			{
				// Unlike the other buttons, this one plays no click sound.
				_screenManager.LoadScreen("ResurrectScreen");
			}
			
			// Each price button sends its product index, 1 to 5 in price order, and
			// GamePlayHandler.Receiver handles the result.
			if(item.name == "0.99Price")
			{
				SoundManager.instance._BtnClicked();
				Debug.Log("added 5000");
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable,"1",GamePlayHandler.instance.Receiver);
			}
			
			if(item.name == "2.99Price")
			{
				SoundManager.instance._BtnClicked();
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable,"2",GamePlayHandler.instance.Receiver);
			}
			
			if(item.name == "4.99Price")
			{
				SoundManager.instance._BtnClicked();
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable,"3",GamePlayHandler.instance.Receiver);
			}
			
			if(item.name == "9.99Price")
			{
				SoundManager.instance._BtnClicked();
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable,"4",GamePlayHandler.instance.Receiver);
			}
			
			if(item.name == "19.99Price")
			{
				SoundManager.instance._BtnClicked();
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.InAppConsumable,"5",GamePlayHandler.instance.Receiver);
				Debug.Log("inside2 19.00");
			}
		}	
	}
	
	/// <summary>
	/// Repeats the Back button's steps for the device back key.
	/// </summary>
	public override void OnBackButton()
	{
		SoundManager.instance._BtnClicked();
		
		if(GamePlayHandler.instance._BackscreenCheck == "GamePlayScreen")
		{
		if(GameObject.Find("GameplaySubscreenManager(Clone)")!=null)
		 GameObject.Find("GameplaySubscreenManager(Clone)").GetComponent<ScreenManager>().EnableInput();
			GamePlayHandler.instance._IsResume = true;
		}
		
		_screenManager.LoadScreen(GamePlayHandler.instance._BackscreenCheck);
		GamePlayHandler.instance._BackscreenCheck = string.Empty;
	}

}
