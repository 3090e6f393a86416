/*
 * Runs a single game session and also keeps the mission progress that is saved between sessions.
 * Other components set the public flags _IsgameStart, _IsgameOver, _IsPause, _IsResume and
 * _ISRestart. Update checks these flags every frame and clears the one-shot requests after acting
 * on them. A game over leads either to an automatic revival after one second or to the resurrect
 * screen. The final game over path scores the three active mission slots stored in PlayerPrefs and
 * moves them forward through MissionCheck. Each completed mission fills a third of a progress bar,
 * a full bar raises the stored mission multiplier, and Receiver applies store and rating results
 * to saved coins and flags.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GamePlayHandler : MonoBehaviour
{
	public GameObject BG;
	public GameObject GameplaySubScreen;
	public bool Tutorial1Finished;
	/// <summary>
	/// _bCountDown starts a three second timer in Update. CountValue adds up Time.deltaTime while
	/// the timer runs and is reset to 0 on game over and on restart.
	/// </summary>
	public bool _bCountDown;
	public float CountValue;
	public float _ISboostUsed;
	/// <summary>
	/// Set when GameplaySubScreenGenerator actually instantiates the sub screen. Cleared when the
	/// countdown closes it, on game over and on restart. The resume branch of Update only reopens
	/// the sub screen while this is true.
	/// </summary>
	public bool BoosterLoaded;
	public  GameObject MissionCompleteScreenManager; 

	
	public string PlayerName;

	/// <summary>
	/// Assigned in Start, so it is still null for any code that reads it during another object's
	/// Awake.
	/// </summary>
	public static GamePlayHandler instance;

	public PlayerController			PlayerControllerScriptvar;
	public ObstacleCreation			ObstacleCreationScriptvar;
	public TrackLevelHandler		TrackLevelHandlerScriptvar;
	public BoostController			BoostControllerScriptVar;
	public CameraHandler			CameraHandlerScriptvar;
	public CameraShakeManager		CameraShakeManagerVar;
	public SurfaceMovement			SurfaceMovementScriptvar;
	public ScreenManager			ScreenManagervar;   		
	public PowerUpManager			PowerUpManagervar;   		
	public TutorialManager			_tutorialmanagervar;   		
	public ScoreHandler				ScoreHandlervar;   		
	public GameObject				player;


	/// <summary>
	/// _IsgameStart gates the countdown. _IsgameOver, _IsPause, _IsResume and _ISRestart are
	/// requests that Update handles in the following frame and then clears.
	/// </summary>
	public bool	_IsgameStart;
	public bool	_IsgameOver;
	public bool	_IsPause;
	public bool	_IsResume;
	public bool	_ISRestart;
	/// <summary>
	/// Set by StopGame and cleared at the beginning of GameRestart.
	/// </summary>
	public bool	oncedestroy;

	/// <summary>
	/// Holds the last value that GameOverResetCondition wrote to the TotleAttempts key.
	/// </summary>
	public int	_iAttempts;

	public bool BikeMovePause;

	public GameObject progressbar;
	public GameObject ScorePopUp;
	public GameObject rescurrectScreenObject;
	public int TotleCrassInGame;
	private int miCrossVehicle;
	public int TotleDistenceTravelled;
	public int TotleMagnetCoinCollection;
	private int TotleScore;
	private int SingleRideCoinCount;
	
	public bool _bIsPoliceActive;
	
	public bool bIsBoostUsed;
	public int MagnetCoinCollection;

public bool _bCrashWithBoost;
public bool _bMission8Task1;
public bool _bCrashedByetruck;
public bool _bGirlCaught;
public int CrossVehicleWithOutCoin;
public bool _bCrossVehicleWithOutCoin;

public bool _IsTutorialStop;


public Texture[] PurchaseStatus;

public string _BackscreenCheck;

public GUITexture _BgGuitexture;
	/// <summary>
	/// Sets up saved progress on first launch. PlayerPrefs.GetInt returns 0 for a missing key, so
	/// FirstTimeBoost reads 0 until this block sets it to 1. The three mission slots start at
	/// missions 0, 1 and 2, and the next mission to hand out is 3. Three boosts are stored and
	/// copied into the boost controller.
	/// </summary>
	void Awake()
	{
		DetectPlayerName();

		if(PlayerPrefs.GetInt("FirstTimeBoost")==0)
		{

			PlayerPrefs.SetInt("FirstIndex",0);
			PlayerPrefs.SetInt("SecondIndex",1);
			PlayerPrefs.SetInt("ThirdIndex",2);
			PlayerPrefs.SetInt("NextLoadedMission",3);
			PlayerPrefs.SetInt("TotalBoost", 3);
			BoostControllerScriptVar.TotalBoost = PlayerPrefs.GetInt("TotalBoost");
			PlayerPrefs.SetInt("FirstTimeBoost",1);
		}
				
	}

	void Start () 
	{
		 instance= this;
	}

	/// <summary>
	/// Each branch tests its own flag, so requests raised in the same frame are all handled in this
	/// order: countdown, game over, pause, resume, restart.
	/// </summary>
	void Update () 
	{		
			// The countdown only advances while a session is flagged as started and CheckTutorial
			// is 1.
			if(_IsgameStart && _bCountDown && _tutorialmanagervar.CheckTutorial==1)
			{
				
				CountValue+=Time.deltaTime;
				// After three seconds of accumulated frame time, the sub screen is closed.
				// _bCountDown is cleared even when no sub screen is found, so the timer stops in
				// both cases.
				if(CountValue>=3)
				{
				// Unity adds the (Clone) suffix to instantiated prefabs, so this finds the copy
				// made by GameplaySubScreenGenerator.
				GameObject gameplaysubscreen= GameObject.Find("GameplaySubscreenManager(Clone)");
				if(gameplaysubscreen!=null)
				{
					gameplaysubscreen.GetComponent<ScreenManager>().closeScreenManager();
					BoosterLoaded = false;
				}
					_bCountDown = false;
				}
			}
			
			// GameOver clears _IsgameOver itself, so each request runs it only once.
			if(_IsgameOver)
			{			
				_IsgameStart = false;
				_bCountDown = false;
				CountValue=0;
				GameOver();	
				BoosterLoaded = false;
				
			}
			
			// Pausing stops the countdown and clears _IsgameStart but keeps CountValue, so a later
			// resume can carry on from the same point.
			if(_IsPause)
			{
		
				progressbar.SetActive(false);
				_bCountDown = false;
				_IsgameStart = false;
				_IsPause = false;

			}
			
			if(_IsResume)
			{
			// The sub screen returns only if the three second window has not run out. For example,
			// pausing at CountValue 1.2 and then resuming re-arms the timer, which continues from
			// 1.2 once _IsgameStart is true again. Resuming at 3 or above only clears the request.
			if(CountValue<3 && !_bCountDown && _tutorialmanagervar.CheckTutorial == 1 && BoosterLoaded)
				{
					_bCountDown = true;
				GameplaySubScreenGenerator();
				}
				_IsResume = false;

			}
		
			// GameRestart resets every subsystem before the gameplay screen loads, and then the
			// countdown is re-armed from zero. BoosterLoaded is cleared first, so
			// GameplaySubScreenGenerator sets it again only if it really instantiates a new sub
			// screen.
			if(_ISRestart)
			{
				GameRestart();		
				ScreenManagervar.LoadScreen("GamePlayScreen");
				_bCountDown = true;
				CountValue = 0;
				BoosterLoaded = false;

				GameplaySubScreenGenerator();
				_ISRestart = false;
				
			}
	}

	/// <summary>
	/// Closes the sub screen, stops camera shake, and then branches on CheckTutorial. At 0, the
	/// session is revived automatically after one second through wait. Otherwise the resurrect
	/// screen is loaded. In both cases the progress bar is hidden and the current boost is saved.
	/// </summary>
	void GameOver()
	{
		Debug.Log("insidegameover");
		GameObject gamePlayObject = GameObject.Find("GameplaySubscreenManager(Clone)");
		if( gamePlayObject != null)
		{				   
			gamePlayObject.GetComponent<ScreenManager>().closeScreenManager();
		}
		CameraShakeManagerVar._bShaking = false;

		// The count of vehicles crossed without coins starts again at every game over.
		CrossVehicleWithOutCoin=0;
		_bCrossVehicleWithOutCoin=false;
		
		if(_tutorialmanagervar.CheckTutorial==0)	
		{
			StartCoroutine(wait());
			PlayerControllerScriptvar.DestroySpeedPopUp();
		}
		else
		{		
			ScreenManagervar.LoadScreen("ResurrectScreen");
			PlayerControllerScriptvar.DestroySpeedPopUp();
		}
		
		progressbar.SetActive(false);
		SaveData("currentboost", BoostControllerScriptVar._fcurrentBoost, false);
		_IsgameOver = false;
	}
	
	/// <summary>
	/// Removes leftovers from the last session first, then calls each subsystem's init. Unlike
	/// ResurrectCondition, it also calls ScoreHandlervar.Init and resets the track, obstacles and
	/// camera.
	/// </summary>
	public void GameRestart()
	{
	    oncedestroy = false;
		DestroyGamePlayObjectAfterGameOver();
		PlayerControllerScriptvar.InIt();
		TrackLevelHandlerScriptvar.init();
		ObstacleCreationScriptvar.init();
		CameraHandlerScriptvar.init();
		BoostControllerScriptVar.InIt();
		SurfaceMovementScriptvar.init();
		
		
		ScoreHandlervar.Init();		
		CameraShakeManagerVar.init();		
		PowerUpManagervar.InIt();		
		BikeMovePause=false;
	
	}
	
	/// <summary>
	/// Delays a game over by half a second. Update acts on the flag in the first frame after it is
	/// set.
	/// </summary>
	public IEnumerator _ISGAMEOVERCALLING()
	{
			 yield return new WaitForSeconds(0.5f);
			_IsgameOver = true;

	}
	
	/// <summary>
	/// Writes the default name only when the stored name is empty, which includes a missing key.
	/// When a name is already stored, the PlayerName field keeps its inspector value and is not
	/// loaded from PlayerPrefs.
	/// </summary>
	public void DetectPlayerName()
	{
		
		if(PlayerPrefs.GetString("DevicePlayerName")==string.Empty)
		{
			PlayerName ="Player";
			PlayerPrefs.SetString("DevicePlayerName",PlayerName);
		}
	}

	/// <summary>
	/// Missions are scored first, while ScoreHandlervar still holds this session's distance, score
	/// and coin counts. The attempts counter, saved boost and score totals are written next, and
	/// the game over screen loads last. For example, with TotleAttempts stored as 4, _iAttempts
	/// becomes 5 and 5 is written back.
	/// </summary>
	public void GameOverResetCondition()
	{
		MissionCheckStatus();
		_iAttempts =  (PlayerPrefs.GetInt("TotleAttempts")+1);
		PlayerPrefs.SetInt("TotleAttempts",_iAttempts);
		SaveData("currentboost", BoostControllerScriptVar._fcurrentBoost, false);
		ScoreHandlervar.CoinsScoreManager();
		ScoreHandlervar.HighScoreManager();
		ScoreHandlervar.DeviceTotalDistenceTravelled();		
		progressbar.SetActive(false);
		ScreenManagervar.LoadScreen("GameOverScreen");		
		PlayerControllerScriptvar.DestroyLoadedDiedPlayer();
	}	
	/// <summary>
	/// Continues the same session. It counts the revival, clears enemies and the dead player,
	/// resets boost and camera shake, and moves the player back. The track, obstacles and score
	/// handler are left as they are.
	/// </summary>
	public void ResurrectCondition()
	{
		ScoreHandlervar.ResurrectPowerUsedCount +=1;
		PlayerControllerScriptvar.DestroyLoadedDiedPlayer();
		CameraShakeManagerVar.init();
		DestroyGamePlayObjectAfterGameOver();
		BoostControllerScriptVar.InIt();
		SurfaceMovementScriptvar.Once = false;
		PlayerControllerScriptvar.ResetPlayerPosition();
		ScreenManagervar.LoadScreen("GamePlayScreen");
	}
		
	/// <summary>
	/// Destroys every object tagged Enemy, the dead player model, any PoliceCar clone and any
	/// loaded coin effects, so none of them carry into the revived or restarted session.
	/// </summary>
	public void DestroyGamePlayObjectAfterGameOver()
	{	
			GameObject[] EnemyCar;
			EnemyCar = GameObject.FindGameObjectsWithTag("Enemy");
			for(int i=0;i<EnemyCar.Length;i++)
			Destroy(EnemyCar[i]);
			
			PlayerControllerScriptvar.DestroyLoadedDiedPlayer();
			GameObject policeCar=GameObject.Find ("PoliceCar(Clone)");
			if(policeCar!=null)
			Destroy (policeCar);
			ScoreHandlervar.DestroyLoadedCoinEffect();
	}
	
	/// <summary>
	/// Each of the three slots holds a mission number. Once no further missions remain, 24 is the
	/// value that ends up in a slot; MissionCheck has no case for it, so such slots are skipped.
	/// Slots are checked in the order 0, 1, 2. This order matters because every completion reads
	/// and advances the shared NextLoadedMission.
	/// </summary>
	public void MissionCheckStatus()
	{
		int FirstIndex =PlayerPrefs.GetInt("FirstIndex");
		int SecondIndex=PlayerPrefs.GetInt("SecondIndex");
		int ThirdIndex =PlayerPrefs.GetInt("ThirdIndex") ;

		if(FirstIndex!=24)
		{
			MissionCheck(0,FirstIndex);
		}
		
		if(SecondIndex!=24)
		{
			MissionCheck(1,SecondIndex);
		}
		
		if(ThirdIndex!=24)
		{
			MissionCheck(2,ThirdIndex);
		}
	}
	
	/// <summary>
	/// Scores one mission for the slot given by indexvalue. Some cases add this session's figure to
	/// a running total in PlayerPrefs and test that total. Others test only the current session. On
	/// success, every case assigns NextLoadedMission to the slot, advances the counter by one and
	/// fills the progress bar by a third.
	/// </summary>
	void MissionCheck(int indexvalue,int CurrentMission)
	{
		int NextMission;
		switch(CurrentMission)
		{
			case 0:
				int DistenceTravelled=1000;
				// Distance is rounded up and added to the saved total before the test. For
				// example, a saved 400 plus a session of 650.3 gives 651 + 400 = 1051, which is
				// stored and meets the 1000 target.
				int ActCurrentDistence=Mathf.CeilToInt(ScoreHandlervar.mfPlayerDistenceTravelled)+	PlayerPrefs.GetInt("Mission1distencescore");
				PlayerPrefs.SetInt("Mission1distencescore",ActCurrentDistence);
				if(	ActCurrentDistence>=DistenceTravelled)
				{
					//to check it the nect mission to be loaded is within the range of last mission
					 //that is we are not loading next mission 
					
					 NextMission =PlayerPrefs.GetInt("NextLoadedMission");
				// Only mission numbers below 25 are handed out. With NextLoadedMission at 23, a
				// completed slot gets 23 and 24 is stored. The next completion gets 24, and the
				// counter stays at 24 because 25 is never written. Later completions therefore
				// also get 24, which MissionCheckStatus skips.
				if(	NextMission<25)
				{
				//checking what mission is loading in which index
				if(indexvalue==0)
				{

				PlayerPrefs.SetInt("FirstIndex",NextMission);
				}
				if(indexvalue==1)
				{
				PlayerPrefs.SetInt("SecondIndex",NextMission);
				}
				if(indexvalue==2)
				{
				PlayerPrefs.SetInt("ThirdIndex",NextMission);
				}
					
				NextMission+=1;
				//again checking that we are at last index of missions 
					if(NextMission!=25)
					{
						PlayerPrefs.SetInt("NextLoadedMission",NextMission);
						
					}
					ProgreesbarLenghIncrement();
				}
	
				}
				

			break;
			
			case 1:
				int Playerscore=8000;
				// Score is rounded up and added to a saved total across sessions, in the same way
				// as distance in case 0, against a target of 8000.
				int ActualScoreCount=Mathf.CeilToInt(ScoreHandlervar._playerScore)+PlayerPrefs.GetInt("Mission2Playerscore");
						PlayerPrefs.SetInt("Mission2Playerscore",ActualScoreCount);
						

				if(ActualScoreCount>=Playerscore)
				{
					NextMission =PlayerPrefs.GetInt("NextLoadedMission");
				if(	NextMission<25)
				{
				//checking what mission is loading in which index
				if(indexvalue==0)
				{

				PlayerPrefs.SetInt("FirstIndex",NextMission);
				}
				if(indexvalue==1)
				{
				PlayerPrefs.SetInt("SecondIndex",NextMission);
				}
				if(indexvalue==2)
				{
				PlayerPrefs.SetInt("ThirdIndex",NextMission);
				}
					
				NextMission+=1;
				//again checking that we are at last index of missions 
					if(NextMission!=25)
					{
						PlayerPrefs.SetInt("NextLoadedMission",NextMission);
						
					}
					ProgreesbarLenghIncrement();
				}
		
				}
			break;
			
			case 2:
				int SkillPoints=100;
				// This session's coins are added to a saved total with a target of 100.
				int Skillscore=ScoreHandlervar.TotleCoins+PlayerPrefs.GetInt("Mission3SkillPointScore");
				PlayerPrefs.SetInt("Mission3SkillPointScore", Skillscore);
				if(Skillscore>=SkillPoints)
				{
				 NextMission =PlayerPrefs.GetInt("NextLoadedMission");
				if(	NextMission<25)
				{
				//checking what mission is loading in which index
				if(indexvalue==0)
				{

				PlayerPrefs.SetInt("FirstIndex",NextMission);
				}
				if(indexvalue==1)
				{
				PlayerPrefs.SetInt("SecondIndex",NextMission);
				}
				if(indexvalue==2)
				{
				PlayerPrefs.SetInt("ThirdIndex",NextMission);
				}
					
				NextMission+=1;
				//again checking that we are at last index of missions 
					if(NextMission!=25)
					{
						PlayerPrefs.SetInt("NextLoadedMission",NextMission);
						
					}
					ProgreesbarLenghIncrement();
				}
		
				}
			break;
			
			case 3:
				int TotleDistenceTravelled=50000;
				int ActualDistence=Mathf.CeilToInt(ScoreHandlervar.mfPlayerDistenceTravelled)+PlayerPrefs.GetInt("Mission4TotleDistence");
				PlayerPrefs.SetInt("Mission4TotleDistence",ActualDistence);
				if(ActualDistence>=TotleDistenceTravelled)
				{
						NextMission =PlayerPrefs.GetInt("NextLoadedMission");
						if(	NextMission<25)
						{
						//checking what mission is loading in which index
						if(indexvalue==0)
						{
						
						PlayerPrefs.SetInt("FirstIndex",NextMission);
						}
						if(indexvalue==1)
						{
						PlayerPrefs.SetInt("SecondIndex",NextMission);
						}
						if(indexvalue==2)
						{
						PlayerPrefs.SetInt("ThirdIndex",NextMission);
						}
							
						NextMission+=1;
						//again checking that we are at last index of missions 
							if(NextMission!=25)
							{
								PlayerPrefs.SetInt("NextLoadedMission",NextMission);
								
							}
							ProgreesbarLenghIncrement();
						}
					
				}
			break;
			
			case 4:
				int SkillPoint=50;
				// Unlike case 2, this compares only the current session's coins and saves nothing.
				if(ScoreHandlervar.TotleCoins>=SkillPoint)
			{
				NextMission =PlayerPrefs.GetInt("NextLoadedMission");
				if(	NextMission<25)
				{
				//checking what mission is loading in which index
				if(indexvalue==0)
				{

				PlayerPrefs.SetInt("FirstIndex",NextMission);
				}
				if(indexvalue==1)
				{
				PlayerPrefs.SetInt("SecondIndex",NextMission);
				}
				if(indexvalue==2)
				{
				PlayerPrefs.SetInt("ThirdIndex",NextMission);
				}
					
				NextMission+=1;
				//again checking that we are at last index of missions 
					if(NextMission!=25)
					{
						PlayerPrefs.SetInt("NextLoadedMission",NextMission);
						
					}
					ProgreesbarLenghIncrement();
				}
					
			}
			break;
			
			case 5:
			int overtakeCar=200;
				// Overtakes are added to a saved total with a target of 200.
				int OverTakeCarCount=ScoreHandlervar.OverTakeCarCount+PlayerPrefs.GetInt("Mission6OverTakeCar");
				PlayerPrefs.SetInt("Mission6OverTakeCar",OverTakeCarCount);
				if(OverTakeCarCount>=overtakeCar)
				{
				NextMission =PlayerPrefs.GetInt("NextLoadedMission");
				if(	NextMission<25)
				{
				//checking what mission is loading in which index
				if(indexvalue==0)
				{

				PlayerPrefs.SetInt("FirstIndex",NextMission);
				}
				if(indexvalue==1)
				{
				PlayerPrefs.SetInt("SecondIndex",NextMission);
				}
				if(indexvalue==2)
				{
				PlayerPrefs.SetInt("ThirdIndex",NextMission);
				}
					
				NextMission+=1;
				//again checking that we are at last index of missions 
					if(NextMission!=25)
					{
						PlayerPrefs.SetInt("NextLoadedMission",NextMission);
						
					}
					ProgreesbarLenghIncrement();
				}
				
				}
			break;
			

			case 6:
			int Multiplier=5;
			// Tests only the multiplier reached in this session, which must be at least 5.
			if(ScoreHandlervar._GameMultiplier>=Multiplier)
			{
				NextMission =PlayerPrefs.GetInt("NextLoadedMission");
				if(	NextMission<25)
				{
				//checking what mission is loading in which index
				if(indexvalue==0)
				{

				PlayerPrefs.SetInt("FirstIndex",NextMission);
				}
				if(indexvalue==1)
				{
				PlayerPrefs.SetInt("SecondIndex",NextMission);
				}
				if(indexvalue==2)
				{
				PlayerPrefs.SetInt("ThirdIndex",NextMission);
				}
					
				NextMission+=1;
				//again checking that we are at last index of missions 
					if(NextMission!=25)
					{
						PlayerPrefs.SetInt("NextLoadedMission",NextMission);
						
					}
					ProgreesbarLenghIncrement();
				}	
			}
			break;

			case 7:
			int crassInGame=10;
			// Counts scorings rather than a session figure. Each call adds exactly 1, so, starting
			// from a missing key, the mission completes on the tenth game over scored while it
			// sits in a slot.
			int MissionCrassingScore=PlayerPrefs.GetInt("Mission8CrassCount");
			MissionCrassingScore+=1;
			PlayerPrefs.SetInt("Mission8CrassCount",MissionCrassingScore);
					if(MissionCrassingScore>=crassInGame)
					{
			NextMission =PlayerPrefs.GetInt("NextLoadedMission");
			if(	NextMission<25)
			{
			//checking what mission is loading in which index
			if(indexvalue==0)
			{

			PlayerPrefs.SetInt("FirstIndex",NextMission);
			}
			if(indexvalue==1)
			{
			PlayerPrefs.SetInt("SecondIndex",NextMission);
			}
			if(indexvalue==2)
			{
			PlayerPrefs.SetInt("ThirdIndex",NextMission);
			}
				
			NextMission+=1;
			//again checking that we are at last index of missions 
				if(NextMission!=25)
				{
					PlayerPrefs.SetInt("NextLoadedMission",NextMission);
					
				}
				ProgreesbarLenghIncrement();
			}	
			
				
			}		
			break;

			case 8:
			Debug.Log(ScoreHandlervar.CrossWithOutCoins());
			int SkillPointLessCross=100;
			// Adds to a saved total of vehicles crossed without coins, with a target of 100. Case
			// 12 keeps its own separate total toward 500.
			int SkillPointLessCrossCount=ScoreHandlervar.CrossWithOutCoins()+PlayerPrefs.GetInt("Mission9withoutSkillPoint");
			PlayerPrefs.SetInt("Mission9withoutSkillPoint",SkillPointLessCrossCount);
			if(SkillPointLessCrossCount>=SkillPointLessCross)
				{
				NextMission =PlayerPrefs.GetInt("NextLoadedMission");
				if(	NextMission<25)
				{
				//checking what mission is loading in which index
				if(indexvalue==0)
				{

				PlayerPrefs.SetInt("FirstIndex",NextMission);
				}
				if(indexvalue==1)
				{
				PlayerPrefs.SetInt("SecondIndex",NextMission);
				}
				if(indexvalue==2)
				{
				PlayerPrefs.SetInt("ThirdIndex",NextMission);
				}
					
				NextMission+=1;
				//again checking that we are at last index of missions 
					if(NextMission!=25)
					{
						PlayerPrefs.SetInt("NextLoadedMission",NextMission);
						
					}
					ProgreesbarLenghIncrement();
				}
			}
			break;

			case 9:
			int CrossVehicleWithOutCoins=50;
			// Take-downs are read from PlayerController.instance and added to a saved total with a
			// target of 50.
			int CarCrashWithOutCoin=PlayerPrefs.GetInt("Mission10TakeDownCar") +PlayerController.instance.TakeDownCarCount;
			PlayerPrefs.SetInt("Mission10TakeDownCar",CarCrashWithOutCoin);
			if(CarCrashWithOutCoin>=CrossVehicleWithOutCoins)
				{
			NextMission =PlayerPrefs.GetInt("NextLoadedMission");
			if(	NextMission<25)
			{
			//checking what mission is loading in which index
			if(indexvalue==0)
			{

			PlayerPrefs.SetInt("FirstIndex",NextMission);
			}
			if(indexvalue==1)
			{
			PlayerPrefs.SetInt("SecondIndex",NextMission);
			}
			if(indexvalue==2)
			{
			PlayerPrefs.SetInt("ThirdIndex",NextMission);
			}
				
			NextMission+=1;
			//again checking that we are at last index of missions 
				if(NextMission!=25)
				{
					PlayerPrefs.SetInt("NextLoadedMission",NextMission);
					
				}
				ProgreesbarLenghIncrement();
				}
			
				
			}
			break;
			
			case 10:
			// Completes only if the score handler's evade flag is set when scoring runs.
			if(ScoreHandler._instance._boolEvadePerSuit)
			{
			NextMission =PlayerPrefs.GetInt("NextLoadedMission");
			if(	NextMission<25)
			{
			//checking what mission is loading in which index
			if(indexvalue==0)
			{

			PlayerPrefs.SetInt("FirstIndex",NextMission);
			}
			if(indexvalue==1)
			{
			PlayerPrefs.SetInt("SecondIndex",NextMission);
			}
			if(indexvalue==2)
			{
			PlayerPrefs.SetInt("ThirdIndex",NextMission);
			}
				
			NextMission+=1;
			//again checking that we are at last index of missions 
				if(NextMission!=25)
				{
					PlayerPrefs.SetInt("NextLoadedMission",NextMission);
					
				}
				ProgreesbarLenghIncrement();
			}
			
				
			}
			
			break;
			
			case 11:
			int HighscoreCheck=	PlayerPrefs.GetInt("HighScore2");
			int MissionMultiplier=PlayerPrefs.GetInt("MissionMultiPlier");
			// Needs a score strictly above the stored HighScore2 and a stored mission multiplier
			// of exactly 6. With the multiplier at 5 or 7, this case does not complete however
			// high the score.
			if(ScoreHandlervar._playerScore>HighscoreCheck && MissionMultiplier==6)
			{
				NextMission =PlayerPrefs.GetInt("NextLoadedMission");
				if(	NextMission<25)
				{
				//checking what mission is loading in which index
				if(indexvalue==0)
				{

				PlayerPrefs.SetInt("FirstIndex",NextMission);
				}
				if(indexvalue==1)
				{
				PlayerPrefs.SetInt("SecondIndex",NextMission);
				}
				if(indexvalue==2)
				{
				PlayerPrefs.SetInt("ThirdIndex",NextMission);
				}
					
				NextMission+=1;
				//again checking that we are at last index of missions 
					if(NextMission!=25)
					{
						PlayerPrefs.SetInt("NextLoadedMission",NextMission);
						
					}
					ProgreesbarLenghIncrement();
				}
		
			}
			break;
			
			case 12:
			Debug.Log(ScoreHandlervar.CrossWithOutCoins());
			int CrossVehicleWithOutCoin=500;
			int CarCrashWithOutCoins=ScoreHandlervar.CrossWithOutCoins()+PlayerPrefs.GetInt("Mission13withoutSkillPoint");
			PlayerPrefs.SetInt("Mission13withoutSkillPoint",CarCrashWithOutCoins);
			if(CarCrashWithOutCoins>=CrossVehicleWithOutCoin)
				{
				NextMission =PlayerPrefs.GetInt("NextLoadedMission");
				if(	NextMission<25)
				{
				//checking what mission is loading in which index
				if(indexvalue==0)
				{

				PlayerPrefs.SetInt("FirstIndex",NextMission);
				}
				if(indexvalue==1)
				{
				PlayerPrefs.SetInt("SecondIndex",NextMission);
				}
				if(indexvalue==2)
				{
				PlayerPrefs.SetInt("ThirdIndex",NextMission);
				}
					
				NextMission+=1;
				//again checking that we are at last index of missions 
					if(NextMission!=25)
					{
						PlayerPrefs.SetInt("NextLoadedMission",NextMission);
						
					}
					ProgreesbarLenghIncrement();
				}
					
			}
			break;
			
			case 13:
			if(ScoreHandler._instance._boolGetBusted)
			{
				
				NextMission =PlayerPrefs.GetInt("NextLoadedMission");
				if(	NextMission<25)
				{
				//checking what mission is loading in which index
				if(indexvalue==0)
				{

				PlayerPrefs.SetInt("FirstIndex",NextMission);
				}
				if(indexvalue==1)
				{
				PlayerPrefs.SetInt("SecondIndex",NextMission);
				}
				if(indexvalue==2)
				{
				PlayerPrefs.SetInt("ThirdIndex",NextMission);
				}
					
				NextMission+=1;
				//again checking that we are at last index of missions 
					if(NextMission!=25)
					{
						PlayerPrefs.SetInt("NextLoadedMission",NextMission);
						
					}
					ProgreesbarLenghIncrement();
				}
				
			}
			break;
			
			case 14:
			int PlayerSpeed=110;
			
			// Reads the current value of _fPlayerForwardSpeed at the moment scoring runs and
			// compares it with 110.
			if(PlayerController.instance._fPlayerForwardSpeed>=PlayerSpeed)
				{
				NextMission =PlayerPrefs.GetInt("NextLoadedMission");
				if(	NextMission<25)
				{
				//checking what mission is loading in which index
				if(indexvalue==0)
				{

				PlayerPrefs.SetInt("FirstIndex",NextMission);
				}
				if(indexvalue==1)
				{
				PlayerPrefs.SetInt("SecondIndex",NextMission);
				}
				if(indexvalue==2)
				{
				PlayerPrefs.SetInt("ThirdIndex",NextMission);
				}
					
				NextMission+=1;
				//again checking that we are at last index of missions 
					if(NextMission!=25)
					{
						PlayerPrefs.SetInt("NextLoadedMission",NextMission);
						
					}
					ProgreesbarLenghIncrement();
				}
		
				}
			break;
			
			case 15:
			// All three power-up flags must be set in the same session.
			if(ScoreHandlervar._boolGetBreakObject && ScoreHandlervar._boolGetCoinPuller && ScoreHandlervar._boolGetDoubbleScorer)
			{
				NextMission =PlayerPrefs.GetInt("NextLoadedMission");
				if(	NextMission<25)
				{
				//checking what mission is loading in which index
				if(indexvalue==0)
				{

				PlayerPrefs.SetInt("FirstIndex",NextMission);
				}
				if(indexvalue==1)
				{
				PlayerPrefs.SetInt("SecondIndex",NextMission);
				}
				if(indexvalue==2)
				{
				PlayerPrefs.SetInt("ThirdIndex",NextMission);
				}
					
				NextMission+=1;
				//again checking that we are at last index of missions 
					if(NextMission!=25)
					{
						PlayerPrefs.SetInt("NextLoadedMission",NextMission);
						
					}
					ProgreesbarLenghIncrement();
				}
					
			}
			break;
			
			

			case 16:
			int DistenceMin=2500;
			int DistenceMax=3500;
			// Distance is rounded up before the inclusive range test. So 2499.1 becomes 2500 and
			// passes, while 3500.2 becomes 3501 and fails.
			int playerScore=Mathf.CeilToInt(ScoreHandlervar.mfPlayerDistenceTravelled);
			if(playerScore>=DistenceMin && playerScore<=DistenceMax)
			{
				NextMission =PlayerPrefs.GetInt("NextLoadedMission");
				if(	NextMission<25)
				{
				//checking what mission is loading in which index
				if(indexvalue==0)
				{
				
				PlayerPrefs.SetInt("FirstIndex",NextMission);
				}
				if(indexvalue==1)
				{
				PlayerPrefs.SetInt("SecondIndex",NextMission);
				}
				if(indexvalue==2)
				{
				PlayerPrefs.SetInt("ThirdIndex",NextMission);
				}
					
				NextMission+=1;
				//again checking that we are at last index of missions 
					if(NextMission!=25)
					{
						PlayerPrefs.SetInt("NextLoadedMission",NextMission);
						
					}
					ProgreesbarLenghIncrement();
				}	
					
			}
			break;
			
			case 17:
			
			int BreakObjectSkillScore=1000;
			// The key ends with a space. The read and the write here use the same spelling, so the
			// total persists, and any other code reading it must match that spelling exactly.
			int TatalScoreOfBreakObjectSkill=PlayerPrefs.GetInt("Mission18SkillGrabberPoint ")+ScoreHandler._instance.SkillGrabePoint;
			PlayerPrefs.SetInt("Mission18SkillGrabberPoint ",TatalScoreOfBreakObjectSkill);
			if(TatalScoreOfBreakObjectSkill>=BreakObjectSkillScore)
			{
				NextMission =PlayerPrefs.GetInt("NextLoadedMission");
				if(	NextMission<25)
				{
				//checking what mission is loading in which index
				if(indexvalue==0)
				{

				PlayerPrefs.SetInt("FirstIndex",NextMission);
				}
				if(indexvalue==1)
				{
				PlayerPrefs.SetInt("SecondIndex",NextMission);
				}
				if(indexvalue==2)
				{
				PlayerPrefs.SetInt("ThirdIndex",NextMission);
				}
					
				NextMission+=1;
				//again checking that we are at last index of missions 
					if(NextMission!=25)
					{
						PlayerPrefs.SetInt("NextLoadedMission",NextMission);
						
					}
					ProgreesbarLenghIncrement();
				}
			}
				
			break;
			
			case 18:
			int CrashTarget=15;
			
				// Tests only this session's take-downs against 15, unlike case 9's saved total.
				if(PlayerController.instance.TakeDownCarCount>=CrashTarget)
			{
				NextMission =PlayerPrefs.GetInt("NextLoadedMission");
				if(	NextMission<25)
				{
				//checking what mission is loading in which index
				if(indexvalue==0)
				{

				PlayerPrefs.SetInt("FirstIndex",NextMission);
				}
				if(indexvalue==1)
				{
				PlayerPrefs.SetInt("SecondIndex",NextMission);
				}
				if(indexvalue==2)
				{
				PlayerPrefs.SetInt("ThirdIndex",NextMission);
				}
					
				NextMission+=1;
				//again checking that we are at last index of missions 
					if(NextMission!=25)
					{
						PlayerPrefs.SetInt("NextLoadedMission",NextMission);
						
					}
					ProgreesbarLenghIncrement();
				}
					
			}
			break;
			
			case 19:
			int Multiplier1=15;
			// Same single-session multiplier test as case 6, with a target of 15.
			if(ScoreHandlervar._GameMultiplier>=Multiplier1)
			{
				NextMission =PlayerPrefs.GetInt("NextLoadedMission");
				if(	NextMission<25)
				{
				//checking what mission is loading in which index
				if(indexvalue==0)
				{

				PlayerPrefs.SetInt("FirstIndex",NextMission);
				}
				if(indexvalue==1)
				{
				PlayerPrefs.SetInt("SecondIndex",NextMission);
				}
				if(indexvalue==2)
				{
				PlayerPrefs.SetInt("ThirdIndex",NextMission);
				}
					
				NextMission+=1;
				//again checking that we are at last index of missions 
					if(NextMission!=25)
					{
						PlayerPrefs.SetInt("NextLoadedMission",NextMission);
						
					}
					ProgreesbarLenghIncrement();
				}	
			}
			break;

			case 20:
			int playerscore1=100000;

			// Tests only this session's score against 100000.
			if(ScoreHandlervar._playerScore>=playerscore1)
			{
				NextMission =PlayerPrefs.GetInt("NextLoadedMission");
				if(	NextMission<25)
				{
				//checking what mission is loading in which index
				if(indexvalue==0)
				{

				PlayerPrefs.SetInt("FirstIndex",NextMission);
				}
				if(indexvalue==1)
				{
				PlayerPrefs.SetInt("SecondIndex",NextMission);
				}
				if(indexvalue==2)
				{
				PlayerPrefs.SetInt("ThirdIndex",NextMission);
				}
					
				NextMission+=1;
				//again checking that we are at last index of missions 
					if(NextMission!=25)
					{
						PlayerPrefs.SetInt("NextLoadedMission",NextMission);
						
					}
					ProgreesbarLenghIncrement();
				}

			}
			break;
			
			case 21:
			int SkillPoint1=5000;
				// Adds coins to a saved total under its own key, with a target of 5000. It is
				// separate from case 2's total.
				int Skillscore1=ScoreHandlervar.TotleCoins+PlayerPrefs.GetInt("Mission22Skillpoint");
				PlayerPrefs.SetInt("Mission22Skillpoint", Skillscore1);
				if(Skillscore1>=SkillPoint1)
				{
				 NextMission =PlayerPrefs.GetInt("NextLoadedMission");
				if(	NextMission<25)
				{
				//checking what mission is loading in which index
				if(indexvalue==0)
				{

				PlayerPrefs.SetInt("FirstIndex",NextMission);
				}
				if(indexvalue==1)
				{
				PlayerPrefs.SetInt("SecondIndex",NextMission);
				}
				if(indexvalue==2)
				{
				PlayerPrefs.SetInt("ThirdIndex",NextMission);
				}
					
				NextMission+=1;
				//again checking that we are at last index of missions 
					if(NextMission!=25)
					{
						PlayerPrefs.SetInt("NextLoadedMission",NextMission);
						
					}
					ProgreesbarLenghIncrement();
				}
		
				}
			break;
			
			
			case 22:
			int DistenceTravelled1=30000;
			// Adds distance to a saved total toward 30000, kept apart from case 0's total.
			int ActCurrentDistence1=Mathf.CeilToInt(ScoreHandlervar.mfPlayerDistenceTravelled)+	PlayerPrefs.GetInt("Mission23distencescore");
			PlayerPrefs.SetInt("Mission23distencescore",ActCurrentDistence1);
				if(	ActCurrentDistence1>=DistenceTravelled1)
				{
					//to check it the nect mission to be loaded is within the range of last mission
					 //that is we are not loading next mission 
					
					 NextMission =PlayerPrefs.GetInt("NextLoadedMission");
				if(	NextMission<25)
				{
				//checking what mission is loading in which index
				if(indexvalue==0)
				{

				PlayerPrefs.SetInt("FirstIndex",NextMission);
				}
				if(indexvalue==1)
				{
				PlayerPrefs.SetInt("SecondIndex",NextMission);
				}
				if(indexvalue==2)
				{
				PlayerPrefs.SetInt("ThirdIndex",NextMission);
				}
					
				NextMission+=1;
				//again checking that we are at last index of missions 
					if(NextMission!=25)
					{
						PlayerPrefs.SetInt("NextLoadedMission",NextMission);
						
					}
					ProgreesbarLenghIncrement();
				}
					
				}
			break;

			case 23:
			int overtakeCar1=100;
				// Tests only this session's overtakes against 100, while case 5 adds them up.
				if(ScoreHandlervar.OverTakeCarCount>=overtakeCar1)
				{
				NextMission =PlayerPrefs.GetInt("NextLoadedMission");
				if(	NextMission<25)
				{
				//checking what mission is loading in which index
				if(indexvalue==0)
				{

				PlayerPrefs.SetInt("FirstIndex",NextMission);
				}
				if(indexvalue==1)
				{
				PlayerPrefs.SetInt("SecondIndex",NextMission);
				}
				if(indexvalue==2)
				{
				PlayerPrefs.SetInt("ThirdIndex",NextMission);
				}
					
				NextMission+=1;
				//again checking that we are at last index of missions 
					if(NextMission!=25)
					{
						PlayerPrefs.SetInt("NextLoadedMission",NextMission);
						
					}
					ProgreesbarLenghIncrement();
				}
				
				}
			break;
			}
		
	}
	
	/// <summary>
	/// Reads the key and ignores data when isFromDevice is true. Otherwise it writes data and
	/// returns 0, so a caller that writes gets no useful return value.
	/// </summary>
	public static int SaveData(string key,int data, bool isFromDevice)
	{
		if(isFromDevice)
		{
		return PlayerPrefs.GetInt(key);
		}
		else
		{
		PlayerPrefs.SetInt(key,data);
		 return 0;
		}
		
	}
	
	
	
	/// <summary>
	/// Float version of the same read-or-write switch. A write returns 0.
	/// </summary>
	public static float SaveData(string key, float data, bool isFromDevice)
	{
		if(isFromDevice)
		{
		return PlayerPrefs.GetFloat(key);
		}
		else
		{
		PlayerPrefs.SetFloat(key,data);
		 return 0;
		}
		
	}
	
	
	/// <summary>
	/// String version of the same switch. A write returns string.Empty.
	/// </summary>
	public static string SaveData(string key, string data, bool isFromDevice)
	{
		if(isFromDevice)
		{
		return PlayerPrefs.GetString(key);
		}
		else
		{
		PlayerPrefs.SetString(key,data);
		 return string.Empty;
		}
		
	}
	
	/// <summary>
	/// Instantiates the sub screen only if no clone is already in the scene. This keeps at most one
	/// copy from this method and sets BoosterLoaded only when a new one is made.
	/// </summary>
	public void GameplaySubScreenGenerator()
	{
		if(GameObject.Find("GameplaySubscreenManager(Clone)")==null)
		{
		Instantiate(GameplaySubScreen);
		BoosterLoaded = true;
		}
	}
	
	/// <summary>
	/// Performs the automatic revival one second after a game over at CheckTutorial 0. It then
	/// creates a tutorial manager if none is found and shows its CollectMoneyScreen. If a tutorial
	/// manager already exists, no screen is loaded here.
	/// </summary>
	IEnumerator wait()
	{
		yield return new WaitForSeconds(1);
		
		ResurrectCondition();
		
		GameObject TutorialManager=GameObject.Find("GameplayTutorialManager(Clone)");
		if(TutorialManager==null)
		{
		_tutorialmanagervar.TutorialManagerGenerator();
			
		GameObject TutorialManager1=GameObject.Find("GameplayTutorialManager(Clone)");
		TutorialManager1.GetComponent<ScreenManager>().LoadScreen("CollectMoneyScreen");
		
		}
		
	}
	 /// <summary>
	 /// Starts the session through a coroutine, so the flags change over the next frames rather
	 /// than right away.
	 /// </summary>
	 public void ISGameStart()
	{
		StartCoroutine(PlayerRunningGameStart());
	}
	
	/// <summary>
	/// Arms the three second countdown from zero and opens the sub screen that Update closes when
	/// the countdown ends.
	/// </summary>
	public void ISgameStartSubScreenGenerator()
	{
		_bCountDown=true;
		CountValue=0;
		GameplaySubScreenGenerator();
	}
	
	/// <summary>
	/// _IsgameStart is set and the progress bar shown after a short delay. BikeMovePause is cleared
	/// one short delay later, so the bike is released only after the session is flagged as started.
	/// </summary>
	IEnumerator PlayerRunningGameStart()
	{
		yield return new WaitForSeconds(0.03f);
		 
		_IsgameStart = true;
		
		progressbar.SetActive(true);	
		yield return new WaitForSeconds(0.03f);
	 	BikeMovePause = false;
	}
	
	/// <summary>
	/// Ends the session through Update. _IsgameOver is picked up in the next frame, and GameOver
	/// does the work.
	/// </summary>
	public void StopGame()
	{
		Debug.Log("stopgamefunction");
		 _IsgameStart = false;
		 _IsgameOver = true;
		 oncedestroy=true; 
	}

	/// <summary>
	/// Adds one step per completed mission, using the saved length. Below 0.66 it adds 0.33. At
	/// exactly 0.66 it adds 0.34 to reach 1 and schedules waitForBarEmpty. At exactly 1 it starts
	/// over at 0.33. Any other value matches no branch and stays unchanged.
	/// </summary>
	public void ProgreesbarLenghIncrement()
	{
		float _progressLenght =PlayerPrefs.GetFloat("ProgressbarLenght");
		if(_progressLenght<0.66f)
		{
			_progressLenght+=0.33f;
			PlayerPrefs.SetFloat("ProgressbarLenght",_progressLenght);
		}
			else if(_progressLenght==0.66f)
		{
			_progressLenght+=0.34f;
			PlayerPrefs.SetFloat("ProgressbarLenght",_progressLenght);
			// The full bar stays at 1 for one second. If another mission completes before then,
			// the third branch turns 1 into 0.33, and waitForBarEmpty leaves that value as it is
			// while still raising the multiplier.
			StartCoroutine(waitForBarEmpty());
		}
		else if(_progressLenght==1)
		{
			_progressLenght=0;
			_progressLenght+=0.33f;
			PlayerPrefs.SetFloat("ProgressbarLenght",_progressLenght);
		}
	}
	
	
	
	/// <summary>
	/// Raises the stored multiplier by one, for example from 5 to 6, and then has ScoreHandlervar
	/// read it. Case 11 of MissionCheck needs this value to be exactly 6.
	/// </summary>
	void UpDateMissionMultiplier()
	{
		int multiplier=PlayerPrefs.GetInt("MissionMultiPlier");
		multiplier+=1;
		PlayerPrefs.SetInt("MissionMultiPlier",multiplier);
		ScoreHandlervar.GetMultiplier();
		
	}
	
	/// <summary>
	/// Runs one second after the bar fills. It raises the multiplier, resets the bar to 0 only if
	/// it still reads 1, and then refreshes the bar and text displays.
	/// </summary>
	IEnumerator waitForBarEmpty()
	{
		yield return new WaitForSeconds(1);
		
		float _progressLenghtt =PlayerPrefs.GetFloat("ProgressbarLenght");
			UpDateMissionMultiplier();
		if(_progressLenghtt==1)
		{
			PlayerPrefs.SetFloat("ProgressbarLenght",0);
		}
		// Each of these refreshes is skipped when its instance is not present.
		if(MissionMultiplierHandler.instance!=null)
		{
		 MissionMultiplierHandler.instance.ProgressBarScaleShowManager();
		}
		if(GUITextManager.instance!=null)
		{
			GUITextManager.instance.GUITextDisplay();
		}
	
	}

		#region UnityIAP Bridge
	/// <summary>
	/// Acts only when result is exactly the string "true". Any other result leaves saved data
	/// untouched. The request type chooses the branch, and strRequestedData chooses the product or
	/// option.
	/// </summary>
	public  void Receiver(eEXTERNAL_REQ_TYPE eRequestType, string strRequestedData, string result)
	{
		Debug.Log("Received");
		if(result == "true")
		{
			switch(eRequestType)
			{
				case eEXTERNAL_REQ_TYPE.InAppConsumable:
				{
					Debug.Log("Sucess");
					switch(strRequestedData)
					{
						// Each consumable product id from 1 to 5 adds a fixed amount to the coin
						// total saved under C1: 5000, 17000, 38500, 87000 or 195000. For example,
						// 1200 saved plus product 2 stores 18200. Ids outside this set change
						// nothing.
						case "1":
						{
							int Score=PlayerPrefs.GetInt("C1");
							Score+=5000;
							PlayerPrefs.SetInt("C1",Score);
							GUITextManager.instance.GUITextDisplay();
							// The first purchase of any product also sets IsAdsRemoved. Later
							// purchases skip this block because the flag is already 1.
							if(PlayerPrefs.GetInt("IsAdsRemoved")==0)
							{
								PlayerPrefs.SetInt("IsAdsRemoved",1);		
								Debug.Log("ads Removed");	
								GameObject removeAdsText=GameObject.Find("RemoveAdsText");
								if(removeAdsText!=null)
								{
									Debug.Log("Object is find");
									if(PlayerPrefs.GetInt("IsAdsRemoved")==1)
									{
										
										// The label is moved to layer 16 and its text emptied so
										// it no longer shows. It is found by name, so nothing
										// changes if it is not in the loaded scene.
										removeAdsText.layer=16;
										removeAdsText.guiText.text=string.Empty;
										
									}
									
								}
							}
							Debug.Log("added 5000");	
							
						}break;
						case "2":
						{
							int Score=PlayerPrefs.GetInt("C1");
							Score+=17000;
							PlayerPrefs.SetInt("C1",Score);
							GUITextManager.instance.GUITextDisplay();
							if(PlayerPrefs.GetInt("IsAdsRemoved")==0)
							{
								PlayerPrefs.SetInt("IsAdsRemoved",1);		
								Debug.Log("ads Removed");	
								GameObject removeAdsText=GameObject.Find("RemoveAdsText");
								if(removeAdsText!=null)
								{
									Debug.Log("Object is find");
									if(PlayerPrefs.GetInt("IsAdsRemoved")==1)
									{
										
										removeAdsText.layer=16;
										removeAdsText.guiText.text=string.Empty;
										
									}
									
								}
							}
							Debug.Log("added 17000");	
							
						}break;
						case "3":
						{
							int Score=PlayerPrefs.GetInt("C1");
							Score+=38500;
							PlayerPrefs.SetInt("C1",Score);
							GUITextManager.instance.GUITextDisplay();
							if(PlayerPrefs.GetInt("IsAdsRemoved")==0)
							{
								PlayerPrefs.SetInt("IsAdsRemoved",1);		
								Debug.Log("ads Removed");	
								GameObject removeAdsText=GameObject.Find("RemoveAdsText");
								if(removeAdsText!=null)
								{
									Debug.Log("Object is find");
									if(PlayerPrefs.GetInt("IsAdsRemoved")==1)
									{
										
										removeAdsText.layer=16;
										removeAdsText.guiText.text=string.Empty;
										
									}
									
								}
							}
							Debug.Log("added 38500");	
							
						}break;
						case "4":
						{
							int Score=PlayerPrefs.GetInt("C1");
							Score+=87000;
							PlayerPrefs.SetInt("C1",Score);
							GUITextManager.instance.GUITextDisplay();
							if(PlayerPrefs.GetInt("IsAdsRemoved")==0)
							{
								PlayerPrefs.SetInt("IsAdsRemoved",1);		
								Debug.Log("ads Removed");	
								GameObject removeAdsText=GameObject.Find("RemoveAdsText");
								if(removeAdsText!=null)
								{
									Debug.Log("Object is find");
									if(PlayerPrefs.GetInt("IsAdsRemoved")==1)
									{
										
										removeAdsText.layer=16;
										removeAdsText.guiText.text=string.Empty;
										
									}
									
								}
							}
							Debug.Log("added 87000");	
							
						}break;
						case "5":
						{
							int Score=PlayerPrefs.GetInt("C1");
							Score+=195000;
							PlayerPrefs.SetInt("C1",Score);
							GUITextManager.instance.GUITextDisplay();
							if(PlayerPrefs.GetInt("IsAdsRemoved")==0)
							{
								PlayerPrefs.SetInt("IsAdsRemoved",1);		
								Debug.Log("ads Removed");	
								GameObject removeAdsText=GameObject.Find("RemoveAdsText");
								if(removeAdsText!=null)
								{
									Debug.Log("Object is find");
									if(PlayerPrefs.GetInt("IsAdsRemoved")==1)
									{
										
										removeAdsText.layer=16;
										removeAdsText.guiText.text=string.Empty;
										
									}
									
								}
							}
							Debug.Log("added 195000");	
							
						}break;
				
					}
				}break;
				
				// Non-consumable product 1 is accepted but changes no saved data.
				case eEXTERNAL_REQ_TYPE.InAppNonConsumable:
				{
					switch(strRequestedData)
					{
						case "1":
						{
							
						}break;
					}
				}break;
				case eEXTERNAL_REQ_TYPE.RateApplication:
				{
					switch(strRequestedData)
					{
						case "1":
						{
							// Records that the rating request for option 1 completed, so it can be
							// read later from reviewCallComplete.
							PlayerPrefs.SetInt("reviewCallComplete",1);
								Debug.Log("RatingPopUp");
							
						}break;
					}	
				}break;
				
			}
		}
	}
	#endregion
	
}
