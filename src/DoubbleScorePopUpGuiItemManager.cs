/*
 * A pop-up GUI item manager that initialises itself on Start. When auto-destroyed, it enters the
 * exiting state and removes its own game object once the exit completes.
 */
using UnityEngine;

public class DoubbleScorePopUpGuiItemManager : GUIItemsManager {

	// Use this for initialization
	void Start () {
	    Init();
	}


	public override void OnSelectedEvent (GUIItem item)	
	{
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null)
		{
		}
	}

	  public override void AutoDestroy () {
        State = eGUI_ITEMS_MANAGER_STATE.Exiting;
		onExitCompleteCallBack = new actionComplete(DestroyObject);
    }
    void DestroyObject () {
        Destroy(this.gameObject);
    }


}
