/*
 * Tracks one run's distance, coins, overtakes and score, and stores totals and leaderboards in
 * PlayerPrefs. Start registers the static _instance and reads the mission multiplier. Once
 * gameplay starts, Update adds distance when the tutorial is done, and it raycasts sideways for
 * passed cars unless the coin puller runs. Close passes raise a score popup and fill a nine-step
 * bar that raises _GameMultiplier. Init resets the per-run state, and callers invoke the
 * PlayerPrefs-writing methods themselves.
 */
using UnityEngine;
using System.Linq;
public class ScoreHandler : MonoBehaviour {
	
	public enum ScoreState{
		none,
		Score5,
		Score4,
		Score3,
		Score2,
		Score1
	}

	public static int _upgradeCountValue;
	public GameObject _Player;
	public GameObject CoinCollectionEffect;
	private GameObject CoinEffectPopUp;
	
	private Transform mMyTransform;
	
	public Vector3 mVPlayerStartPos;//Player Distence Finding Reference Position
	public float mfDistenceTravelled;//Player Distence Traveried
	public int _DiviceTotalDistenceTravelled;
	private int mfnextspeedIncrement;
	
	private float maddedDistence;
	public float mfPlayerDistenceTravelled;
	
	public PlayerController PlayerControllervar;
	public static ScoreHandler _instance;

	public float _playerScore;
	private string[] Playername = new string[10];//Key to add player name in Highscore table
	private int[] playerscore = new int[10];//Key to add player score in Highscore table
	
	public int Demoscore;
	public int HighScore;

	public Vector3 StartPlayerPos;
	private int mCoins;//Coins
	public int TotleCoins;//Coins
	public int CrossVehicleCount;
	public int RideTotleCoin;
	public int VehicalPassCount;
	public int ResurrectPowerUsedCount;
	public int ResurrectPowerUsedCountInSingalRide;
	public int _DeviceTotleCoin;
	public int TotleScoreIn1Ride;
	public int currentplayerscore;
	public int truckcoincollect;
	public bool IsCaughtByPolice;
	private int MissionMultiplierValue;
	private int temp;
	private int k;
	public int _CurrentFriendScore;
	public static int ResurrectCount;
	public ScoreState CurrentScoreState;
	/// <summary>
	/// 1 normally and 2 while the DoubbleScore power-up runs; it is the last factor of the score
	/// formula.
	/// </summary>
	public int currentDoubblecscore=1;
	public Transform RayCastReferencePoint;
	RaycastHit hit;
	
	private int WithOutCollideCount;
	public GameObject ScorePopUpManager;
	public int OverTakeCarCount;
	public int SkillGrabePoint;
	
	public bool _boolEvadePerSuit;
	public bool _boolGetBusted;
	public bool _boolGetCoinPuller;
	public bool _boolGetDoubbleScorer;
	public bool _boolGetBreakObject;
	
	public int MultiplierInnerGameCount;
	public int _GameMultiplier;
	public Renderer[] InnerMultiplierBar;

	private int CurrentHighscore;
	public bool OneTimeHighScoreDisplayEffect=true;

	private TutorialManager _tutorialinstance;
	private GamePlayHandler _gameplayhandlerinstance;
	private float CalculationScore;
	/// <summary>
	/// Score banked from earlier stretches, so the total can carry on after the double-score factor
	/// drops back to 1.
	/// </summary>
	private float mPreVscore;
	private int counter;
	/// <summary>
	/// _instance is only assigned here, so other scripts that read ScoreHandler._instance before
	/// this runs get whatever it held before. An object named Player must exist, or the Find call
	/// fails.
	/// </summary>
	void Start () {
		_instance=this;
		_tutorialinstance=TutorialManager.instance;
		_gameplayhandlerinstance=GamePlayHandler.instance;
		GetMultiplier();
		PlayerControllervar=GameObject.Find("Player").GetComponent<PlayerController>();
		mMyTransform=_Player.transform;
		mVPlayerStartPos=mMyTransform.position;
		StartPlayerPos=mVPlayerStartPos;

		CurrentScoreState=ScoreState.none;
		CurrentHighscore=PlayerPrefs.GetInt("HighScore2");
	}

	void Update(){
		if(_gameplayhandlerinstance._IsgameStart){
			if(_tutorialinstance.CheckTutorial==1){
				DistenceTravelled();
			}
			if(PlayerControllervar.runningPowerup!=PlayerController.PowerUp.CoinPuller){
				RayCastDetection();
			}
		}
	}
	/// <summary>
	/// The score is mPreVscore + (distance + coins*10) * (mission multiplier + game multiplier) *
	/// double factor. For example, distance 100, 5 coins, multipliers 1 and 0, and factor 1 give 0
	/// + 150*1*1 = 150.
	/// </summary>
	public void DistenceTravelled(){
		if(PlayerControllervar.runningPowerup==PlayerController.PowerUp.DoubbleScore){
			currentDoubblecscore=2;
			counter=1;
		}
		else{
			currentDoubblecscore=1;
			if(counter==1){
				// Runs on the first frame after double score ends and uses the previous frame's
				// distance. If the score is 300 from a base of 150 doubled, then 300 - 150 = 150
				// is banked. With a new base of 152, the next score is 302, so the doubled part is
				// kept.
				mPreVscore=_playerScore-((mfPlayerDistenceTravelled+TotleCoins*10)*(MissionMultiplierValue + _GameMultiplier)*currentDoubblecscore);
				counter=0;
			}
		}
		//Calculate distence travelled from last calculation work when player is on different x position
		mfDistenceTravelled+=Vector3.Distance(mMyTransform.position,mVPlayerStartPos);
		
		// Moving the reference point to the current position makes each frame add only its own
		// movement; Init puts it back at StartPlayerPos.
		mVPlayerStartPos=mMyTransform.position;
		//Ceiling up the travelled distence
		mfPlayerDistenceTravelled=Mathf.Ceil(mfDistenceTravelled);
		_playerScore=(mPreVscore+(mfPlayerDistenceTravelled+TotleCoins*10)*(MissionMultiplierValue + _GameMultiplier)*currentDoubblecscore);
		// Cleared once the new-high-score effect fires, so it plays at most once per run until
		// Init sets it again.
		if(OneTimeHighScoreDisplayEffect){
			NewHighScoreCheckCondition();
		}
	}
	
	private void NewHighScoreCheckCondition(){
		// Needs FirstTimeHighscoreEffect to be 1, which HighScoreManager sets after a high score
		// is first saved. CurrentHighscore comes from Start or Init and does not change during the
		// run.
		if(_playerScore>CurrentHighscore && PlayerPrefs.GetInt("FirstTimeHighscoreEffect")==1){
			SoundManager.instance.HighScorePlaySound();		
			PlayerControllervar.CollectableEffect(3);
			OneTimeHighScoreDisplayEffect=false;
		}
	}
	/// <summary>
	/// The first coin collected during the tutorial finishes tutorial step 5 and advances the
	/// tutorial. mCoins grows by the amount given, while RideTotleCoin counts calls whatever the
	/// amount.
	/// </summary>
	public void CoinsScore(int addedscore){

		if(_tutorialinstance.CheckTutorial==0 && !_tutorialinstance.Tutorial5Finished){
			_tutorialinstance.Tutorial5Finished=true;
			_tutorialinstance.TutorialHandler();
		}
		mCoins+=addedscore;
		TotleCoins=mCoins;
		RideTotleCoin++;
	}
	
	public void DeviceTotalDistenceTravelled(){
		// Keeps the longest single-run distance: the key is overwritten only when this run is
		// farther, with the value floored to an int.
		if(mfPlayerDistenceTravelled>PlayerPrefs.GetInt("DeviceTotalDistence"))
		{
			_DiviceTotalDistenceTravelled=Mathf.FloorToInt(mfPlayerDistenceTravelled);
			PlayerPrefs.SetInt("DeviceTotalDistence",_DiviceTotalDistenceTravelled);
		}
	}
	
	public void CoinsScoreManager(){
		// Adds this run's coins to the stored C1 total, so each call adds them again.
		_DeviceTotleCoin=TotleCoins+PlayerPrefs.GetInt("C1");
		PlayerPrefs.SetInt("C1",_DeviceTotleCoin);
	}
	
	public void HighScoreManager(){
		Debug.Log("======HighScore=====");
		// Scores are stored rounded up. The high score is sent through ExternalInterfaceHandler
		// only when it is beaten.
		PlayerPrefs.SetInt("CurrentScore",Mathf.CeilToInt(_playerScore));
		if(_playerScore>PlayerPrefs.GetInt("HighScore2"))
		{
			HighScore=Mathf.CeilToInt(_playerScore);
			PlayerPrefs.SetInt("HighScore2",HighScore);
			ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Score,HighScore.ToString(),null);
			if(PlayerPrefs.GetInt("FirstTimeHighscoreEffect")==0){
				PlayerPrefs.SetInt("FirstTimeHighscoreEffect",1);
			}
		}	
	}
	
	/// <summary>
	/// Keeps a ten-entry leaderboard in User0..User9 sorted from high to low. The new score goes
	/// into the first slot it beats, and each entry from that slot down moves one slot lower, so
	/// slot 9's entry falls off. For example, with 50, 40, 30 and a new 45, i is 1: 30 moves to
	/// slot 3, 40 to slot 2, and 45 goes into slot 1. Ties go below the existing score.
	/// </summary>
	public void UpdateScoreForPlayer(string CurrentPlayer,int CurrentPlayerScore)
	{
		for(int i=0;i<10;i++)
		{
			if(CurrentPlayerScore>PlayerPrefs.GetInt("User"+i+"score"))
			{
				if(i==9)
				{
					PlayerPrefs.SetInt("User"+i+"score",CurrentPlayerScore);
					PlayerPrefs.SetString("User"+i,CurrentPlayer);
					return;
				}
				for(int j=9;j>i;j--)
				{
					PlayerPrefs.SetInt("User"+j+"score",PlayerPrefs.GetInt("User"+(j-1)+"score"));
					PlayerPrefs.SetString("User"+j,PlayerPrefs.GetString("User"+(j-1)));
					if(j==i+1)
					{
						PlayerPrefs.SetInt("User"+(j-1)+"score",CurrentPlayerScore);
						PlayerPrefs.SetString("User"+(j-1),CurrentPlayer);
						return;
					}
				}
			}
		}
	}
	
	public void Init()
	{
		mPreVscore=0;
		counter=0;
		SkillGrabePoint=0;
		WithOutCollideCount=0;
		ResurrectCount=0;
		_upgradeCountValue=0;
		mVPlayerStartPos=StartPlayerPos;
		mCoins=0;
		TotleCoins=0;
		mfPlayerDistenceTravelled=0;
		mfDistenceTravelled=0;
		_playerScore=0;
		ResurrectPowerUsedCountInSingalRide=0;
		TotleScoreIn1Ride=0;
		currentDoubblecscore=1;
		OneTimeHighScoreDisplayEffect=true;
		OverTakeCarCount=0;		
		
		_boolEvadePerSuit=false;
		_boolGetBusted=false;
		_boolGetDoubbleScorer=false;
		_boolGetBreakObject=false;
		_boolGetCoinPuller=false;
		MultiplierInnerGameCount=0;
		_GameMultiplier=0;

		// InnerMultiplierBar needs at least nine entries.
		for(int i=0;i<9;i++){
			InnerMultiplierBar[i].enabled=false;	
		}
		// Re-read so the in-run high-score check compares against the latest saved value.
		CurrentHighscore=PlayerPrefs.GetInt("HighScore2");
	}
	
	public void PlayerCrosscarCount(){
		VehicalPassCount++;
	}
	
	/// <summary>
	/// A stored 0, which is also what a missing key reads as, becomes 1 and is saved, so the
	/// multiplier sum in the score formula is at least 1.
	/// </summary>
	public void GetMultiplier(){
		MissionMultiplierValue=PlayerPrefs.GetInt("MissionMultiPlier");
		if(MissionMultiplierValue==0){
			MissionMultiplierValue=1;
			PlayerPrefs.SetInt("MissionMultiPlier",MissionMultiplierValue);
		}
	}
	
	/// <summary>
	/// Copies the existing leaderboard keys into the private arrays and writes array values for
	/// keys that are still missing.
	/// </summary>
	public void SyncPlayerPrefs()
	{
		for(int i=0;i<10;i++)
		{
			if(PlayerPrefs.HasKey("User"+i))
			{
				Playername[i]=PlayerPrefs.GetString("User"+i);
			}
			else
			{
				PlayerPrefs.SetString("User"+i,Playername[i]);	
				print(PlayerPrefs.GetString("User"+i));
			}
		}
		
		for(int i=0;i<10;i++)
		{
			if(PlayerPrefs.HasKey("User"+i+"score"))
			{
				playerscore[i]=PlayerPrefs.GetInt("User"+i+"score");
			}
			else
			{
				PlayerPrefs.SetInt("User"+i+"score",playerscore[i]);	
			}
		}
	}
	
	public void DestroyLoadedCoinEffect(){
		if(CoinEffectPopUp!=null){
			Destroy(CoinEffectPopUp);	
		}		
	}

	private void RayCastDetection(){
		// The right ray reaches 10 units and the left ray 20. The left ray is cast only if the
		// right one misses, and hit holds the result of whichever ray struck.
		if(Physics.Raycast(RayCastReferencePoint.position,RayCastReferencePoint.right,out hit,10.0f) || Physics.Raycast(RayCastReferencePoint.position,-RayCastReferencePoint.right,out hit,20.0f)){

			// Only these collider names count. Closer passes score higher: up to 1.5 gives 5, 1.8
			// gives 4, 2.2 gives 3, 2.8 gives 2 and 3.2 gives 1, and anything farther counts as a
			// pass without coins. A distance of 2.0, for example, gives 3. Disabling the collider
			// stops the same car from counting again on later frames.
			if(hit.collider.name=="Audi Rs6" || hit.collider.name=="Mazda2" || hit.collider.name=="Camaro" || hit.collider.name=="TutorialCar(Clone)"){
				if(hit.distance<=1.5){
					ScorePopUpGenerate(5);
					hit.collider.enabled=false;
				}
				else
					if(hit.distance<=1.8){
					ScorePopUpGenerate(4);
						hit.collider.enabled=false;
				}
				else
					if(hit.distance<=2.2){
					ScorePopUpGenerate(3);
						hit.collider.enabled=false;
				}
				else
					if(hit.distance<=2.8){
					ScorePopUpGenerate(2);
						hit.collider.enabled=false;
				}
				else
					if(hit.distance<=3.2){
					ScorePopUpGenerate(1);
						hit.collider.enabled=false;
				}
				else{
					CrossWithOutCoins();
						hit.collider.enabled=false;
				}
				OverTakeCarCount++;
			}
		}
	}

	public int CrossWithOutCoins(){
		WithOutCollideCount++;
		return WithOutCollideCount;
	}

	/// <summary>
	/// Each call plays the pass sound and advances the multiplier bar. CurrentScoreState is set
	/// before the popup is created, so a GuiTextAssignmentManager starting inside it shows the
	/// matching digit.
	/// </summary>
	public void ScorePopUpGenerate(int Score){
		SoundManager.instance.VehicleCrossClipRun();
		CheckInnerGameMultiplier();
		switch(Score){
			case 5:
				CurrentScoreState=ScoreState.Score5;
				Instantiate(ScorePopUpManager);
			break;
			case 4:
				CurrentScoreState=ScoreState.Score4;
				Instantiate(ScorePopUpManager);
			break;
			case 3:
				CurrentScoreState=ScoreState.Score3;
				Instantiate(ScorePopUpManager);
			break;
			case 2:
				CurrentScoreState=ScoreState.Score2;
				Instantiate(ScorePopUpManager);
			break;
			case 1:
				CurrentScoreState=ScoreState.Score1;
				Instantiate(ScorePopUpManager);
			break;
		}
	}
	
	/// <summary>
	/// Each scoring pass lights one more of nine bar segments. The ninth pass raises
	/// _GameMultiplier, hides every segment and resets the count. For example, a count of 8 plus
	/// one pass lights index 8, adds 1 to the multiplier and returns the count to 0.
	/// </summary>
	private void CheckInnerGameMultiplier(){
		MultiplierInnerGameCount++;
		InnerMultiplierBar[MultiplierInnerGameCount-1].enabled=true;
		if(MultiplierInnerGameCount>=9){
			_GameMultiplier++;
			for(int i=0;i<9;i++){
				InnerMultiplierBar[i].enabled=false;	
			}
			Debug.Log(_GameMultiplier);
			MultiplierInnerGameCount=0;
		}
	}
}
