/*
 * Out-of-coins prompt: Yes opens the shop and No returns to the main menu, both through the
 * ScreenManager on the GUIHandler object when that object exists.
 */
using UnityEngine;

public class ShopPageOutOffCoinsGUIItemManager : GUIItemsManager 
{
	public GameObject GarageSubscreenmanager;
	// Use this for initialization
	void Start () 
	{
		Init();
		GamePlayHandler.instance._BgGuitexture.enabled = true;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	public override	void OnSelectedEvent(GUIItem item)
	{	
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager!=null)
		{
			if(item.name == "Yes")
			{
				SoundManager.instance._BtnClicked();
				if(GameObject.Find("GUIHandler")!=null)
				{
					GameObject.Find("GUIHandler").GetComponent<ScreenManager>().LoadScreen("ShopPageScreen");
				}
				// Records where the shop's Back button should return, even when no GUIHandler was
				// found.
				GamePlayHandler.instance._BackscreenCheck = "MainMenuScreen";
			}
			 
			if(item.name == "No")
			{
				SoundManager.instance._BtnClicked();
				if(GameObject.Find("GUIHandler")!=null)
				{
					GameObject.Find("GUIHandler").GetComponent<ScreenManager>().LoadScreen("MainMenuScreen");
				}
			}
		}	
	}

}
