/*
 * Drives an in-game tutorial that runs while the stored TutorialChecKey is 0. TutorialHandler
 * checks eight step flags in order and loads the screen for the first unfinished step onto
 * GameplayTutorialManager(Clone). Some steps set a Loading flag, so Update marks them finished
 * after two seconds and calls TutorialHandler again. Step 5 ends through ScoreHandler.CoinsScore.
 * After step 8, the screens close, the key is stored as 1 and the flags reset. InIt restarts the
 * tutorial after 1.5 seconds.
 */
using UnityEngine;
using System.Collections;

public class TutorialManager : MonoBehaviour {

	public static TutorialManager instance;
	public bool _AnimationCompleted;
	public GameObject TutorialCar;
	public GameObject TutorialScreen;
	public GameObject player;
	public bool Tutorial1Finished ;
	public bool Tutorial2Finished ;
	public bool Tutorial3Finished ;
	public bool Tutorial4Finished ;
	public bool Tutorial5Finished ;
	public bool Tutorial6Finished ;
	public bool Tutorial7Finished ;
	public bool Tutorial8Finished ;
	public bool TutorialFinished ;
	public bool TutorialCompletionCheck;
	public float LoadingTime;
	public bool Loading;
	public bool Loading1;
	public bool Loading3;
	public bool Loading4;
	public bool Loading2;
	/// <summary>
	/// Holds 0 while the tutorial should run and 1 once it is done; ScoreHandler adds distance only
	/// when it is 1.
	/// </summary>
	public int CheckTutorial;

	public GamePlayHandler _gameplayhandlervar;
	void Start () {
		instance=this;
		CheckTutorialCondition();
	}
	
	void Update () {

		if(CheckTutorial==0 && _gameplayhandlervar._IsgameStart){
			// While step 5 waits for a coin, spawns a tutorial car 300 units ahead of the player
			// on z, at x and y 0, whenever no TutorialCar(Clone) is found.
			if(Tutorial4Finished && _gameplayhandlervar._IsgameStart && !Tutorial5Finished && GameObject.Find("TutorialCar(Clone)")==null){
				Debug.Log("inside");
				Vector3 PosOfTutorialCar=new Vector3(0,0,player.transform.position.z+300);
				Instantiate(TutorialCar,PosOfTutorialCar,TutorialCar.transform.rotation);
			}
			// All five Loading flags share LoadingTime. Each adds deltaTime, and once the total
			// passes 2 seconds it marks its step finished, clears the timer and advances the
			// tutorial.
			if(Loading)
			{
				LoadingTime+=Time.deltaTime;
				if(LoadingTime>2.0f){
					Tutorial2Finished=true;
					LoadingTime=0;
					Loading=false;
					TutorialHandler();
				}
			}
			if(Loading1)
			{
				LoadingTime+=Time.deltaTime;
				if(LoadingTime>2.0f){
					Tutorial4Finished=true;
					LoadingTime=0;
					Loading1=false;
					TutorialHandler();
				}
			}
			if(Loading2)
			{
				LoadingTime+=Time.deltaTime;
				if(LoadingTime>2.0f){
					Tutorial6Finished=true;
					LoadingTime=0;
					Loading2=false;
					TutorialHandler();
				}
			}
			if(Loading3)
			{
				LoadingTime+=Time.deltaTime;
				if(LoadingTime>2.0f){
					Tutorial7Finished=true;
					LoadingTime=0;
					Loading3=false;
					TutorialHandler();
				}
			}
			if(Loading4)
			{
				LoadingTime+=Time.deltaTime;
				if(LoadingTime>2.0f){
					Tutorial8Finished=true;
					LoadingTime=0;
					Loading4=false;
					TutorialHandler();
				}
			}
		}
	}
	
	/// <summary>
	/// Each block needs all earlier steps finished and its own step unfinished, so at most one
	/// block acts per call. The first step spawns the tutorial prefab only when none exists.
	/// </summary>
	public void TutorialHandler(){
		if(CheckTutorial==0){
			// Steps 2 onward act only when this object is found; without it, only the first-step
			// block can run.
			GameObject _tutorialmanagerinstance=GameObject.Find("GameplayTutorialManager(Clone)");
			//TutorialStartScreen
			if(!Tutorial1Finished && _tutorialmanagerinstance==null)
			{
				TutorialManagerGenerator();//Call TutorialSetup instantiator
			}
			
			//AwesomeScreen
			if(Tutorial1Finished && !Tutorial2Finished && _tutorialmanagerinstance!=null)
			{
				_tutorialmanagerinstance.GetComponent<ScreenManager>().LoadScreen("TutorialAwesomScreen");
				Loading=true;
			}
			
			
			//Tap To Boost Screen
			if(Tutorial1Finished && Tutorial2Finished && !Tutorial3Finished && _tutorialmanagerinstance!=null)
			{
				_tutorialmanagerinstance.GetComponent<ScreenManager>().LoadScreen("TutorialTapToBoostScreen");
			}
			
			//GoodRideScreen
			if(Tutorial1Finished && Tutorial2Finished && Tutorial3Finished && !Tutorial4Finished && _tutorialmanagerinstance!=null)
			{
				_tutorialmanagerinstance.GetComponent<ScreenManager>().LoadScreen("TutorialGoodRideScreen");
				Loading1=true;
			}
			
			//Collect Money Screen
			if(Tutorial1Finished && Tutorial2Finished && Tutorial3Finished && Tutorial4Finished && !Tutorial5Finished && _tutorialmanagerinstance!=null)
			{
				_tutorialmanagerinstance.GetComponent<ScreenManager>().LoadScreen("CollectMoneyScreen");
			}
			
			//MoneyCollectedScreen
			if(Tutorial1Finished && Tutorial2Finished && Tutorial3Finished && Tutorial4Finished && Tutorial5Finished && !Tutorial6Finished && _tutorialmanagerinstance!=null)
			{
				_tutorialmanagerinstance.GetComponent<ScreenManager>().LoadScreen("TutorialMoneyCollectedScreen");
				Loading2=true;
			}
			
			//CompleteMissionToGetHighScoreScreen
			if(Tutorial1Finished && Tutorial2Finished && Tutorial3Finished && Tutorial4Finished && Tutorial5Finished && Tutorial6Finished && !Tutorial7Finished && _tutorialmanagerinstance!=null)
			{
				_tutorialmanagerinstance.GetComponent<ScreenManager>().LoadScreen("CompleteMissionToGetHighScoreScreen");
				Loading3=true;
			}
			
			//YouAreReadyTutorialScreen
			if(Tutorial1Finished && Tutorial2Finished && Tutorial3Finished && Tutorial4Finished && Tutorial5Finished && Tutorial6Finished && Tutorial7Finished && !Tutorial8Finished && _tutorialmanagerinstance!=null)
			{
				_tutorialmanagerinstance.GetComponent<ScreenManager>().LoadScreen("YouAreReadyTutorialScreen");
				Loading4=true;
			}
			// Stores the key as 1 and calls CheckTutorialCondition, which sets CheckTutorial to 1
			// and resets the flags, so no block runs again.
			if(Tutorial1Finished && Tutorial2Finished && Tutorial3Finished && Tutorial4Finished && Tutorial5Finished && Tutorial6Finished && Tutorial7Finished && Tutorial8Finished && !TutorialFinished && _tutorialmanagerinstance!=null)
			{
				_tutorialmanagerinstance.GetComponent<ScreenManager>().closeScreenManager();
				// Moves ScoreHandler's distance reference to the player's current position, so
				// movement made during the tutorial is not added once distance counting starts.
				ScoreHandler._instance.mVPlayerStartPos=ScoreHandler._instance._Player.transform.position;
				PlayerPrefs.SetInt("TutorialChecKey",1);
				CheckTutorialCondition();
			}	
		}

	}
	
	public void TutorialManagerGenerator(){
		Instantiate(TutorialScreen);
	}
	
	/// <summary>
	/// Waits 1.5 seconds in a coroutine, clears every flag and calls TutorialHandler, which spawns
	/// the first screen if CheckTutorial is still 0.
	/// </summary>
	public void InIt(){
		StartCoroutine(waitfortutorialstart());
	}
	
	
	IEnumerator waitfortutorialstart(){
		yield return new WaitForSeconds(1.5f);
		ResetTutorial();
		TutorialHandler();
	}
	
	private void ResetTutorial(){
		Tutorial1Finished=false;
		Tutorial2Finished=false;
		Tutorial3Finished=false;
		Tutorial4Finished=false;
		Tutorial5Finished=false;
		Tutorial6Finished=false;
		Tutorial7Finished=false;
		Tutorial8Finished=false;
		TutorialFinished=false;
		_AnimationCompleted=false;
		Loading=false;
		Loading1=false;
		Loading2=false;
		Loading3=false;
		Loading4=false;
		LoadingTime=0;		
	}
	
	/// <summary>
	/// GetInt returns 0 for a missing key, so the tutorial is on until the key is stored as 1.
	/// </summary>
	public void CheckTutorialCondition(){
		CheckTutorial=PlayerPrefs.GetInt("TutorialChecKey");
			ResetTutorial();
	}
}
