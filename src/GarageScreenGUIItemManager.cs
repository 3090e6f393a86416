/*
 * Drives the garage screen's buttons. On Start it initialises the manager and spawns the garage
 * sub-screen prefab. Once the manager is settled, a selected Play or Menu item closes that
 * sub-screen and loads the next screen. Play hides the shared background and either starts the
 * gameplay countdown or runs the tutorial, while Menu restores the background. Finishing the entry
 * animation marks the main menu page as settled.
 */
using UnityEngine;

public class GarageScreenGUIItemManager : GUIItemsManager {

	public GameObject GarageSubScreenManager;
	// Use this for initialization
	void Awake()
	{
		
	}
	void Start () {
	    Init();
		// The spawned copy is named with Unity's "(Clone)" suffix, which the selection handler
		// relies on to find it again.
		Instantiate (GarageSubScreenManager);
	}
	
	public override void OnSelectedEvent (GUIItem item)	
	{
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null)
		{
			if (item.name == "Play")
			{

				GamePlayHandler.instance.BG.SetActive(false);
			print ("Clicking On Menu page");
				// The sub-screen is looked up by its clone name and closed only if that instance
				// still exists.
				GameObject _garageScreen=GameObject.Find ("GarageSubScreenManager(Clone)");
				if(_garageScreen!=null)
					_garageScreen.GetComponent<ScreenManager>().closeScreenManager();
                _screenManager.LoadScreen("GamePlayScreen");
                // A CheckTutorial value of 1 skips the tutorial: the countdown is enabled from
                // zero and gameplay sub-screens are generated. Otherwise the tutorial is
                // initialised and started.
                if ((TutorialManager.instance.CheckTutorial) == 1)
                {
                    GamePlayHandler.instance._bCountDown = true;
                    GamePlayHandler.instance.CountValue = 0;
                    print("inside 1");

                    GamePlayHandler.instance.GameplaySubScreenGenerator();
                }
                else
                {
                    TutorialManager.instance.InIt();
                    print("inside 1");
                    TutorialManager.instance.TutorialHandler();
                }				
           	}
			else if (item.name == "Menu")
			{
				if(!GamePlayHandler.instance.BG.activeSelf)
				{
					GamePlayHandler.instance.BG.SetActive(true);
				}
				print ("Clicking On Menu page");
				if(GameObject.Find ("GarageSubScreenManager(Clone)")!=null)
					GameObject.Find ("GarageSubScreenManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
				_screenManager.LoadScreen("MainMenuScreen");
				
			}
		}
	}
	public override void OnEntryAnimationCompleted()
	{
		// Tells the main menu manager that its page GUI is settled once this screen has finished
		// entering.
		GameObject.Find ("MainMenuScreen(Clone)").GetComponent<MainScreenGUIItemsManager>().IsMainPageGuiSetteled = true;
	}
	
	public override void OnExitAnimationCompleted()
	{
	}
	public GameObject returnGaregeScreen()
	{
		return gameObject;
	}
	
	  public override void AutoDestroy () {
        State = eGUI_ITEMS_MANAGER_STATE.Exiting;
		// Destruction is deferred to the exit-complete callback, so the exit transition can finish
		// first.
		onExitCompleteCallBack = new actionComplete(DestroyObject);
    }
    void DestroyObject () {
        
        Destroy(this.gameObject);
    }
}
