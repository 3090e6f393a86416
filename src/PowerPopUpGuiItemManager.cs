/*
 * Runs the inherited GUIItemsManager Init at start; Update is empty.
 */
using UnityEngine;

public class PowerPopUpGuiItemManager : GUIItemsManager {
	
	
	
	void Start () {
		Init();
	}
	
	void Update () {
		
	}
}
