/*
 * Handles a yes/no prompt: Yes opens the resurrect shop screen and No ends the run through
 * GamePlayHandler. Clicks act only once the manager is Settled and has a screen manager.
 */
using UnityEngine;

public class OutOfCoinGUIItemManager : GUIItemsManager
{
	void Start()
	{
		Init();
		GamePlayHandler.instance._BgGuitexture.enabled=true;
	}
	
	
	public override void OnSelectedEvent(GUIItem item)
	{
		if (meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null)
		{
			if(item.name=="Yes")
			{
				SoundManager.instance._BtnClicked();
				_screenManager.LoadScreen("ShopPageResurrectScreen");
				
			}
			else if(item.name=="No")
			{
				SoundManager.instance._BtnClicked();
				GamePlayHandler.instance.GameOverResetCondition();
	           
	            
			}
			
		}
	}
	public override void AutoDestroy()
	{
		State = eGUI_ITEMS_MANAGER_STATE.Exiting;  
		// Sets the callback so the object is destroyed after the exit state completes, instead of
		// at once.
		onExitCompleteCallBack = new actionComplete(DestroyObject);
	}
	private void DestroyObject()
	{
			GameObject.Destroy(this.gameObject);
	}
}
