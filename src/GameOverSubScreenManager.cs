/*
 * Runs the game-over sub screen, where three skip buttons each let the player pay coins to swap
 * one of three shown missions for the next one in the mission list. Each slot's current mission
 * index is kept in PlayerPrefs under FirstIndex, SecondIndex and ThirdIndex. NextLoadedMission
 * holds the next index to hand out, so all three slots draw from one shared counter. A paid skip
 * plays an exit animation on that slot's items and disables input, and the matching
 * ItemExitCallEntryback method later plays the entry animation and enables input again, so the two
 * steps must stay paired. Without enough coins the sub screen is closed and the out-of-coins
 * screen is loaded instead.
 */
using UnityEngine;

public class GameOverSubScreenManager : GUIItemsManager 
{
	/// <summary>
	/// Prefab for the multiplier progress bar; when it is left unassigned, Start does not create a
	/// bar.
	/// </summary>
	public GameObject  MissionMultiplierProgressBar;
	/// <summary>
	/// Copy of the prefab made by ProgressBarLoad.
	/// </summary>
	public GameObject LoadedBar;
	
	/// <summary>
	/// Items of the first mission slot, animated out and back in when Skip1 is bought. The array
	/// defaults to empty, so an unassigned slot animates nothing.
	/// </summary>
	public GUIItem[] _Items1 = new GUIItem[0];
	
	/// <summary>
	/// Items of the second mission slot, driven by Skip2.
	/// </summary>
	public GUIItem[] _Items2 = new GUIItem[0];
	
	/// <summary>
	/// Items of the third mission slot, driven by Skip3.
	/// </summary>
	public GUIItem[] _Items3 = new GUIItem[0];
	
	void Start () 
	{
		Init();
		
		// The bar is only built when a prefab is assigned, because Instantiate needs a source
		// object.
		if(MissionMultiplierProgressBar!=null)
		{
		     ProgressBarLoad();
		}
	}
	


/// <summary>
/// Handles a tap only while the manager is Settled and has a screen manager, so taps in any other
/// state are dropped. Items are matched by GameObject name, and names other than Skip1, Skip2 and
/// Skip3 do nothing.
/// </summary>
public override void OnSelectedEvent(GUIItem item)
	{
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager !=null)
		{
			if(item.name == "Skip1")
			{
				
				// PlayerPrefs.GetInt returns 0 for a key that was never saved, so a fresh profile
				// starts handing out mission 0.
				int LoadedMissionincrement = PlayerPrefs.GetInt("NextLoadedMission");
				
				// In the normal case more missions remain after the next one, so the counter moves
				// on after the swap. Example with 25 missions, NextLoadedMission 5, FirstIndex 2
				// and 250 coins: mission 2 costs 100, coins drop to 150, FirstIndex becomes 5 and
				// NextLoadedMission becomes 6.
				if(LoadedMissionincrement < MissionSetHandler.instance.SetMission.Length-1)

				{
					
					int CurrentLoadMission = PlayerPrefs.GetInt("FirstIndex");
					
					print ("CurrentLoadMission" + CurrentLoadMission);
					
					// The price comes from the mission being replaced, not from the incoming one.
					int RequiredCoin = RequiredCoinCheck(CurrentLoadMission);
				
				// Coins are checked before any key changes, so a refused skip leaves all saved
				// values as they were.
				if(PlayerPrefs.GetInt("C1") >= RequiredCoin)
				{
				for(int i=0; i < _Items1.Length;i++)
				{
					// Starts this slot's exit animation and registers the callback that brings the
					// items back in. Input stays disabled until that callback runs.
					_Items1[i].gameObject.GetComponent<MenuItemExitAnim>().beginEntryAnimation();
					_Items1[i].gameObject.GetComponent<MenuItemExitAnim>().onCallBack = ItemExitCallEntryback;
				}
				
				GameObject.Find("GUIHandler").GetComponent<ScreenManager>().DisableInput();
				
				int Currentcoin = PlayerPrefs.GetInt("C1") - RequiredCoin;
				
				PlayerPrefs.SetInt("C1" , Currentcoin);
					
				Debug.Log (LoadedMissionincrement);
					
				// The slot takes the index held in NextLoadedMission, and only then is the counter
				// advanced by one.
				PlayerPrefs.SetInt("FirstIndex" , LoadedMissionincrement);
					
				LoadedMissionincrement++;
					
				PlayerPrefs.SetInt("NextLoadedMission", LoadedMissionincrement);
					
				// These refresh calls run only after every key for this skip has been written.
				MissionSetHandler.instance.MissionSetDisplay();
					
			    GamePlayHandler.instance.ProgreesbarLenghIncrement();
					
				MissionMultiplierHandler.instance.ProgressBarScaleShowManager();
					
				GUITextManager.instance.GUITextDisplay();
					
				
				}
				
				else
				{
					// Closes the open sub screen, found by its clone name if it exists, and then
					// loads the out-of-coins screen through the GUIHandler screen manager.
					GameObject GameOverSubScreenManagerPrfb = GameObject.Find("GameOverSubScreenManager(Clone)");
					
					if(GameOverSubScreenManagerPrfb!= null)
					{
						
						GameOverSubScreenManagerPrfb.GetComponent<ScreenManager> ().closeScreenManager();
					}
					 
					GameObject.Find("GUIHandler").GetComponent<ScreenManager>().LoadScreen("GameOverOutOffCoinScreen");
					
					Debug.Log ("OutOfCoins");
			    }
				}
				
				
				else if(LoadedMissionincrement == MissionSetHandler.instance.SetMission.Length-1)
				{
					// Final-mission case: NextLoadedMission already points at the last index, so
					// the slot can take it but the counter is not advanced. The check below
					// compares only this slot's own index, so a slot already showing the last
					// mission cannot buy it again. When NextLoadedMission is above the last index,
					// neither branch runs.
					int CurrentLoadMission = PlayerPrefs.GetInt("FirstIndex");
					
					print ("CurrentLoadMission" + CurrentLoadMission);
					if(CurrentLoadMission!= LoadedMissionincrement)
                            {
					int RequiredCoin = RequiredCoinCheck(CurrentLoadMission);
					
					if(PlayerPrefs.GetInt("C1") >= RequiredCoin)
					{
						
				        for(int i=0; i < _Items1.Length;i++)
					            {
						_Items1[i].gameObject.GetComponent<MenuItemExitAnim>().beginEntryAnimation();
						_Items1[i].gameObject.GetComponent<MenuItemExitAnim>().onCallBack = ItemExitCallEntryback;
					            }
						GameObject.Find("GUIHandler").GetComponent<ScreenManager>().DisableInput();
						
						int Currentcoin = PlayerPrefs.GetInt("C1") - RequiredCoin;
					
				        PlayerPrefs.SetInt("C1" , Currentcoin);
					
				
				        Debug.Log (LoadedMissionincrement);
					
				        PlayerPrefs.SetInt("FirstIndex" , LoadedMissionincrement);
				
				        MissionSetHandler.instance.MissionSetDisplay();
					
			            GamePlayHandler.instance.ProgreesbarLenghIncrement();
					
				        MissionMultiplierHandler.instance.ProgressBarScaleShowManager();
					
				        GUITextManager.instance.GUITextDisplay();
						
						// Of the three final-mission paths, only Skip1's also plays the entry
						// animation on MissionBg1.
						GameObject.Find("MissionBg1").GetComponent<MenuItemExitAnim>().beginEntryAnimation();
					}
					
					else
				    {
					
					     GameObject GameOverSubScreenManagerPrfb = GameObject.Find("GameOverSubScreenManager(Clone)");
					
					         if(GameOverSubScreenManagerPrfb!= null)
					         {
						
						      GameOverSubScreenManagerPrfb.GetComponent<ScreenManager> ().closeScreenManager();
					        }
					 
					        GameObject.Find("GUIHandler").GetComponent<ScreenManager>().LoadScreen("GameOverOutOffCoinScreen");
					
					        Debug.Log ("OutOfCoins");
			        }
				}		
			
			
				}
				
				}
			
			
			
			// Repeats the Skip1 flow with SecondIndex, _Items2 and ItemExitCallEntryback1. It uses
			// a separate if, but an item has only one name, so at most one skip branch runs per
			// tap.
			if(item.name == "Skip2")
			{
				
				int LoadedSkip2Mission = PlayerPrefs.GetInt("NextLoadedMission");
				
				if(LoadedSkip2Mission < MissionSetHandler.instance.SetMission.Length-1)
				{
					int SecondIndex = PlayerPrefs.GetInt("SecondIndex");
					
					print ("CurrentLoadMission" + SecondIndex);
					
					int RequiredCoin = RequiredCoinCheck(SecondIndex);
					
					if(PlayerPrefs.GetInt("C1") >= RequiredCoin)
					{
				for(int i=0 ; i < _Items2.Length ; i++)
				{
					_Items2[i].gameObject.GetComponent<MenuItemExitAnim>().beginEntryAnimation();
					_Items2[i].gameObject.GetComponent<MenuItemExitAnim>().onCallBack = ItemExitCallEntryback1;
				}
				GameObject.Find("GUIHandler").GetComponent<ScreenManager>().DisableInput();
				
				int Currentcoin = PlayerPrefs.GetInt("C1") - RequiredCoin;
				
				PlayerPrefs.SetInt("C1" , Currentcoin);
						
				Debug.Log ("Skip2 Button pressed");
				
				// Unlike Skip1, this path logs a fixed text rather than the index before saving
				// SecondIndex.
				PlayerPrefs.SetInt("SecondIndex" , LoadedSkip2Mission);
					
				LoadedSkip2Mission++;
					
				PlayerPrefs.SetInt("NextLoadedMission", LoadedSkip2Mission);
					
				MissionSetHandler.instance.MissionSetDisplay();
					
				GamePlayHandler.instance.ProgreesbarLenghIncrement();
					
				MissionMultiplierHandler.instance.ProgressBarScaleShowManager();
					
				GUITextManager.instance.GUITextDisplay();
					}
					else
					{
						GameObject GameOverSubScreenManagerPrfb = GameObject.Find("GameOverSubScreenManager(Clone)");
					
					if(GameOverSubScreenManagerPrfb!= null)
					{
						
						GameOverSubScreenManagerPrfb.GetComponent<ScreenManager> ().closeScreenManager();
					}
					 
					GameObject.Find("GUIHandler").GetComponent<ScreenManager>().LoadScreen("GameOverOutOffCoinScreen");
					
					Debug.Log ("OutOfCoins");
			    }
				}
				
				
				else if(LoadedSkip2Mission == MissionSetHandler.instance.SetMission.Length-1)
				{
					int SecondIndex = PlayerPrefs.GetInt("SecondIndex");
					
					print ("CurrentLoadMission" + SecondIndex);
					if(SecondIndex!= LoadedSkip2Mission)
                            {
					int RequiredCoin = RequiredCoinCheck(SecondIndex);
					
					if(PlayerPrefs.GetInt("C1") >= RequiredCoin)
					{
						
				        for(int i=0; i < _Items2.Length;i++)
					            {
						_Items2[i].gameObject.GetComponent<MenuItemExitAnim>().beginEntryAnimation();
						_Items2[i].gameObject.GetComponent<MenuItemExitAnim>().onCallBack = ItemExitCallEntryback1;
					            }
						GameObject.Find("GUIHandler").GetComponent<ScreenManager>().DisableInput();
						
						int Currentcoin = PlayerPrefs.GetInt("C1") - RequiredCoin;
					
				        PlayerPrefs.SetInt("C1" , Currentcoin);
					
				
				        Debug.Log (LoadedSkip2Mission);
					
				        PlayerPrefs.SetInt("SecondIndex" , LoadedSkip2Mission);
				
				        MissionSetHandler.instance.MissionSetDisplay();
					
			            GamePlayHandler.instance.ProgreesbarLenghIncrement();
					
				        MissionMultiplierHandler.instance.ProgressBarScaleShowManager();
					
				        GUITextManager.instance.GUITextDisplay();
						
						
					}
					
					else
				    {
					
					     GameObject GameOverSubScreenManagerPrfb = GameObject.Find("GameOverSubScreenManager(Clone)");
					
					         if(GameOverSubScreenManagerPrfb!= null)
					         {
						
						      GameOverSubScreenManagerPrfb.GetComponent<ScreenManager> ().closeScreenManager();
					        }
					 
					        GameObject.Find("GUIHandler").GetComponent<ScreenManager>().LoadScreen("GameOverOutOffCoinScreen");
					
					        Debug.Log ("OutOfCoins");
			        }
				}
				
				}
				
				}
			
			
			
			// Repeats the same flow for the third slot, with ThirdIndex, _Items3 and
			// ItemExitCallEntryback2.
			if(item.name == "Skip3")
			{
				
				int LoadedMissionincrement = PlayerPrefs.GetInt("NextLoadedMission");
				
				if(LoadedMissionincrement < MissionSetHandler.instance.SetMission.Length-1)
				{
					int ThirdIndex  = PlayerPrefs.GetInt("ThirdIndex");
					
					print ("CurrentLoadMission" + ThirdIndex);
					
					int RequiredCoin = RequiredCoinCheck(ThirdIndex);
					
					if(PlayerPrefs.GetInt("C1") >= RequiredCoin)
					{
				for(int i=0 ; i < _Items3.Length ; i++)
				{
					_Items3[i].gameObject.GetComponent<MenuItemExitAnim>().beginEntryAnimation();
					_Items3[i].gameObject.GetComponent<MenuItemExitAnim>().onCallBack = ItemExitCallEntryback2;
				}
				GameObject.Find("GUIHandler").GetComponent<ScreenManager>().DisableInput();
				
				
				int Currentcoin = PlayerPrefs.GetInt("C1") - RequiredCoin;
				
				PlayerPrefs.SetInt("C1" , Currentcoin);
				
				Debug.Log ("Skip3 Button pressed");
				
			     PlayerPrefs.SetInt("ThirdIndex" , LoadedMissionincrement);
					
				LoadedMissionincrement++;
					
				PlayerPrefs.SetInt("NextLoadedMission", LoadedMissionincrement);
					
				MissionSetHandler.instance.MissionSetDisplay();
					
				GamePlayHandler.instance.ProgreesbarLenghIncrement();
					
				MissionMultiplierHandler.instance.ProgressBarScaleShowManager();
					
				GUITextManager.instance.GUITextDisplay();
					}
					else
					{
						GameObject GameOverSubScreenManagerPrfb = GameObject.Find("GameOverSubScreenManager(Clone)");
					
					if(GameOverSubScreenManagerPrfb!= null)
					{
						
						GameOverSubScreenManagerPrfb.GetComponent<ScreenManager> ().closeScreenManager();
					}
					 
					GameObject.Find("GUIHandler").GetComponent<ScreenManager>().LoadScreen("GameOverOutOffCoinScreen");
					
					Debug.Log ("OutOfCoins");
			    }
				}
				
				
				else if(LoadedMissionincrement == MissionSetHandler.instance.SetMission.Length-1)
				{
					int ThirdIndex = PlayerPrefs.GetInt("ThirdIndex");
                           // Here the index is logged only after the guard passes, unlike in the
                           // other two slots.
                           if(ThirdIndex!= LoadedMissionincrement)
                            {
                            print ("CurrentLoadMission" + ThirdIndex);
					
					int RequiredCoin = RequiredCoinCheck(ThirdIndex);
					
					if(PlayerPrefs.GetInt("C1") >= RequiredCoin)
					{
						
				        for(int i=0; i < _Items3.Length;i++)
					            {
						_Items3[i].gameObject.GetComponent<MenuItemExitAnim>().beginEntryAnimation();
						_Items3[i].gameObject.GetComponent<MenuItemExitAnim>().onCallBack = ItemExitCallEntryback2;
					            }
						GameObject.Find("GUIHandler").GetComponent<ScreenManager>().DisableInput();
						
						int Currentcoin = PlayerPrefs.GetInt("C1") - RequiredCoin;
					
				        PlayerPrefs.SetInt("C1" , Currentcoin);
					
				
				        Debug.Log (LoadedMissionincrement);
					
				        PlayerPrefs.SetInt("ThirdIndex" , LoadedMissionincrement);
				
				MissionSetHandler.instance.MissionSetDisplay();
					
			    GamePlayHandler.instance.ProgreesbarLenghIncrement();
					
				MissionMultiplierHandler.instance.ProgressBarScaleShowManager();
					
				GUITextManager.instance.GUITextDisplay();
						
						
					}
					
					else
				    {
					
					     GameObject GameOverSubScreenManagerPrfb = GameObject.Find("GameOverSubScreenManager(Clone)");
					
					         if(GameOverSubScreenManagerPrfb!= null)
					         {
						
						      GameOverSubScreenManagerPrfb.GetComponent<ScreenManager> ().closeScreenManager();
					        }
					 
					        GameObject.Find("GUIHandler").GetComponent<ScreenManager>().LoadScreen("GameOverOutOffCoinScreen");
					
					        Debug.Log ("OutOfCoins");
			        }
				}
				
				}
				}
		}
	}
	
	/// <summary>
	/// Exit-animation callback for the first slot. It plays each item's MenuItemEntryAnim and
	/// enables input again, undoing the DisableInput done when Skip1 was bought. The pObject
	/// argument is not read.
	/// </summary>
	void ItemExitCallEntryback(GameObject pObject)
		{
			for(int i=0 ; i < _Items1.Length ; i++)
			{
				_Items1[i].gameObject.GetComponent<MenuItemEntryAnim>().beginEntryAnimation();
			}
			GameObject.Find("GUIHandler").GetComponent<ScreenManager>().EnableInput();
		}
	
	
	/// <summary>
	/// Same as ItemExitCallEntryback, but for the second slot's items.
	/// </summary>
	void ItemExitCallEntryback1(GameObject pObject)
		{
			for(int i=0 ; i < _Items2.Length ; i++)
			{
				_Items2[i].gameObject.GetComponent<MenuItemEntryAnim>().beginEntryAnimation();
			}
			GameObject.Find("GUIHandler").GetComponent<ScreenManager>().EnableInput();
		
		    Debug.Log ("callback");
		}
	
	/// <summary>
	/// Same as ItemExitCallEntryback, but for the third slot's items.
	/// </summary>
	void ItemExitCallEntryback2(GameObject pObject)
		{
			for(int i=0 ; i < _Items3.Length ; i++)
			{
				_Items3[i].gameObject.GetComponent<MenuItemEntryAnim>().beginEntryAnimation();
			}
			GameObject.Find("GUIHandler").GetComponent<ScreenManager>().EnableInput();
		
		   Debug.Log ("callback");
		}
	
	
	/// <summary>
	/// When this screen's entry animation ends, marks the main menu's GUI as settled. The main menu
	/// object is looked up by its clone name.
	/// </summary>
	public override void OnEntryAnimationCompleted()
	{
	GameObject.Find("MainMenuScreen(Clone)").GetComponent<MainScreenGUIItemsManager>().IsMainPageGuiSetteled = true;
	}
	
	
	/// <summary>
	/// Removes the progress bar when the screen leaves. Unity names an instantiated copy after its
	/// source plus (Clone), so this name matches the bar from ProgressBarLoad when the prefab is
	/// called MultiplierProgressBar.
	/// </summary>
	public override void OnExitAnimationCompleted()
	{
		
		if(GameObject.Find("MultiplierProgressBar(Clone)")!= null)
		{
		    Destroy(GameObject.Find("MultiplierProgressBar(Clone)"));
		}
	
	}
	
	//Progress bar pefab load on game over screen
	
	void ProgressBarLoad()
	{
			    
	 // Creates the bar at the prefab's own position and rotation and keeps the copy in LoadedBar.
	 LoadedBar = (GameObject)Instantiate(MissionMultiplierProgressBar,MissionMultiplierProgressBar.transform.position, MissionMultiplierProgressBar.transform.rotation);
	 Debug.Log("loadingprogressbar1");
	    
	}
	
	
	void DestroyProgressBar()
	{
		
	}
	
	// based on increeement of mission coin increment will change
	
	int RequiredCoinCheck(int CurrentLoadedMission)
	{
	      // Maps a mission index to its skip price: 0 to 10 cost 100, 11 to 19 cost 300 and 20 to
	      // 24 cost 500. Any other index, negative or 25 and up, falls to default and costs 0, so
	      // such a skip passes the coin check whenever the balance is 0 or more. Example: index 12
	      // returns 300.
	      switch(CurrentLoadedMission)
	      {
	      case 0:
	      case 1:
	      case 2:
	      case 3:
	      case 4:
	      case 5:
	      case 6:
	      case 7:
	      case 8:
	      case 9:
	      case 10:
			return 100;

	      case 11:
	      case 12:
	      case 13:
	      case 14:
	      case 15:
	      case 16:
	      case 17:
	      case 18:
	      case 19:
			return 300;

	      case 20:
	      case 21:
	      case 22:
	      case 23:
	      case 24:
			return 500;

             default:

			 return 0;
	      }	
   }
	
	
}
