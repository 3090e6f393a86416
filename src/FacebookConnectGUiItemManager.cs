/*
 * Handles the connect prompt's two buttons once the screen has settled. FaceBookConnectButton and
 * PlayAsGuestButton both just close this screen and re-enable input on the GUIHandler screen
 * manager; no other action is taken here.
 */
using UnityEngine;

public class FacebookConnectGUiItemManager : GUIItemsManager 
{
	
    public FacebookConnectGUiItemManager()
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
			
                if(item.name=="FaceBookConnectButton")
				{
					_screenManager.closeScreenManager();
				    GameObject.Find("GUIHandler").GetComponent<ScreenManager>().EnableInput();
				}
				
	            else
				if(item.name=="PlayAsGuestButton")
				{
					_screenManager.closeScreenManager();
				    GameObject.Find("GUIHandler").GetComponent<ScreenManager>().EnableInput();
				   
				}
			}
		}	
	  
    }

	
	
	
}
