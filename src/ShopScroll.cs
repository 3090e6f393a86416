/*
 * A scrollable shop and garage page that sells four upgrades and boosts, paid from the C1 coin
 * total. Each upgrade button reads its saved level, prices it from a shared table and, if the
 * player can pay, deducts the coins and raises the level. Where one applies, it then recomputes
 * and stores the matching PlayerController timer and asks GarageManager to refresh that item. The
 * boost button charges a flat 500 coins per boost. Any purchase the player cannot afford loads the
 * empty screen, opens the shop page, sets the main menu as the back target and closes the garage
 * sub-screen.
 */
using UnityEngine;

public class ShopScroll : ScrollAndPaging {
	
	/// <summary>
	/// ButtonList on this same object, cached in Start.
	/// </summary>
	public ButtonList ButtonListVar;
    public PlayerController PlayerControllerVar;
	
	/// <summary>
	/// The BoostText label is optional; when that object is absent, the boost count is simply not
	/// shown.
	/// </summary>
	void Start () {
		InitScroll();
		ButtonListVar = gameObject.GetComponent<ButtonList>();	
        PlayerControllerVar = GameObject.Find("Player").GetComponent<PlayerController>();
       
        if (GameObject.Find("BoostText") != null)
        {
            GameObject.Find("BoostText").GetComponent<GUIText>().text = PlayerPrefs.GetInt("TotalBoost").ToString();
        }
	
	}
    /// <summary>
    /// Dispatches on the pressed item's name. Input is ignored until the manager is Settled and has
    /// a screen manager, and names not listed here do nothing.
    /// </summary>
    public override void OnSelectedEvent(GUIItem item)
    {

        if (meState == eGUI_ITEMS_MANAGER_STATE.Settled)
        {

            if (_screenManager != null)
            {

                Debug.Log(" ----- In Derived class event handle : " + item.name);


                // Coin puller upgrade. Its saved CoinPullerUpgradeState level is read into
                // CurUpGradePrice, and each purchase raises it by one.
                if (item.name == "UpGradeCoinPullerButton")
                {
                    SoundManager.instance._BtnClicked();

                    int UpGradePrice = 0;
                    int CurUpGradePrice = PlayerPrefs.GetInt("CoinPullerUpgradeState");

                   
                    // A level above 3 means the upgrade is maxed: the click sound still plays, but
                    // no coins change and no screen opens.
                    if (CurUpGradePrice <= 3)
                    {
                        // Price of the next level: level 0 costs 1500, 1 costs 5000, 2 costs 15000
                        // and 3 costs 30000.
                        switch (CurUpGradePrice)
                        {
                            case 0:
                                UpGradePrice = 1500;
                           break;
                            case 1:
                                UpGradePrice = 5000;
                            break;
                            case 2:
                                UpGradePrice = 15000;
                            break;
                            case 3:
                                UpGradePrice = 30000;
                            break;
                        }


                        // An exact balance is enough: 1500 coins at level 0 buys the upgrade and
                        // leaves 0.
                        if (PlayerPrefs.GetInt("C1") >= UpGradePrice)
                        {
                            int CurCoin = PlayerPrefs.GetInt("C1") - UpGradePrice;

                            PlayerPrefs.SetInt("C1", CurCoin);
                            // Requires a TotleCoins label in the scene, unlike the optional
                            // BoostText.
                            GameObject.Find("TotleCoins").GetComponent<GUIText>().text = PlayerPrefs.GetInt("C1").ToString();
                            CurUpGradePrice++;
                            PlayerPrefs.SetInt("CoinPullerUpgradeState", CurUpGradePrice);
                            // The timer is the default scaled by CeilToInt(newLevel * 0.5 + 1):
                            // level 1 gives ceil(1.5) = 2, level 2 gives 2, level 3 gives
                            // ceil(2.5) = 3 and level 4 gives 3, so the multipliers run 2, 2, 3,
                            // 3.
                            PlayerController.instance.CoinPullerTimer = Mathf.CeilToInt(CurUpGradePrice * 0.5f + 1) * PlayerController.instance.defaultCoinPullerTimer;
                            // Persisted under " CoinPuller" with its leading space, so any reader
                            // must use that exact key.
                            PlayerPrefs.SetInt(" CoinPuller", PlayerController.instance.CoinPullerTimer);
                            // Called last, once the coins, level and timer are all stored.
                            GarageManager.instance.CoinPullerBuyStatus();

                        }
                        else
                        {
                            //Display Out Off Coins Message.
                            GameObject objShopScreenMngr = GameObject.Find("SubScreenGUIHAndler");
                            // Out-of-coins path: SubScreenGUIHAndler must exist because its result
                            // is used without a null check, while GUIHandler is checked first.
                            objShopScreenMngr.GetComponent<ScreenManager>().LoadScreen("EmptyScreen");

                            if (GameObject.Find("GUIHandler") != null)
                                GameObject.Find("GUIHandler").GetComponent<ScreenManager>().LoadScreen("ShopPageScreen");

                            // Here the back target is the main menu, unlike the game-over prompt,
                            // which sets GameOverScreen.
                            GamePlayHandler.instance._BackscreenCheck = "MainMenuScreen";

                            // Closes the garage sub-screen, if one is open, after the shop page
                            // has been requested.
                            DestroyGarageSubScreen();

                        }


                    }

                }
                else if (item.name == "UpGradeDoubbleScoreButton")
                {
                    // Double-score upgrade, with the same price table, level cap and timer formula
                    // as the coin puller, but stored in DoubbleUpgradeState and " DoubbleScore".
                    SoundManager.instance._BtnClicked();

                    int UpGradePrice = 0;
                    int CurUpGradePrice = PlayerPrefs.GetInt("DoubbleUpgradeState");


                    if (CurUpGradePrice <= 3)
                    {
                        switch (CurUpGradePrice)
                        {
                            case 0:
                                UpGradePrice = 1500;
                                break;
                            case 1:
                                UpGradePrice = 5000;
                                break;
                            case 2:
                                UpGradePrice = 15000;
                                break;
                            case 3:
                                UpGradePrice = 30000;
                                break;
                        }


                        if (PlayerPrefs.GetInt("C1") >= UpGradePrice)
                        {
                            int CurCoin = PlayerPrefs.GetInt("C1") - UpGradePrice;

                            PlayerPrefs.SetInt("C1", CurCoin);
                            GameObject.Find("TotleCoins").GetComponent<GUIText>().text = PlayerPrefs.GetInt("C1").ToString();
                            CurUpGradePrice++;
                            PlayerPrefs.SetInt("DoubbleUpgradeState", CurUpGradePrice);

                            // For example, buying from level 2 saves level 3 and sets
                            // DoubbleScoreTimer to 3 times defaultDoubbleScoreTimer.
                            PlayerController.instance.DoubbleScoreTimer = Mathf.CeilToInt(CurUpGradePrice * 0.5f + 1) * PlayerController.instance.defaultDoubbleScoreTimer;
                            PlayerPrefs.SetInt(" DoubbleScore", PlayerController.instance.DoubbleScoreTimer);
                            GarageManager.instance.DoubbleScoreBuyStatus();
                           
                        }
                        else
                        {
                            //Display Out Off Coins Message.
                            GameObject objShopScreenMngr = GameObject.Find("SubScreenGUIHAndler");
                            objShopScreenMngr.GetComponent<ScreenManager>().LoadScreen("EmptyScreen");

                            if (GameObject.Find("GUIHandler") != null)
                                GameObject.Find("GUIHandler").GetComponent<ScreenManager>().LoadScreen("ShopPageScreen");

                            GamePlayHandler.instance._BackscreenCheck = "MainMenuScreen";

                            DestroyGarageSubScreen();

                        }


                    }

                }
                else if (item.name == "UpGradeBreakObjectButton")
                {
                    // Break-object upgrade: its level lives in BreakObjectUpgradeState, while the
                    // value it raises is ShieldTimer, saved under " Shield", and the item
                    // refreshed is the shield power.
                    SoundManager.instance._BtnClicked();

                    int UpGradePrice = 0;
                    int CurUpGradePrice = PlayerPrefs.GetInt("BreakObjectUpgradeState");


                    if (CurUpGradePrice <= 3)
                    {
                        switch (CurUpGradePrice)
                        {
                            case 0:
                                UpGradePrice = 1500;
                                break;
                            case 1:
                                UpGradePrice = 5000;
                                break;
                            case 2:
                                UpGradePrice = 15000;
                                break;
                            case 3:
                                UpGradePrice = 30000;
                                break;
                        }


                        // Same affordability rule; on failure the player goes through the same
                        // out-of-coins path as the other buttons.
                        if (PlayerPrefs.GetInt("C1") >= UpGradePrice)
                        {
                            int CurCoin = PlayerPrefs.GetInt("C1") - UpGradePrice;

                            PlayerPrefs.SetInt("C1", CurCoin);
                            GameObject.Find("TotleCoins").GetComponent<GUIText>().text = PlayerPrefs.GetInt("C1").ToString();
                            CurUpGradePrice++;
                            PlayerPrefs.SetInt("BreakObjectUpgradeState", CurUpGradePrice);
                            PlayerController.instance.ShieldTimer = Mathf.CeilToInt(CurUpGradePrice * 0.5f + 1) * PlayerController.instance.defaultShieldTimer;
                            PlayerPrefs.SetInt(" Shield", PlayerController.instance.ShieldTimer);
                            
                            GarageManager.instance.ShieldPowerBuyStatus();
                        }
                        else
                        {
                            //Display Out Off Coins Message.
                            GameObject objShopScreenMngr = GameObject.Find("SubScreenGUIHAndler");
                            objShopScreenMngr.GetComponent<ScreenManager>().LoadScreen("EmptyScreen");

                            if (GameObject.Find("GUIHandler") != null)
                                GameObject.Find("GUIHandler").GetComponent<ScreenManager>().LoadScreen("ShopPageScreen");

                            GamePlayHandler.instance._BackscreenCheck = "MainMenuScreen";

                            DestroyGarageSubScreen();

                        }


                    }
                    

                }
                else if (item.name == "UpGradeResurrectrButton")
                {
                    // Resurrect upgrade, with the same prices and level cap but no timer; a
                    // purchase raises both ResurrectUpgradeState and CurrentResurrectUpgradeState
                    // by one.
                    SoundManager.instance._BtnClicked();
                    Debug.Log("click button");

                    int UpGradePrice = 0;
                    int CurUpGradePrice = PlayerPrefs.GetInt("ResurrectUpgradeState");


                    if (CurUpGradePrice <= 3)
                    {
                        switch (CurUpGradePrice)
                        {
                            case 0:
                                UpGradePrice = 1500;
                                break;
                            case 1:
                                UpGradePrice = 5000;
                                break;
                            case 2:
                                UpGradePrice = 15000;
                                break;
                            case 3:
                                UpGradePrice = 30000;
                                break;
                        }


                        if (PlayerPrefs.GetInt("C1") >= UpGradePrice)
                        {
                            int CurCoin = PlayerPrefs.GetInt("C1") - UpGradePrice;

                            PlayerPrefs.SetInt("C1", CurCoin);
                            GameObject.Find("TotleCoins").GetComponent<GUIText>().text = PlayerPrefs.GetInt("C1").ToString();
                            CurUpGradePrice++;
                            PlayerPrefs.SetInt("ResurrectUpgradeState", CurUpGradePrice);
                            
                            // CurrentResurrectUpgradeState is raised from its own stored value
                            // rather than set to the new level, so the two keys can hold different
                            // numbers.
                            int CurCurUpGradePrice = PlayerPrefs.GetInt("CurrentResurrectUpgradeState");
                            CurCurUpGradePrice++;
                            PlayerPrefs.SetInt("CurrentResurrectUpgradeState", CurCurUpGradePrice);
                            
                            GarageManager.instance.ResurrectStatus();
                        }
                        else
                        {
                            //Display Out Off Coins Message.
                            GameObject objShopScreenMngr = GameObject.Find("SubScreenGUIHAndler");
                            objShopScreenMngr.GetComponent<ScreenManager>().LoadScreen("EmptyScreen");

                            if (GameObject.Find("GUIHandler") != null)
                                GameObject.Find("GUIHandler").GetComponent<ScreenManager>().LoadScreen("ShopPageScreen");

                            GamePlayHandler.instance._BackscreenCheck = "MainMenuScreen";

                            DestroyGarageSubScreen();

                        }


                    }

                }
                else
                    if (item.name == "BoostButton")
                    {
                        // Boost: a flat 500 coins each, with no level or cap.
                        SoundManager.instance._BtnClicked();
                        Debug.Log("Boostbuttonpressed");
                        // For example, 1200 coins buys a boost and leaves 700, while 499 takes the
                        // out-of-coins path.
                        if (PlayerPrefs.GetInt("C1") >= 500)
                        {
                            int CurCoin = PlayerPrefs.GetInt("C1") - 500;
                            PlayerPrefs.SetInt("C1", CurCoin);
                            Debug.Log("before");
                            GameObject.Find("TotleCoins").GetComponent<GUIText>().text = PlayerPrefs.GetInt("C1").ToString();
                            Debug.Log("after");
                            // TotalBoost counts owned boosts; GUITextManager shows the same key on
                            // the garage sub-screen.
                            int CurTotalBoost = PlayerPrefs.GetInt("TotalBoost");
                            CurTotalBoost++;
                            PlayerPrefs.SetInt("TotalBoost", CurTotalBoost);
                            // BoostText is refreshed only when present, unlike TotleCoins.
                            if (GameObject.Find("BoostText") != null)
                                GameObject.Find("BoostText").GetComponent<GUIText>().text = PlayerPrefs.GetInt("TotalBoost").ToString();
                            Debug.Log("CoinPurchased");

                        }
                        else
                        {
                            //Display Out Off Coins Message.
                            GameObject objShopScreenMngr = GameObject.Find("SubScreenGUIHAndler");
                            objShopScreenMngr.GetComponent<ScreenManager>().LoadScreen("EmptyScreen");

                            if (GameObject.Find("GUIHandler") != null)
                                GameObject.Find("GUIHandler").GetComponent<ScreenManager>().LoadScreen("ShopPageScreen");

                            GamePlayHandler.instance._BackscreenCheck = "MainMenuScreen";

                            DestroyGarageSubScreen();
                        }
                    }
            

            }

        }
    }
   
    /// <summary>
    /// Closes the garage sub-screen through its own ScreenManager; Find returns null when none is
    /// open, and then nothing happens.
    /// </summary>
    void DestroyGarageSubScreen()
    {

        GameObject objDestroy = GameObject.Find("GarageSubScreenManager(Clone)");

        if (objDestroy != null)
        {
            objDestroy.GetComponent<ScreenManager>().closeScreenManager();
        }


    }
	
}
