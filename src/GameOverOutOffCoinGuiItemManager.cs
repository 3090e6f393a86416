/*
 * Handles the out-of-coins prompt after a game. Yes closes any open game-over sub-screen, records
 * GameOverScreen as the back target and opens the shop page. No loads the game-over screen through
 * GUIHandler when that object exists.
 */
using UnityEngine;

public class GameOverOutOffCoinGuiItemManager : GUIItemsManager 
{
	
    public GameOverOutOffCoinGuiItemManager()
	{}
	
	
	
	void Start () 
	{
		Init();
		
		
	 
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
			
                if(item.name=="Yes")
				{
					// Find returns null when no game-over sub-screen is open, hence the check
					// before closing it.
					GameObject objGameOVerSubMngr= GameObject.Find("GameOverSubScreenManager(Clone)");
				
					if(objGameOVerSubMngr != null)
						objGameOVerSubMngr.GetComponent<ScreenManager>().closeScreenManager();
					
					GamePlayHandler.instance._BackscreenCheck="GameOverScreen";
					_screenManager.LoadScreen("ShopPageScreen");
				}
				
	            else
				if(item.name=="No")
				{
				   if(GameObject.Find("GUIHandler") != null)
				    GameObject.Find("GUIHandler").GetComponent<ScreenManager>().LoadScreen("GameOverScreen");	
				}
			}
		}	
	  
    }

}
