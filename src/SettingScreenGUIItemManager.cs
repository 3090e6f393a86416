/*
 * Settings screen that toggles the tutorial, sound and a microphone opt-out, and opens a privacy
 * page. The tutorial flag lives in PlayerPrefs under TutorialChecKey, where 0 means on; sound goes
 * through SoundManager; the mic state comes from ExternalInterfaceHandler and is mirrored in the
 * opt-out buttons. In one build type the main menu's play button is hidden while this screen is
 * open and shown again on exit.
 */
using UnityEngine;

public class SettingScreenGUIItemManager : GUIItemsManager
{
	public GameObject TutorialOnTexture;
	public GameObject _OptOutOn,_OptOutOff;
	
	// Use this for initialization
	void Start () 
	{
		Init();
		// In this build type the mic buttons are refreshed now and every 0.5 seconds after.
		if(ExternalInterfaceHandler.Instance.BuildType==eEXTERNAL_Build_Type.FreeWithAlphonso){
			if(MainScreenGUIItemsManager.instance!=null)
			MainScreenGUIItemsManager.instance._PlayBtn.SetActive(false);
		InvokeRepeating("SetMicButtonStatus",0.0f,0.5f);
		}
			
		// A missing key reads as 0, so the tutorial shows as on by default.
		if(PlayerPrefs.GetInt("TutorialChecKey")== 0)
				{
				
					if(TutorialOnTexture!=null)
					{
						TutorialOnTexture.SetActive(true);
						
					}
				}
		else if(PlayerPrefs.GetInt("TutorialChecKey")== 1)
				{
					if(TutorialOnTexture!=null)
					{
						TutorialOnTexture.SetActive(false);
					}
				}
		
	}
	
	public override	void OnSelectedEvent(GUIItem item)
	{
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager!=null)
		{
			
			if(item.name == "TutorialButton")
			{
				SoundManager.instance._BtnClicked();	
				// Each press flips the flag; turning the tutorial back on also sets
				// TutorialTotalBoost to 1, and both branches let TutorialManager re-evaluate.
				if(PlayerPrefs.GetInt("TutorialChecKey")== 0)
				{
					Debug.Log("tutorial off");
					TutorialOnTexture.SetActive(false);
					PlayerPrefs.SetInt("TutorialChecKey" ,1);
					TutorialManager.instance.CheckTutorialCondition();				
				}
			else if(PlayerPrefs.GetInt("TutorialChecKey")== 1)
				{
					Debug.Log("tutorial on");
					TutorialOnTexture.SetActive(true);	
					PlayerPrefs.SetInt("TutorialChecKey" ,0);
					PlayerPrefs.SetInt("TutorialTotalBoost",1);
					TutorialManager.instance.CheckTutorialCondition();				
				}
			}
			if(item.name == "soundon")
			{
				SoundManager.instance._BtnClicked();
				SoundManager.instance.setSoundStatus = true;
			}
			
			if(item.name == "soundoff")
			{
				SoundManager.instance._BtnClicked();
				SoundManager.instance.setSoundStatus = false;
			}
			// Requests "1" for on or "0" for off; the reply refreshes the buttons through
			// MicCallback.
			if(item.name=="OptOutOn")
			{
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.MicStatus,"1",MicCallback);
			}
			else if(item.name=="OptOutOff")
			{
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.MicStatus,"0",MicCallback);
			}
			
			if(item.name == "PrivacyPolicy")
			{
				Application.OpenURL("http://studio.example/privacy-policy/");
			}
		}	
	}
	
	void MicCallback(eEXTERNAL_REQ_TYPE requestType, string requestedID, string result)
	{
		SetMicButtonStatus();
	}
	
	void SetMicButtonStatus()
	{
		bool isMicOn = ExternalInterfaceHandler.Instance.IsMicOn;

		Debug.Log(isMicOn);
		// Exactly one of the pair is visible at a time, chosen by the current mic state.
		if(isMicOn)
		{
			_OptOutOff.gameObject.SetActive(true);
			_OptOutOn.gameObject.SetActive(false);
		}
		else
		{
			_OptOutOff.gameObject.SetActive(false);
			_OptOutOn.gameObject.SetActive(true);
		}
	}
	
	public override void OnBackButton()
	{

	}
	
	public override void OnEntryAnimationCompleted()
	{
		GameObject.Find("MainMenuScreen(Clone)").GetComponent<MainScreenGUIItemsManager>().IsMainPageGuiSetteled = true;
	}
	
	public override void OnExitAnimationCompleted()
	{
		if(GameObject.Find("MainMenuScreen(Clone)")!=null)
		{
			MainScreenGUIItemsManager.instance._PlayBtn.SetActive(true);
		}
	}
	
	/// <summary>
	/// Starts the exit animation and destroys this object once it completes.
	/// </summary>
	public override void AutoDestroy()
	{
		State = eGUI_ITEMS_MANAGER_STATE.Exiting;
		onExitCompleteCallBack = DestroyObject;
	}
	
	void DestroyObject()
	{
		Destroy(gameObject);
	}
}
