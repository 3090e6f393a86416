/*
 * Offers a paid resurrect after a crash, priced at 500 × 2^ResurrectCount, computed once in Start.
 * Yes deducts the price from the saved "C1" coins and calls ResurrectCondition when the player can
 * afford it. Otherwise it opens the shop and sets _BackscreenCheck. No and the back button end the
 * run and reset both static counters. When the entry animation ends, the _XpCamera prefab is
 * created, and each button path destroys its clone if one is found.
 */
using UnityEngine;

public class ResurrectScreenGUIItemManager : GUIItemsManager
{
	public GameObject _XpCamera;
	public GUIText ResurrectCoinText;
	private int CurrentResurrectCoin;
	void Start()
	{
		Init();
		CurrentResurrectCoin=ScoreHandler.ResurrectCount;
		// ResurrectCount 0 gives 500, 3 gives 4000, and the cap of 7 gives 64000.
		CurrentResurrectCoin=(int)Mathf.Pow(2, CurrentResurrectCoin)*500;
		ResurrectCoinText.text=CurrentResurrectCoin.ToString();
		Debug.Log("ResurrectScreen");
	}
		
	public override void OnBackButton()
	{
		SoundManager.instance._BtnClicked();
		GamePlayHandler.instance.GameOverResetCondition();
		if(GameObject.Find("Xp_Camera(Clone)")!=null)
		{
			Destroy(GameObject.Find("Xp_Camera(Clone)"));
		}
		ScoreHandler.ResurrectCount=0;
		ScoreHandler._upgradeCountValue=0;
	}
	
	public override void OnSelectedEvent(GUIItem item)
	{
		
		if (meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null)
		{
			if(item.name=="Yes")
			{
				SoundManager.instance._BtnClicked();
				
				int t=CurrentResurrectCoin;
				if (PlayerPrefs.GetInt("C1")>=t) {
					int checkUpgradeValue=PlayerPrefs.GetInt("CurrentResurrectUpgradeState");
					// With CurrentResurrectUpgradeState 2, the first two paid resurrects raise
					// _upgradeCountValue from 0 to 1 and then 1 to 2, leaving ResurrectCount
					// unchanged; the third raises ResurrectCount. The price is charged in both
					// cases.
					if (checkUpgradeValue>0 && ScoreHandler._upgradeCountValue<=(checkUpgradeValue-1) ) 
					{
						ScoreHandler._upgradeCountValue++;
						print("ResurrectUpgrade"+checkUpgradeValue+"======"+ScoreHandler._upgradeCountValue);
					}
					else{
						
						ScoreHandler.ResurrectCount++;
						if(ScoreHandler.ResurrectCount>7)
						{
							ScoreHandler.ResurrectCount=7;
						}
					}
					// The price was fixed in Start, so a raised count changes only the price shown
					// the next time this screen starts.
					int coin=PlayerPrefs.GetInt("C1")-t;
					PlayerPrefs.SetInt("C1",coin);
					GamePlayHandler.instance.ResurrectCondition();
					
					PlayerController.instance.isResurrect=true;
					if(GameObject.Find("Xp_Camera(Clone)")!=null)
					{
						Destroy(GameObject.Find("Xp_Camera(Clone)"));
					}
				}
				else
				{
					if(GameObject.Find("Xp_Camera(Clone)")!=null)
					{
						Destroy(GameObject.Find("Xp_Camera(Clone)"));
					}
					_screenManager.LoadScreen("ShopPageScreen");
					GamePlayHandler.instance._BackscreenCheck="ResurrectScreen";
				}
			}
			else if(item.name=="No")
			{
				SoundManager.instance._BtnClicked();
				GamePlayHandler.instance.GameOverResetCondition();
				if(GameObject.Find("Xp_Camera(Clone)")!=null)
				{
					Destroy(GameObject.Find("Xp_Camera(Clone)"));
				}
				ScoreHandler.ResurrectCount=0;
				ScoreHandler._upgradeCountValue=0;
			}
		}	
	}
	public override void OnEntryAnimationCompleted()
	{
		ProgressBarLoad();
	}
	public override void OnExitAnimationCompleted()
	{
		
	}
	void ProgressBarLoad()
	{
		Debug.Log("progressload");
		if(_XpCamera !=null)
		{
		Instantiate(_XpCamera);
		}
	}
	/// <summary>
	/// Values 0 and 1 take the same steps: re-Init, recompute and show the price from the current
	/// count, then raise the count, capped at 7. Any other value does nothing.
	/// </summary>
	private void ResurrectCoinCheck(int CurrectResurrect)
	{
		if (CurrectResurrect==0) {
			
			Debug.Log("ResurrectScreen");
		Init();
		
		 CurrentResurrectCoin=ScoreHandler.ResurrectCount;
		
		CurrentResurrectCoin=(int)Mathf.Pow(2, CurrentResurrectCoin)*500;
		ResurrectCoinText.text=CurrentResurrectCoin.ToString();
			ScoreHandler.ResurrectCount++;
			if(ScoreHandler.ResurrectCount>7)
			{
				ScoreHandler.ResurrectCount=7;
			}
		}
		if (CurrectResurrect==1) {
		
			
			Debug.Log("ResurrectScreen");
		Init();
		
		 CurrentResurrectCoin=ScoreHandler.ResurrectCount;
		
		CurrentResurrectCoin=(int)Mathf.Pow(2, CurrentResurrectCoin)*500;
		ResurrectCoinText.text=CurrentResurrectCoin.ToString();
			ScoreHandler.ResurrectCount++;
			if(ScoreHandler.ResurrectCount>7)
			{
				ScoreHandler.ResurrectCount=7;
			}
		
		}
	}
	
}
