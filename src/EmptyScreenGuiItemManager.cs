/*
 * Shows a blank overlay screen whose buttons take no action. When its entry animation finishes, it
 * marks the main menu page as settled. AutoDestroy switches it to exiting and sets a callback that
 * destroys its object as the exit completes.
 */
using UnityEngine;

public class EmptyScreenGuiItemManager : GUIItemsManager 
{
	
    public EmptyScreenGuiItemManager()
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
	            
			}
		}	
	  
    }

	public override void AutoDestroy()
	{ 	
		State = eGUI_ITEMS_MANAGER_STATE.Exiting;
		onExitCompleteCallBack = new actionComplete(DestroyObject);
	}
	
	
	void DestroyObject()
	{
		Destroy(gameObject);
	}
	
	public override void OnEntryAnimationCompleted()
	{
	  GameObject.Find("MainMenuScreen(Clone)").GetComponent<MainScreenGUIItemsManager>().IsMainPageGuiSetteled=true;
	}
	
	
}
