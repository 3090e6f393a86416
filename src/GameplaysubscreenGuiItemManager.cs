/*
 * Sells two boosts on the gameplay sub screen: a head start for 500 coins and a mega head start
 * for 1000. If the balance is large enough, it closes the sub screen, sets the boost flag on
 * PlayerController, records the player's current position and deducts the price. Otherwise it
 * pauses the run and opens the shop on top of the sub screen.
 */
using UnityEngine;

public class GameplaysubscreenGuiItemManager: GUIItemsManager 
{
	
	
	
	// Use this for initialization
	void Start () 
	{
		Init();
	}
	
	public override void OnSelectedEvent(GUIItem item)
	{
		// Taps are ignored until the manager is Settled and has a screen manager.
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager !=null)
		{
			if(item.name == "headstartbutton")
			{
				int coinsCostHead = 500;
             	// The test is strictly greater, so a balance of exactly 500 goes to the shop
             	// instead of buying.
             	if(PlayerPrefs.GetInt("C1") > coinsCostHead)
				{
					GameObject GameplaysubscreenPrfb = GameObject.Find("GameplaySubscreenManager(Clone)");

					if (GameplaysubscreenPrfb != null) 
					{
						GameplaysubscreenPrfb.GetComponent<ScreenManager> ().closeScreenManager ();
					}

					PlayerController.instance.IsHeadStart = true;
			
					PlayerController.instance.headStartPlayerPos = PlayerController.instance.transform.position;
			
					print("a1" + PlayerController.instance.headStartPlayerPos);
						
					int Currentcoin = PlayerPrefs.GetInt("C1");
							
					Currentcoin	-= coinsCostHead;
							
					PlayerPrefs.SetInt("C1" , Currentcoin);
			
				}
				else
				{
					// Not enough coins: the car sound stops, the run and bike movement pause, the
					// shop opens and _BackscreenCheck records GamePlayScreen. The sub screen stays
					// open but its input is disabled.
					SoundManager.instance.CarRunSoundStop();

					GamePlayHandler.instance._IsPause = true;
					GamePlayHandler.instance.BikeMovePause = true;
						
					GameObject.Find("GUIHandler").GetComponent<ScreenManager>().LoadScreen("ShopPageScreen");
					GamePlayHandler.instance._BackscreenCheck = "GamePlayScreen";
						
					GameObject.Find("GameplaySubscreenManager(Clone)").GetComponent<ScreenManager>().DisableInput();
				}
		     }
			 else if(item.name == "megaheadstart")
			 {
				int coinsCostMegaHead = 1000;
				// Same strict test, so exactly 1000 coins is not enough.
				if(PlayerPrefs.GetInt("C1") > coinsCostMegaHead)
				{
					GameObject GameplaysubscreenPrfb = GameObject.Find("GameplaySubscreenManager(Clone)");
					
					if(GameplaysubscreenPrfb!= null)
					{
						
						GameplaysubscreenPrfb.GetComponent<ScreenManager> ().closeScreenManager();
					}
					
					PlayerController.instance.IsMegaHeadStart = true;
			
					PlayerController.instance.headMegaStartPlayerPos = PlayerController.instance.transform.position;
			
					// Only the mega boost also sets CountValue, to 12.0f.
					GamePlayHandler.instance.CountValue = 12.0f;
						
					int Currentcoin = PlayerPrefs.GetInt("C1");
							
					Currentcoin	-= coinsCostMegaHead;
							
					PlayerPrefs.SetInt("C1" , Currentcoin);
				}
				else
				{
					SoundManager.instance.CarRunSoundStop();
					GamePlayHandler.instance._IsPause = true;
					GamePlayHandler.instance.BikeMovePause = true;
						
					GameObject.Find("GUIHandler").GetComponent<ScreenManager>().LoadScreen("ShopPageScreen");
					GamePlayHandler.instance._BackscreenCheck = "GamePlayScreen";
						
					GameObject.Find("GameplaySubscreenManager(Clone)").GetComponent<ScreenManager>().DisableInput();
				}
			 }
			
		}
	}
}
