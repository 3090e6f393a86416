/*
 * Tutorial page manager that only runs the base Init; item selections and entry completion trigger
 * nothing.
 */
using UnityEngine;

public class TutorialPageGUIItemManager : GUIItemsManager {
	
	// Use this for initialization
	void Start () 
	{
		Init();
	}
	
	public override	void OnSelectedEvent(GUIItem item)
	{	
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager!=null)
		{
		}	
	}
	
	public override void OnEntryAnimationCompleted()
	{
	}
} 
