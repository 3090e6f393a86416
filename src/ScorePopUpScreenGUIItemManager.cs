/*
 * When its entry animation ends, parses the first child's GUIText as an integer, adds that many
 * coins through ScoreHandler, and closes its screen manager.
 */
using UnityEngine;

public class ScorePopUpScreenGUIItemManager : GUIItemsManager {
	
    private int i;
	void Start () {
		Init();
	}
	
	
	public override void OnSelectedEvent(GUIItem item)
	{
	}
	
	public override void OnEntryAnimationCompleted()
	{
		i=System.Convert.ToInt32(transform.GetChild(0).GetComponent<GUIText>().text);
		ScoreHandler._instance.CoinsScore(i);
	    _screenManager.closeScreenManager();
	}
}
