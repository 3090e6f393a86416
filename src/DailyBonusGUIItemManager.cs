/*
 * Drives the daily-bonus dialog. On start it hides banner ads. Once the screen has settled, the
 * collect button pays the reward for the saved day count and stamps the collection time through
 * DailyBonusHandler. It then refreshes the coin text and closes the dialog.
 */
using UnityEngine;

public class DailyBonusGUIItemManager : GUIItemsManager 
{
	
    public DailyBonusGUIItemManager()
	{}
	
	void Awake()
	{
	
	}
	void Start () 
	{
		Init();
        ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads,string.Empty, null);
    }

    
    /// <summary>
    /// raised when any gui buttons are pressed
    /// </summary>
    public override void  OnSelectedEvent(GUIItem item)
	
    {
		
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled)
		
		{
			if(_screenManager != null)
		
			{
			
				if(item.name=="CollectButton")
				{
					SoundManager.instance._BtnClicked();
					int TotleCoins=0;
					int PlayDayCount=PlayerPrefs.GetInt("DailyBonusDayCount");
					// Day counts 0 to 4 pay 100, 250, 500, 750 and 1000 coins, and any other value
					// pays 0; for example, count 2 with 1200 in C1 leaves 1700.
					switch(PlayDayCount)
				{
				    case 0:
					TotleCoins=100;
					break;
				    case 1:
					TotleCoins=250;
					break;
				    case 2:
					TotleCoins=500;
					break;
				    case 3:
					TotleCoins=750;
					break;
				    case 4:
					TotleCoins=1000;
					break;
				}
								
				int AddCoins=PlayerPrefs.GetInt("C1");
				AddCoins=AddCoins+TotleCoins;
				PlayerPrefs.SetInt("C1",AddCoins);
				
				DailyBonusHandler.instance.DailyBonusDayButtonClickEvent();
				GUITextManager.instance.GUITextDisplay();
									
				_screenManager.closeScreenManager();
				GameObject.Find("GUIHandler").GetComponent<ScreenManager>().EnableInput();
				
				}
					
			}
		}	
	  
    }

	
	
}
