/*
 * Runs the game-over screen: it saves the round's score under the stored player name before
 * leaving or restarting, lets the player rename through the touch keyboard, and sells mission
 * skips for coins. Presses arrive through OnSelectedEvent, while Update polls the open keyboard
 * and the Escape key. Mission slots and coins live in the PlayerPrefs keys NextLoadedMission,
 * FirstIndex, SecondIndex, ThirdIndex and C1. A skip chains an exit animation, a callback that
 * starts the entry animation and refreshes the missions, and a second callback that clears
 * IsSetteled, which blocks other presses meanwhile.
 */
using UnityEngine;

public class GameOverScreenGUIItemManager : GUIItemsManager {

    /// <summary>
    /// Initial text handed to the keyboard when it opens. It is reset to empty whenever the
    /// keyboard closes or is cancelled, so each rename starts from a blank field.
    /// </summary>
    public string EnterInput = string.Empty;
    /// <summary>
    /// Last accepted keyboard text, at most six characters once the keyboard closes; when it is
    /// empty, the previous name is written back instead.
    /// </summary>
    public string DisplayName = string.Empty;
    /// <summary>
    /// Assigned only by the TAP TO CHANGE press; Update reads it only while _DisplayNameBool is
    /// true, so it is never used before that press.
    /// </summary>
    public TouchScreenKeyboard keyboard;
    /// <summary>
    /// True from the TAP TO CHANGE press until the keyboard closes or is cancelled; while true,
    /// Update mirrors the keyboard into the name label and PlayerPrefs every frame.
    /// </summary>
    public bool _DisplayNameBool;

    //for 1st mission skip
    public GUIItem[] _Items1 = new GUIItem[0];
    //for 2nd mission skip
    public GUIItem[] _Items2 = new GUIItem[0];
    //for 3rd mission skip
    public GUIItem[] _Items3 = new GUIItem[0];

    public GameObject GarageSubscreenmanager;

    /// <summary>
    /// Name read from PlayerPrefs when the keyboard opens, restored if the typed text ends up empty
    /// or the keyboard is cancelled.
    /// </summary>
    string _currentname;

	public GameObject HighSCore;

    /// <summary>
    /// Found by name in Awake, and only its OneTimeHighScoreDisplayEffect is read here; score
    /// saving goes through ScoreHandler._instance instead.
    /// </summary>
    public ScoreHandler ScoreHandlerVar;

    public GUIText _Playername;

    /// <summary>
    /// Template copied by ProgressBarLoad; when it is null, no bar is created.
    /// </summary>
    public GameObject MissionMultiplierProgressBar;

    /// <summary>
    /// Latest copy made by ProgressBarLoad. Removal elsewhere looks up objects named
    /// "MultiplierProgressBar(Clone)" with GameObject.Find rather than using this field.
    /// </summary>
    public GameObject LoadedBar;

    /// <summary>
    /// Set when a skip is paid and its animations start, and cleared only in the
    /// ItemEntryCallEntryback callbacks. While it is true, OnSelectedEvent ignores every button.
    /// </summary>
    public bool IsSetteled;

    void Awake()
    {
        // The ad request goes out before the ScoreHandler lookup, which expects an object named
        // ScorehandlerManager carrying a ScoreHandler component.
        ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads, "3");
        ScoreHandlerVar = GameObject.Find("ScorehandlerManager").GetComponent<ScoreHandler>();
        // The high-score object is shown only while OneTimeHighScoreDisplayEffect is false and is
        // hidden otherwise.
        if (!ScoreHandlerVar.OneTimeHighScoreDisplayEffect)
        {
            HighSCore.SetActive(true);
        }
        else
        {
            HighSCore.SetActive(false);
        }
    }
	// Use this for initialization
	void Start () {

        // Init is inherited from GUIItemsManager and runs before the background texture is
        // enabled. The rename flag is cleared so a fresh screen does not poll a keyboard.
        Init();

        GamePlayHandler.instance._BgGuitexture.enabled = true;
        _DisplayNameBool = false;
        ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.RateApplication);
      
	}

	// Update is called once per frame
	void Update () {
       
        // During a rename the keyboard is polled every frame rather than through an event.
        if(_DisplayNameBool)
        {
           
           // Once the keyboard has closed, text longer than six characters is cut, for example
           // "Runner123" becomes "Runner". The name is then accepted, the flag cleared, and screen
           // input re-enabled after being disabled when the keyboard opened.
           if(!keyboard.active)
           {
               if (keyboard.text.Length > 6)
                {
                    keyboard.text = keyboard.text.Substring(0,6);
                }
                   DisplayName = keyboard.text;
                   _Playername.text = DisplayName;
                   EnterInput = string.Empty;
                   _DisplayNameBool = false;
               _screenManager.EnableInput();
           }
           else
           {

                // While typing, the label follows the text up to six characters. At seven or more,
                // DisplayName keeps its last short value, so the label stays fixed until the text
                // shrinks.
                if (keyboard.text.Length < 7)
               {
                   DisplayName = string.Empty + keyboard.text;
                   _Playername.text = DisplayName;
               }
           }
            // This still runs on the frame the keyboard closes, since it sits inside the same
            // block after the close handling, so the final name is saved. An empty DisplayName
            // writes _currentname back.
            if (DisplayName.Length == 0)
            {
                PlayerPrefs.SetString("DevicePlayerName", _currentname);
                _Playername.text = _currentname;
            }
            else
            {
                PlayerPrefs.SetString("DevicePlayerName", DisplayName);
                _Playername.text = DisplayName;

            }

            // Cancellation is checked last and overrides what the lines above stored, restoring
            // the name from before the keyboard opened.
            if(keyboard.wasCanceled)
            {
                PlayerPrefs.SetString("DevicePlayerName", _currentname);
                _Playername.text = _currentname;
                EnterInput = string.Empty;
                _DisplayNameBool = false;
                _screenManager.EnableInput();
            }
        }

        // Escape repeats the Menu button's path but checks only the base manager's Settled state,
        // not IsSetteled.
        if (Input.GetKeyDown(KeyCode.Escape) && meState == eGUI_ITEMS_MANAGER_STATE.Settled)
        {
            SoundManager.instance._BtnClicked();
            // GameObject.Find runs twice here; the object destroyed is the first one found with
            // that name.
            if (GameObject.Find("MultiplierProgressBar(Clone)") != null)
                Destroy(GameObject.Find("MultiplierProgressBar(Clone)"));
            string str = PlayerPrefs.GetString("DevicePlayerName");
            // The score is rounded up before saving, for example 1234.2 becomes 1235.
            ScoreHandler._instance.UpdateScoreForPlayer(str, Mathf.CeilToInt(ScoreHandler._instance._playerScore));
            GamePlayHandler.instance.GameRestart();
            _screenManager.LoadScreen("MainMenuScreen");

        }
       
	}
	/// <summary>
	/// Routes a pressed GUIItem by its name. A press is ignored unless the base manager is Settled,
	/// a screen manager exists and no skip animation is running.
	/// </summary>
	public override void OnSelectedEvent( GUIItem item ){


        if (meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null  && !IsSetteled)
        {

            if (item.name == "Menu")
            {
                SoundManager.instance._BtnClicked();

                if (GameObject.Find("MultiplierProgressBar(Clone)") != null)
                    Destroy(GameObject.Find("MultiplierProgressBar(Clone)"));

                // The name saved with the score is whatever the rename flow last stored under
                // DevicePlayerName.
                string str=PlayerPrefs.GetString("DevicePlayerName");
                ScoreHandler._instance.UpdateScoreForPlayer(str, Mathf.CeilToInt(ScoreHandler._instance._playerScore));
                GamePlayHandler.instance.GameRestart();
                _screenManager.LoadScreen("MainMenuScreen");
            }
            else if (item.name == "Retry")
            {
                SoundManager.instance._BtnClicked();
                if (GameObject.Find("MultiplierProgressBar(Clone)") != null)
                    Destroy(GameObject.Find("MultiplierProgressBar(Clone)"));
                string str1 = PlayerPrefs.GetString("DevicePlayerName");
                ScoreHandler._instance.UpdateScoreForPlayer(str1, Mathf.CeilToInt(ScoreHandler._instance._playerScore));
                // Retry only records the score and raises GamePlayHandler's _ISRestart flag; no
                // screen is loaded here.
                GamePlayHandler.instance._ISRestart =true;

            }
            else if (item.name == "TAP TO CHANGE")
            {
                SoundManager.instance._BtnClicked();
                print("clicking the button");
                // Screen input stays disabled until Update sees the keyboard close or cancel.
                // _currentname is captured right after opening so it can be restored.
                keyboard = TouchScreenKeyboard.Open(EnterInput, TouchScreenKeyboardType.Default, false, false, false, false, "Default Keyboard");
                _currentname = PlayerPrefs.GetString("DevicePlayerName");
                _DisplayNameBool = true;
                _screenManager.DisableInput();
            }
            else if (item.name == "CoinShopButton")
            {
                SoundManager.instance._BtnClicked();
                if (GameObject.Find("MultiplierProgressBar(Clone)") != null)
                    Destroy(GameObject.Find("MultiplierProgressBar(Clone)"));
                _screenManager.LoadScreen("ShopPageScreen");
                // Marks this screen as the one the shop page was opened from.
                GamePlayHandler.instance._BackscreenCheck = "GameOverScreen";
	}
            else if(item.name=="Submit")
            {
                SoundManager.instance._BtnClicked();
                Debug.Log("Gamecenter Pop Up Came");
                // The score request sends a single space as its argument.
                ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Score, " ");
            }
            else if(item.name=="Skip1")
            {
                SoundManager.instance._BtnClicked();
                Debug.Log("Inside Skip 1");
                int NextLoadindex;
                // NextLoadedMission is the next unused index into
                // MissionSetHandler.instance.SetMission, and FirstIndex is the mission currently
                // held by the first slot.
                NextLoadindex = PlayerPrefs.GetInt("NextLoadedMission");

                // Example with 10 missions, last index 9: NextLoadedMission 5 and FirstIndex 2
                // cost RequiredCoinCheck(2) = 500. With 800 coins, C1 becomes 300, FirstIndex 5
                // and NextLoadedMission 6. When NextLoadedMission is past the last index, neither
                // branch runs and the press only plays the click.
                if (NextLoadindex < MissionSetHandler.instance.SetMission.Length - 1)
                {
                    int CurrentLoadMissionIndex;
                    CurrentLoadMissionIndex = PlayerPrefs.GetInt("FirstIndex");
                    print("CurrentLoadMission" + CurrentLoadMissionIndex);
                    // The price depends on the mission being skipped, not on the one replacing it.
                    int RequiredCoin = RequiredCoinCheck(CurrentLoadMissionIndex);
                    if (PlayerPrefs.GetInt("C1") >= RequiredCoin)
                    {

                        // Starts exit animations on the first slot's items; their callback
                        // continues the chain in ItemExitCallEntryback.
                        for (int i = 0; i < _Items1.Length; i++)
                        {
                            _Items1[i].gameObject.GetComponent<MenuItemExitAnim>().beginEntryAnimation();
                            _Items1[i].gameObject.GetComponent<MenuItemExitAnim>().onCallBack = ItemExitCallEntryback;
                        }

                            // Set within the same call that starts the animations, so no other
                            // press is handled before the chain finishes.
                            IsSetteled = true;
                            int CoinEffect = PlayerPrefs.GetInt("C1") - RequiredCoin;
                            PlayerPrefs.SetInt("C1", CoinEffect);
                            PlayerPrefs.SetInt("FirstIndex", NextLoadindex);
                            NextLoadindex += 1;
                            Debug.Log(NextLoadindex);
                            PlayerPrefs.SetInt("NextLoadedMission", NextLoadindex);
                            GamePlayHandler.instance.ProgreesbarLenghIncrement();
                            MissionMultiplierHandler.instance.ProgressBarScaleShowManager();
                            GUITextManager.instance.GUITextDisplay();

                        }
                        else
                        {
                            // Not enough coins: the progress bar is removed and the shop opens,
                            // leaving every PlayerPrefs value unchanged.
                            if (GameObject.Find("MultiplierProgressBar(Clone)") != null)
                                Destroy(GameObject.Find("MultiplierProgressBar(Clone)"));

                            GamePlayHandler.instance._BackscreenCheck = "GameOverScreen";
                            _screenManager.LoadScreen("ShopPageScreen");

                            Debug.Log("OutOfCoins");

                        }
                    
                }
                else if (NextLoadindex == MissionSetHandler.instance.SetMission.Length - 1)
                {
                    // At the last mission, the slot takes that index without advancing
                    // NextLoadedMission. After that, FirstIndex equals it, and the check below
                    // makes further Skip1 presses do nothing beyond the click.
                    int CurrentLoadMissionIndex;
                    CurrentLoadMissionIndex = PlayerPrefs.GetInt("FirstIndex");
                    print("CurrentLoadMission" + CurrentLoadMissionIndex);

                    if (CurrentLoadMissionIndex != NextLoadindex)
                    {
                        int RequiredCoin = RequiredCoinCheck(CurrentLoadMissionIndex);
                        if (PlayerPrefs.GetInt("C1") >= RequiredCoin)
                        {
                            for (int i = 0; i < _Items1.Length; i++)
                            {
                                _Items1[i].gameObject.GetComponent<MenuItemExitAnim>().beginEntryAnimation();
                                _Items1[i].gameObject.GetComponent<MenuItemExitAnim>().onCallBack = ItemExitCallEntryback;
                            }
                            IsSetteled = true;
                            int CoinEffect = PlayerPrefs.GetInt("C1") - RequiredCoin;
                            PlayerPrefs.SetInt("C1", CoinEffect);
                            Debug.Log(NextLoadindex);
                            PlayerPrefs.SetInt("FirstIndex", NextLoadindex);
                            GamePlayHandler.instance.ProgreesbarLenghIncrement();
                            MissionMultiplierHandler.instance.ProgressBarScaleShowManager();
                            GUITextManager.instance.GUITextDisplay();
                            // Only this branch also starts the animation on the object named
                            // MissionBg1 through its MenuItemExitAnim component.
                            GameObject.Find("MissionBg1").GetComponent<MenuItemExitAnim>().beginEntryAnimation();
                        }
                        else
                        {
                            if (GameObject.Find("MultiplierProgressBar(Clone)") != null)
                                Destroy(GameObject.Find("MultiplierProgressBar(Clone)"));

                            GamePlayHandler.instance._BackscreenCheck = "GameOverScreen";
                            _screenManager.LoadScreen("ShopPageScreen");

                            Debug.Log("OutOfCoins");
                        }
                    }
                }
            }
            else if(item.name=="Skip2")
            {
                // Mirrors Skip1 but uses SecondIndex, _Items2 and the ItemExitCallEntryback1
                // chain.
                SoundManager.instance._BtnClicked();
                Debug.Log("Inside Skip 2");
                int Nextloadindex1;
                Nextloadindex1 = PlayerPrefs.GetInt("NextLoadedMission");

                if (Nextloadindex1 < MissionSetHandler.instance.SetMission.Length - 1)
                {
                    int CurrentLoadMissionIndex1;
                    CurrentLoadMissionIndex1 = PlayerPrefs.GetInt("SecondIndex");
                    print("CurrentLoadMission" + CurrentLoadMissionIndex1);
					int RequiredCoin =RequiredCoinCheck(CurrentLoadMissionIndex1);
                    if( PlayerPrefs.GetInt("C1") >= RequiredCoin)

                        {

                            for (int i = 0; i < _Items2.Length; i++)
                            {
                                _Items2[i].gameObject.GetComponent<MenuItemExitAnim>().beginEntryAnimation();
                                _Items2[i].gameObject.GetComponent<MenuItemExitAnim>().onCallBack = ItemExitCallEntryback1;
                            }

                            IsSetteled = true;
                            int CoinEffect = PlayerPrefs.GetInt("C1") - RequiredCoin;
                            PlayerPrefs.SetInt("C1", CoinEffect);
                            Debug.Log("Skip2 Button pressed");

                            // As in Skip1, the slot takes the old NextLoadedMission value and the
                            // counter moves one past it, so all three slots draw from one shared
                            // sequence.
                            PlayerPrefs.SetInt("SecondIndex", Nextloadindex1);
                            Nextloadindex1 += 1;
                            PlayerPrefs.SetInt("NextLoadedMission", Nextloadindex1);
                            GamePlayHandler.instance.ProgreesbarLenghIncrement();
                            MissionMultiplierHandler.instance.ProgressBarScaleShowManager();
                            GUITextManager.instance.GUITextDisplay();
                        }
                        else
                        {
                            if (GameObject.Find("MultiplierProgressBar(Clone)") != null)
                                Destroy(GameObject.Find("MultiplierProgressBar(Clone)"));

                            GamePlayHandler.instance._BackscreenCheck = "GameOverScreen";
                            _screenManager.LoadScreen("ShopPageScreen");

                            Debug.Log("OutOfCoins");

                        }
                    
                }
                else if (Nextloadindex1 == MissionSetHandler.instance.SetMission.Length - 1)
                {
                    int CurrentLoadMissionIndex1;
                    CurrentLoadMissionIndex1 = PlayerPrefs.GetInt("SecondIndex");
                    print("CurrentLoadMission" + CurrentLoadMissionIndex1);

                    // The same last-mission rule as Skip1 applies, this time compared against
                    // SecondIndex.
                    if (CurrentLoadMissionIndex1 != Nextloadindex1)
                    {
                        int RequiredCoin = RequiredCoinCheck(CurrentLoadMissionIndex1);
                        if (PlayerPrefs.GetInt("C1") >= RequiredCoin)
                        {
                            for (int i = 0; i < _Items2.Length; i++)
                            {
                                _Items2[i].gameObject.GetComponent<MenuItemExitAnim>().beginEntryAnimation();
                                _Items2[i].gameObject.GetComponent<MenuItemExitAnim>().onCallBack = ItemExitCallEntryback1;
                            }
                            IsSetteled = true;
                            int CoinEffect = PlayerPrefs.GetInt("C1") - RequiredCoin;
                            PlayerPrefs.SetInt("C1", CoinEffect);
                            Debug.Log(Nextloadindex1);
                            PlayerPrefs.SetInt("SecondIndex", Nextloadindex1);
                            GamePlayHandler.instance.ProgreesbarLenghIncrement();
                            MissionMultiplierHandler.instance.ProgressBarScaleShowManager();
                            GUITextManager.instance.GUITextDisplay();
                        }
                        else
                        {
                            if (GameObject.Find("MultiplierProgressBar(Clone)") != null)
                                Destroy(GameObject.Find("MultiplierProgressBar(Clone)"));

                            GamePlayHandler.instance._BackscreenCheck = "GameOverScreen";
                            _screenManager.LoadScreen("ShopPageScreen");

                            Debug.Log("OutOfCoins");

                        }
                    }
                }
            }
			else if(item.name=="Skip3")
			{
                // Mirrors Skip1 but uses ThirdIndex, _Items3 and the ItemExitCallEntryback2 chain.
                SoundManager.instance._BtnClicked();
				int NextLoadindex2;
				NextLoadindex2 = PlayerPrefs.GetInt("NextLoadedMission");

                if (NextLoadindex2 < MissionSetHandler.instance.SetMission.Length - 1)
                {
                    int CurrentLoadMissionIndex2;
                    CurrentLoadMissionIndex2 = PlayerPrefs.GetInt("ThirdIndex");
                    print("CurrentLoadMission" + CurrentLoadMissionIndex2);
                    int RequiredCoin = RequiredCoinCheck(CurrentLoadMissionIndex2);
                    if (PlayerPrefs.GetInt("C1") >= RequiredCoin)

                    {

						for (int i = 0; i < _Items3.Length; i++)
						{
							_Items3[i].gameObject.GetComponent<MenuItemExitAnim>().beginEntryAnimation();
							_Items3[i].gameObject.GetComponent<MenuItemExitAnim>().onCallBack = ItemExitCallEntryback2;
						}
                        IsSetteled = true;
                        int CoinEffect = PlayerPrefs.GetInt("C1") - RequiredCoin;
                        PlayerPrefs.SetInt("C1", CoinEffect);
                        Debug.Log("Skip3 Button pressed");

						PlayerPrefs.SetInt("ThirdIndex", NextLoadindex2);

                        NextLoadindex2 += 1;
                        PlayerPrefs.SetInt("NextLoadedMission", NextLoadindex2);
                        GamePlayHandler.instance.ProgreesbarLenghIncrement();
                        MissionMultiplierHandler.instance.ProgressBarScaleShowManager();
                        GUITextManager.instance.GUITextDisplay();

                    }
                    else
                    {
                        if (GameObject.Find("MultiplierProgressBar(Clone)") != null)
                            Destroy(GameObject.Find("MultiplierProgressBar(Clone)"));

                        GamePlayHandler.instance._BackscreenCheck = "GameOverScreen";
                        _screenManager.LoadScreen("ShopPageScreen");

                        Debug.Log("OutOfCoins");

                    }
                    
                }
                else if (NextLoadindex2 == MissionSetHandler.instance.SetMission.Length - 1)
                {
                    int CurrentLoadMissionIndex2;
                    CurrentLoadMissionIndex2 = PlayerPrefs.GetInt("ThirdIndex");
                    // Here the comparison comes before the log, so nothing is printed when the
                    // slot already holds the last mission.
                    if (CurrentLoadMissionIndex2 != NextLoadindex2)
                    {
                        print("CurrentLoadMission" + CurrentLoadMissionIndex2);
                        int RequiredCoin = RequiredCoinCheck(CurrentLoadMissionIndex2);
                        if (PlayerPrefs.GetInt("C1") >= RequiredCoin)
                        {
                            for (int i = 0; i < _Items3.Length; i++)
                            {
                                _Items3[i].gameObject.GetComponent<MenuItemExitAnim>().beginEntryAnimation();
                                _Items3[i].gameObject.GetComponent<MenuItemExitAnim>().onCallBack = ItemExitCallEntryback2;
                            }
                            IsSetteled = true;
                            int CoinEffect = PlayerPrefs.GetInt("C1") - RequiredCoin;
                            PlayerPrefs.SetInt("C1", CoinEffect);
                            Debug.Log(NextLoadindex2);
                            PlayerPrefs.SetInt("ThirdIndex", NextLoadindex2);
                            GamePlayHandler.instance.ProgreesbarLenghIncrement();
                            MissionMultiplierHandler.instance.ProgressBarScaleShowManager();
                            GUITextManager.instance.GUITextDisplay();
                        }
                        else
                        {
                            if (GameObject.Find("MultiplierProgressBar(Clone)") != null)
                                Destroy(GameObject.Find("MultiplierProgressBar(Clone)"));

                            GamePlayHandler.instance._BackscreenCheck = "GameOverScreen";
                            _screenManager.LoadScreen("ShopPageScreen");

                            Debug.Log("OutOfCoins");
                        }
                    }
                }

            }
        }
	}

    void ProgressBarLoad()
    {
        // The copy is placed at the template's position and rotation, and Unity names it after the
        // template with "(Clone)" appended.
        LoadedBar = (GameObject)Instantiate(MissionMultiplierProgressBar, MissionMultiplierProgressBar.transform.position, MissionMultiplierProgressBar.transform.rotation);
        Debug.Log("loadingprogressbar1");
    }

    /// <summary>
    /// Assigned as the exit-animation callback for every Skip1 item. It starts the entry animations
    /// on the same items, points their completion at ItemEntryCallEntryback, and asks
    /// MissionSetHandler to redraw the missions after the press has already rewritten PlayerPrefs.
    /// </summary>
    private void ItemExitCallEntryback(GameObject pObject)
    {
        for (int i = 0; i < _Items1.Length; i++)
        {
            _Items1[i].gameObject.GetComponent<MenuItemEntryAnim>().beginEntryAnimation();
            _Items1[i].gameObject.GetComponent<MenuItemEntryAnim>().onCallBack = ItemEntryCallEntryback;
        }
        MissionSetHandler.instance.MissionSetDisplay();
    }
	/// <summary>
	/// Final link of the Skip1 chain: clearing IsSetteled lets OnSelectedEvent accept presses
	/// again.
	/// </summary>
	void ItemEntryCallEntryback(GameObject pObject)
	{
        IsSetteled = false;
		Debug.Log("return call back");
	}
    /// <summary>
    /// Same step as ItemExitCallEntryback, for the second slot's items and its own entry callback.
    /// </summary>
    private void ItemExitCallEntryback1(GameObject pObject)
    {
        for (int i = 0; i < _Items2.Length; i++)
        {
            _Items2[i].gameObject.GetComponent<MenuItemEntryAnim>().beginEntryAnimation();
            _Items2[i].gameObject.GetComponent<MenuItemEntryAnim>().onCallBack = ItemEntryCallEntryback1;
        }
		MissionSetHandler.instance.MissionSetDisplay();
        Debug.Log("callback");
    }
    void ItemEntryCallEntryback1(GameObject pObject)
    {
        IsSetteled = false;
        Debug.Log("return call back");
    }
    /// <summary>
    /// Same step as ItemExitCallEntryback, for the third slot's items and its own entry callback.
    /// </summary>
    private void ItemExitCallEntryback2(GameObject pObject)
    {
        for (int i = 0; i < _Items3.Length; i++)
        {
            _Items3[i].gameObject.GetComponent<MenuItemEntryAnim>().beginEntryAnimation();
            _Items3[i].gameObject.GetComponent<MenuItemEntryAnim>().onCallBack = ItemEntryCallEntryback2;
        }
        MissionSetHandler.instance.MissionSetDisplay();
        Debug.Log("callback");
    }
    void ItemEntryCallEntryback2(GameObject pObject)
    {
        IsSetteled = false;
        Debug.Log("return call back");
    }
	/// <summary>
	/// Removes the progress bar copy when the screen's exit animation ends, so it does not outlive
	/// the screen.
	/// </summary>
	public override void OnExitAnimationCompleted(  )
	{
        if (GameObject.Find("MultiplierProgressBar(Clone)") != null)
            Destroy(GameObject.Find("MultiplierProgressBar(Clone)"));
	}
    
	
	/// <summary>
	/// The progress bar is built only after the entry animation finishes and only if a template is
	/// assigned.
	/// </summary>
	public override void OnEntryAnimationCompleted(  )
	{
        if (MissionMultiplierProgressBar != null)
        {
                ProgressBarLoad(); 
        }
	}
    /// <summary>
    /// Maps the mission index held by a slot to its skip price in coins: indices 0 to 7 cost 500, 8
    /// to 15 cost 750, and 16 to 24 cost 1000.
    /// </summary>
    private int RequiredCoinCheck(int CurrentLoadedMission)
    {
        switch (CurrentLoadedMission)
        {

            case 0:
                {
                    return 500;
                }
                case 1:
                {
                    return 500;
                }
                
                case 2:
                {
                	return 500;
				}
                
                case 3:
                {
                    return 500;
                }
                
                case 4:
                {
                    return 500;
                }
					case 5:
						{
                    return 500;
				}
                
               
                case 6:
                {
                    return 500;
                }
                
                case 7:
                {
                    return 500;
                }
                
				case 8:
				{
					return 750;
				}
				
				case 9:
				{
						return 750;
						}
					
						case 10:
						{
								return 750;
						}
					
						case 11:
						{
								return 750;
						}
						
						case 12:
						{
								return 750;
						}
						case 13:
						{
								return 750;
						}
						
						case 14:
						{
								return 750;
						}
						
						case 15:
						{
								return 750;
						}
						
						case 16:
						{
								return 1000;
						}
						
						case 17:
						{
								return 1000;
						}
						
							case 18:
						{
								return 1000;
						}
						
						case 19:
						{
								return 1000;
						}
						
						case 20:
						{
								return 1000;
						}
						case 21:
						{
								return 1000;
						}
						case 22:
						{
								return 1000;
						}
						case 23:
						{
								return 1000;
						}
						case 24:
						{
								return 1000;
						}
				}
        // Any other index, including negatives or values above 24, returns 0, so the C1 check
        // passes for any non-negative balance and nothing is subtracted.
        return 0;
				
	}
}
