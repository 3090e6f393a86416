/*
 * Drives one traffic car. Each frame it moves forward along its own axis at half of _fCarSpeed
 * unless bike movement is paused. After the game starts it also handles scoring, removal and
 * scripted lane changes. Start runs init to find the player and camera and record the start x,
 * then sets the sign of _fMaxRotation from eAICarState. For turning states, AITurn blinks the side
 * indicator when the car is within _mfAiCarActiveDistence plus _fIndicatorActivationD ahead of the
 * player. Inside _mfAiCarActiveDistence it also slides the car sideways while the two
 * linear-equation methods raise and lower its yaw.
 */
using System.Collections;
using UnityEngine;

public class AIHandler : MonoBehaviour {

	//For Ai Car Left Right Turning , use this index like:-
	// 0 - Ai car idle.
	// 1 - Ai car turns right, blinking the right indicator.
	// 2 - Ai car turns left, blinking the left indicator.
	// 3 - CarTurnLongRight.
	// 4 - CarTurnLongLeft.
	public enum AICarStatus {Idle, RightTurn, LeftTurn, RightLongTurn, LeftLongTurn}	// Dont modify this line

	private PlayerController PlayerControllervar;	

	public Transform _tLeftShinningIndicator;		// Left Side Shinning Indicator for Car
	public Transform _tRightShinningIndicator;		// Right Side Shinning Indicator for Car	

	public float _fCarSpeed;						// Ai Car Speed

	public float _fIndicatorActivationD;			// Car Shinning distence from player
	
	private Transform mtMytransform;				// Ai Car Mytransform
	
	/// <summary>
	/// Start x recorded in init; every lane-shift target and midpoint is measured from it.
	/// </summary>
	private float	mfCarStartPos;					// Ai Car Position	According to player
	
	private GameObject _player;						// Player Gameobject
	
	private float _fStartCarYRotation;				// Ai Car Initial  rotation
	
	/// <summary>
	/// Peak yaw in degrees, reached halfway through a lane shift; Start makes it positive for right
	/// turns and negative for left ones.
	/// </summary>
	private int _fMaxRotation = 4;					// Max Rotation of Car while turning.
	/// <summary>
	/// Yaw at both ends of a shift; at its default of 0 the car starts and ends the shift pointing
	/// straight ahead.
	/// </summary>
	private int _fMinRotation;						// Min Rotation of Car Before turning.	
	
	public float CoinCollectCarDistence;			// Ai Car Distence from player for Power Pull Sting Distence

	public float _mfAiCarActiveDistence;			// Ai Car Active Distence from player
	
	public AIParentDestroy AIParentDestroyvar;      // Script for Destring of Power Distence

	public bool _IsOnceScore;						// for ScoreUpdation
	
	public Transform mcam;							// camera transform
	
	public int i;
	
	public int j;
	
	private float mfDelayTime = 0.6f;				// Time Delay for blinking
	
	private float mfCurrentTime;					// CurrentTime
		
	public AICarStatus eAICarState = AICarStatus.Idle;	// Dont modfiy This

	public bool _IsCrossVehicleSound = false;		// for sound cross

	private float SelectedMission;					// Mission Detemination
	
	private GamePlayHandler _gameplayhandlervar;	// Script for GamePlayHandler

	private ScoreHandler _scorehandlervar;			// For Score Updation
	
	void Start ()
	{
		init ();
		_gameplayhandlervar = GamePlayHandler.instance;
		_scorehandlervar = ScoreHandler._instance;
		
		// Right states keep +4 degrees and left states get -4; Idle leaves the value as it is.
		if(eAICarState == AICarStatus.RightTurn)
		{
			_fMaxRotation = Mathf.Abs(_fMaxRotation);
		}
		else if (eAICarState == AICarStatus.LeftTurn)
		{
			_fMaxRotation = -Mathf.Abs(_fMaxRotation);
		}
		else if(eAICarState == AICarStatus.LeftLongTurn)
		{
			_fMaxRotation = -Mathf.Abs(_fMaxRotation);	
		}
		else if(eAICarState == AICarStatus.RightLongTurn)
		{
			_fMaxRotation = Mathf.Abs(_fMaxRotation);
		}
		
	}
	
	void Update ()
	{
		if(!_gameplayhandlervar.BikeMovePause)
		{
			mtMytransform.Translate(Vector3.forward * _fCarSpeed * 0.5f * Time.deltaTime);	// Ai Car Translatation in forward
		}
		else
		{
			mtMytransform.Translate(Vector3.forward * 0f * 0.5f * Time.deltaTime);	// Ai Car Translatation in forward
		}
		// The first car to run CarIstriggerOff clears the player's flag, so cars that update later
		// in the same frame do not see it.
		if(PlayerControllervar._bmaketriggerOff)
		{
			CarIstriggerOff();		
		}
		if (_gameplayhandlervar._IsgameStart)
		{
			if(PlayerControllervar.runningPowerup == PlayerController.PowerUp.CoinPuller)
			{
				// Each car awards 5 skill points once, on the first frame it is within 18 units of
				// the player while the coin-puller power-up runs; objects tagged PGeneratePoint
				// never score.
				if(Vector3.Distance(mtMytransform.position,_player.transform.position) <= 18)
				{
					if(!_IsOnceScore && transform.tag !="PGeneratePoint")
					{
						_scorehandlervar.SkillGrabePoint+=5;
						_scorehandlervar.ScorePopUpGenerate(5);
						_IsOnceScore = true;
					}
				}	
			}
			if(mtMytransform.position.z - mcam.position.z < 41)
			{
				if(!_IsCrossVehicleSound)
				{
					_IsCrossVehicleSound = true;	
				}
			}
			// Once the camera passes the car, it counts as crossed and as one destroyed child of
			// its parent group. Destroy acts at frame end, so the turn code below still runs this
			// frame.
			if(mcam.position.z > mtMytransform.position.z)
			{
				ScoreHandler._instance.PlayerCrosscarCount();
					AIParentDestroyvar.TotalChildDestroyCount+=1;
					Destroy(mtMytransform.gameObject);
					
			}
			if(eAICarState == AICarStatus.Idle)
			{
				return;
			}
			// Normal turns shift 4 units and long turns 8; the sign gives the direction.
			if(eAICarState == AICarStatus.RightTurn)
			{
				AITurn(4f);
			}
			else if (eAICarState == AICarStatus.LeftTurn)
			{
				AITurn(-4f);
			}
			else if(eAICarState == AICarStatus.LeftLongTurn)
			{
				AITurn(-8f);	
			}
			else if(eAICarState == AICarStatus.RightLongTurn)
			{
				AITurn(8f);
			}
		}
	}	
	void init()
	{
		_player = GameObject.Find("Player");
		mcam = GameObject.Find("Main Camera").transform;
		PlayerControllervar = _player.GetComponent<PlayerController>();
		mtMytransform = transform;		
		mfCurrentTime = Time.time;
		if(_tLeftShinningIndicator != null)
		{
			_tLeftShinningIndicator.gameObject.SetActive(false);
		}
				
		if(_tRightShinningIndicator != null)
		{
			_tRightShinningIndicator.gameObject.SetActive(false);
		}
		mfCarStartPos = mtMytransform.position.x;
		_fStartCarYRotation = mtMytransform.eulerAngles.y;
		SelectedMission = PlayerPrefs.GetInt("CurrentSelectedMission");
	}
	/// <summary>
	/// Distances are z differences from the player, so a car already behind the player still passes
	/// both checks. Lerp with a factor of Time.deltaTime * 1.2 closes about 2% of the gap per frame
	/// at 60 fps, so x approaches the lane without ever landing on it exactly.
	/// </summary>
	void AITurn(float _fLaneShiftingDistence)
	{
		if(mtMytransform.position.z - _player.transform.position.z <= _mfAiCarActiveDistence+_fIndicatorActivationD)
		{
			TurnningIndicator();
		}
		if(mtMytransform.position.z - _player.transform.position.z <= _mfAiCarActiveDistence)
		{
			float CarCurrentpositionX = Mathf.Lerp(mtMytransform.position.x , mfCarStartPos+_fLaneShiftingDistence, Time.deltaTime * 1.2f);
			mtMytransform.position = new Vector3(CarCurrentpositionX , mtMytransform.position.y , mtMytransform.position.z);
		
			if(eAICarState == AICarStatus.RightTurn || eAICarState == AICarStatus.RightLongTurn)
			{
				// Yaw climbs before the midpoint and falls after it. Example: start x 2 and offset
				// 4 give a midpoint of 4.
				if(CarCurrentpositionX <= ((mfCarStartPos + (mfCarStartPos +_fLaneShiftingDistence)) /2))		// comparison of middle position of Car
				{
					CarTurningLinearEquation(CarCurrentpositionX,_fLaneShiftingDistence);
				}
				else
				{
					BackCarTurningLinearEquation(CarCurrentpositionX,_fLaneShiftingDistence);
				}
			}
			else if(eAICarState == AICarStatus.LeftTurn || eAICarState == AICarStatus.LeftLongTurn)
			{
				// Left shifts move x downward, so the first half is x at or above the midpoint;
				// start 2 and offset -4 give a midpoint of 0.
				if(CarCurrentpositionX >= ((mfCarStartPos + (mfCarStartPos +_fLaneShiftingDistence))/2))	// comparison of middle position of Car
				{
					CarTurningLinearEquation(CarCurrentpositionX,_fLaneShiftingDistence);
				}
				else
				{
					BackCarTurningLinearEquation(CarCurrentpositionX,_fLaneShiftingDistence);	
				}
			}
		}
	}
	
	/// <summary>
	/// Yaw rises linearly from _fMinRotation at the start x to _fMaxRotation at the midpoint.
	/// Example: start 2, offset 4 and max 4 give a rate of 4 / (4 - 2) = 2, so x = 3 yields 2
	/// degrees. For offset -4 and max -4 the rate is -4 / (0 - 2) = 2, so x = 1 yields -2. The
	/// result replaces the car's heading outright.
	/// </summary>
	void CarTurningLinearEquation(float CarCurrentpositionX, float movedistence)		// Ai Car shifting Linera Equation function
	{
		float rateOfRotation =	(_fMaxRotation - _fMinRotation)/((mfCarStartPos +movedistence + mfCarStartPos)/2 - mfCarStartPos);
		float rotation = rateOfRotation *(CarCurrentpositionX - mfCarStartPos);
		rotation+=_fMinRotation;
		mtMytransform.eulerAngles = new Vector3(mtMytransform.eulerAngles.x,rotation, mtMytransform.eulerAngles.z);
	}
		
	/// <summary>
	/// Yaw falls linearly from _fMaxRotation at the midpoint to _fMinRotation at the target.
	/// Example: start 2 and offset 4 give a rate of (0 - 4) / (6 - 4) = -2, so x = 5 yields 2
	/// degrees and x = 6 yields 0.
	/// </summary>
	void BackCarTurningLinearEquation(float CarCurrentpositionX1, float movedistence)	// Ai Car shifting Linera Equation function
	{		
		float rateOfRotation = (_fMinRotation - _fMaxRotation)/(mfCarStartPos+movedistence- (mfCarStartPos + movedistence + mfCarStartPos)/2);
		float rotation = rateOfRotation *(CarCurrentpositionX1 - (mfCarStartPos +movedistence + mfCarStartPos)/2);
		rotation+=_fMaxRotation;
		mtMytransform.eulerAngles = new Vector3(mtMytransform.eulerAngles.x, rotation, mtMytransform.eulerAngles.z);
	}
	void CarTurningLinearEquation1(float CarCurrentpositionX, float movedistence)		// Ai Car shifting Linera Equation function
	{
		print("maxrot"+_fMaxRotation);
		float rateOfRotation =	(_fMaxRotation - (_fMinRotation))/((mfCarStartPos +movedistence + mfCarStartPos)/2 - mfCarStartPos);
		float rotation = rateOfRotation *(CarCurrentpositionX - mfCarStartPos);
		rotation+=_fMinRotation;
		if(rotation > 0)
		{
			rotation = -rotation;
		}
		mtMytransform.eulerAngles = new Vector3(mtMytransform.eulerAngles.x,rotation, mtMytransform.eulerAngles.z);
	}
		
	void BackCarTurningLinearEquation2(float CarCurrentpositionX1, float movedistence)	// Ai Car shifting Linera Equation function
	{		
		float rateOfRotation = (_fMinRotation - _fMaxRotation)/(mfCarStartPos+movedistence- (mfCarStartPos + movedistence + mfCarStartPos)/2);
		Debug.Log(rateOfRotation);
		float rotation = rateOfRotation *(CarCurrentpositionX1 - (mfCarStartPos +movedistence + mfCarStartPos)/2);
		rotation+=_fMaxRotation;
		Debug.Log(rotation);
		mtMytransform.eulerAngles = new Vector3(mtMytransform.eulerAngles.x, rotation, mtMytransform.eulerAngles.z);
	}
	
	/// <summary>
	/// Once more than mfDelayTime (0.6 s) has passed since the last flash, the indicator turns on
	/// and a coroutine turns it off 0.2 s later, so it is lit roughly 0.2 s in every 0.6 s. The
	/// timer resets only when the indicator exists. Any state other than a right turn uses the left
	/// indicator.
	/// </summary>
	void  TurnningIndicator()	// Ai Car shinning Indicator function
	{
		if (eAICarState == AICarStatus.RightTurn || eAICarState == AICarStatus.RightLongTurn)
		{
			if (Time.time - mfCurrentTime > mfDelayTime)
			{
				if(_tRightShinningIndicator != null)
				{
					_tRightShinningIndicator.gameObject.SetActive(true);
					StartCoroutine(RightIndicatorOff());
					mfCurrentTime = Time.time;
				}
			}
			else
			{	
							
			}
		}
		else
		{
			if (Time.time - mfCurrentTime > mfDelayTime)
			{
				if(_tLeftShinningIndicator != null)
				{
					_tLeftShinningIndicator.gameObject.SetActive(true);
					StartCoroutine(LeftIndicatorOff());					
					mfCurrentTime = Time.time;
				}
				
			}
			else
			{	
							
			}
		}
	}
	IEnumerator wait(GameObject loaded){
		yield return new WaitForSeconds(0.9f);
		Destroy(loaded);
	}
	IEnumerator RightIndicatorOff()
		{
		
			yield return new WaitForSeconds(0.2f);
			_tRightShinningIndicator.gameObject.SetActive(false);
	
	}
	IEnumerator LeftIndicatorOff()
		{
		
			yield return new WaitForSeconds(0.2f);
			_tLeftShinningIndicator.gameObject.SetActive(false);
	
	}
	/// <summary>
	/// Awards 5 coins and marks the car as scored. In mission 3 the two named trucks also raise the
	/// truck count. In mission 7 a no-coin counter at 10 or less is reset and the handler flag is
	/// set, which stops CrosscarWithOutCoin from counting.
	/// </summary>
	void scorePopUpGeneration()
	{
		
		if(_scorehandlervar != null)
		{
							
			_scorehandlervar.CoinsScore(5);
			
			if(transform.gameObject.name == "Wood log truck" || transform.name == "Goods truck")
			{
				if(SelectedMission == 3)
				{
					_scorehandlervar.truckcoincollect++;
					
					print(""+_scorehandlervar.truckcoincollect);
				}
			}
			if(_gameplayhandlervar.CrossVehicleWithOutCoin <= 10 && SelectedMission == 7)
			{
				_gameplayhandlervar.CrossVehicleWithOutCoin = 0;
				_gameplayhandlervar._bCrossVehicleWithOutCoin = true;
				print("now coins"+_gameplayhandlervar.CrossVehicleWithOutCoin);
			}
			_IsOnceScore = true;
		}
	}
	/// <summary>
	/// While the handler flag is false, counts cars passed without a coin; at 10 or more it stores
	/// 1 under the CrossVehicleWithOutCoin pref.
	/// </summary>
	void CrosscarWithOutCoin()
	{
		if(_gameplayhandlervar._bCrossVehicleWithOutCoin == false)
		{
			_gameplayhandlervar.CrossVehicleWithOutCoin++;
			if(_gameplayhandlervar.CrossVehicleWithOutCoin >= 10)
			{
				PlayerPrefs.SetInt("CrossVehicleWithOutCoin",1);
				print("complete the mission");
			}
			print("coin not collected"+_gameplayhandlervar.CrossVehicleWithOutCoin);
			_IsOnceScore = true;
		}
	}
	/// <summary>
	/// Makes the car's collider solid and clears the player's flag so that the request is handled
	/// only once.
	/// </summary>
	public void CarIstriggerOff()
	{
		if(transform.collider!=null)
		{
			transform.collider.isTrigger = false;
		}
		PlayerControllervar._bmaketriggerOff = false;
	}
}
