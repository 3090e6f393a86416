/*
 * Brief pop-up that stays only for its entry animation plus 0.1 seconds, after which a coroutine
 * closes its screen manager; item selections are ignored.
 */
using UnityEngine;
using System.Collections;
public class SkillGrabberPopGuiItemManager : GUIItemsManager
{
	
	void Start()
	{
		Init();
		
	}
	public override void OnSelectedEvent(GUIItem item)
	{
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager!=null)
		{
			
		}
	}	
	public override void OnEntryAnimationCompleted()
	{
		StartCoroutine(wait());
	}
	
	IEnumerator wait()
	{
		yield return new WaitForSeconds(0.1f);
		_screenManager.closeScreenManager();
	}

}
