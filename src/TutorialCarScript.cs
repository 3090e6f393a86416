/*
 * Drives a traffic vehicle that moves forward, scores once when the player passes close, and can
 * change lane ahead of the player. Start caches references via init, then MiniTruckUnlock may
 * remove the vehicle at once. Update moves the car, checks a scoring radius of 10 under the
 * coin-pulling power-up and 5 otherwise, destroys the car once the camera passes it, and calls
 * AITurn for turning states. AITurn flashes an indicator, eases x toward the target lane and sets
 * yaw in two linear halves: up to _fMaxRotation at the midpoint, then back to _fMinRotation at the
 * target.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class TutorialCarScript : MonoBehaviour {

	void Awake()
	{
	PlayerControllervar = GameObject.Find ("Player").GetComponent<PlayerController>();
	}
	
	public enum AICarStatus
	{
		Idle,
		RightTurn,
		LeftTurn,
		RightLongTurn,
		LeftLongTurn,
		
	}
	
	public AICarStatus eAICarState;
	
	float _fMaxRotation = 4.0f;
	
	public PlayerController PlayerControllervar;
	public Transform _tLeftShinningIndicator;
	public Transform _tRightShinningIndicator;
	
	public float _fCarSpeed;
	public float _fIndicatorActivationD;
	
	Transform mtMytransform;
	
	float mfCarStartPos = 0;
	float mfDelayTime = 0.6f;
	
	public GameObject _player;
	
	float _fStartCarYRotation;
	
	float _fMinRotation = 0.0f;
	
	public float _mfAiCarActiveDistence = 0;
	
	public AIParentDestroy AIParentDestroyvar;
	
	public bool _IsOnceScore;
	
	public Transform mcam;

	public Transform _tLeftLight;
	public Transform _tRightLight;
	
	public int i,j;
	
	// Use this for initialization
	void Start () {
		
		init();
		MiniTruckUnlock();
	}
	
	
	// Update is called once per frame
	float mfCurrentTime;
	
	void Update () {
		
		// Moves along the car's own forward axis at half of _fCarSpeed; the pause flag stops it.
		if(!GamePlayHandler.instance.BikeMovePause)
			transform.Translate(Vector3.forward * _fCarSpeed * 0.5f * Time.deltaTime);
		else
			transform.Translate(Vector3.forward * 0 * 0.5f * Time.deltaTime);
		
		
		// Scoring, removal and turning run only once the player exists and the game has started.
		if(_player != null&&GamePlayHandler.instance._IsgameStart == true)
		{
			if(PlayerControllervar.runningPowerup == PlayerController.PowerUp.CoinPuller)
	        {
        		if(Vector3.Distance(mtMytransform.position,_player.transform.position) <= 10&&_IsOnceScore == false)
			    {
					
					// In mission 5 each vehicle scored while the power-up runs adds 100 to the
					// magnet coin tally.
					if(PlayerPrefs.GetInt ("CurrentSelectedMission") == 5)
					{
						GamePlayHandler.instance.MagnetCoinCollection += 100;
						print("magnetcoin"+GamePlayHandler.instance.MagnetCoinCollection);
					}
         			scorePopUpGeneration();
			    }
				else
				{}
			}
			else
			{
				if(Vector3.Distance(mtMytransform.position,_player.transform.position) <= 5&&_IsOnceScore == false)
				{
         			scorePopUpGeneration();
			    }
				else if(_player.transform.position.z - mtMytransform.position.z > 8&&_IsOnceScore == false && PlayerPrefs.GetInt ("CurrentSelectedMission") == 7)
				{
					CrosscarWithOutCoin();
				}
			}
	        
	        // Destroy takes effect at the end of the frame, so the turn logic below still runs
	        // once for this car.
	        if(mcam.position.z > mtMytransform.position.z)
			{
				ScoreHandler._instance.PlayerCrosscarCount();
				
				AIParentDestroyvar.TotalChildDestroyCount ++;
				
				Destroy(mtMytransform.gameObject);
			}
			
			// Idle vehicles keep driving straight.
			if(eAICarState == AICarStatus.Idle)
				return;
			
			if(eAICarState == AICarStatus.RightTurn)
			{
				// The sign of _fMaxRotation is forced to match the turn direction so peak yaw
				// points the way the car moves; long turns shift 8 units instead of 4.
				_fMaxRotation = Mathf.Abs(_fMaxRotation);
				
				AITurn(4);
			}
			else if(eAICarState == AICarStatus.LeftTurn)
			{
				_fMaxRotation = -Mathf.Abs(_fMaxRotation);
				AITurn(-4);
			}
			else if(eAICarState == AICarStatus.LeftLongTurn)
			{
				_fMaxRotation = -Mathf.Abs(_fMaxRotation);
				
				AITurn(-8);
			}
			else if(eAICarState == AICarStatus.RightLongTurn)
			{
				_fMaxRotation = Mathf.Abs(_fMaxRotation);
				AITurn(8);
			}
			
		}
	
		
	}
	
	void init()
	{
		mtMytransform = transform;
		
		_player = GameObject.Find("Player");
		
		// Without a "Player" object init returns before caching the camera and start pose; the
		// _player check in Update keeps the rest from running.
		if(_player == null)
			return;
		
		mfCurrentTime = Time.time;
		
		if(_tLeftShinningIndicator != null)
		_tLeftShinningIndicator.gameObject.SetActive(false);
		
		if(_tRightShinningIndicator != null)
		_tRightShinningIndicator.gameObject.SetActive(false);
		
		mcam = GameObject.Find("Main Camera").transform;
		
		// The lane change is measured from this x: target lane = mfCarStartPos + shift.
		mfCarStartPos = mtMytransform.position.x;
		
		_fStartCarYRotation = mtMytransform.eulerAngles.y;
		
		_IsOnceScore = false;
	}

	void AITurn (float _fLaneShiftingDistence)
	{
		if(_player != null)
		{
			
			// The indicator starts _fIndicatorActivationD units before the lane change, both
			// measured as the z gap ahead of the player.
			if(mtMytransform.position.z - _player.transform.position.z <= _mfAiCarActiveDistence + _fIndicatorActivationD)
			{
				TurnningIndicator();
			}
			
			if(mtMytransform.position.z - _player.transform.position.z <= _mfAiCarActiveDistence)
			{
				
				// Each frame covers about 1.2 * deltaTime of the remaining gap, so x approaches
				// the target lane gradually.
				float xpos = Mathf.Lerp(mtMytransform.position.x,mfCarStartPos + _fLaneShiftingDistence,Time.deltaTime * 1.2f);
				mtMytransform.position = new Vector3(xpos,mtMytransform.position.y,mtMytransform.position.z);
				
				if(eAICarState == AICarStatus.RightTurn || eAICarState == AICarStatus.RightLongTurn)
				{
					// Right turns move x upward, so before the midpoint yaw is rising and after it
					// falling.
					if(xpos <= ((mfCarStartPos + (mfCarStartPos + _fLaneShiftingDistence)) / 2))
					{
						CarTurningLinearEquation(xpos,_fLaneShiftingDistence);
					}
					else
					{
						BackCarTurningLinearEquation(xpos,_fLaneShiftingDistence);
					}
					
					
				}
				
				if(eAICarState == AICarStatus.LeftTurn || eAICarState == AICarStatus.LeftLongTurn)
				{
					// Left turns move x downward, so the comparison flips.
					if(xpos >= ((mfCarStartPos + (mfCarStartPos + _fLaneShiftingDistence)) / 2))
					{
						CarTurningLinearEquation(xpos,_fLaneShiftingDistence);
					}
					else
					{
						BackCarTurningLinearEquation( xpos, _fLaneShiftingDistence);
					}
					
					
				}
				
			}
			
		}
	}
	
		/// <summary>
		/// Example: start x 0, shift 4, max 4 gives midpoint 2 and slope 2, so at x = 1 the yaw is
		/// 2 degrees; for a left turn max -4 and shift -4 give yaw -2 at x = -1.
		/// </summary>
		void CarTurningLinearEquation( float CarCurrentpositionX, float movedistence)
		{
			
			float rateOfRotation = ((mfCarStartPos + movedistence) + mfCarStartPos) / 2;
			
			rateOfRotation = rateOfRotation - mfCarStartPos;
			rateOfRotation = (_fMaxRotation - _fMinRotation) / rateOfRotation;
			
			
			float rotation = rateOfRotation * (CarCurrentpositionX - mfCarStartPos);
			
			rotation = (rotation + _fMinRotation);
			
			mtMytransform.eulerAngles = new Vector3(mtMytransform.eulerAngles.x,rotation,mtMytransform.eulerAngles.z);
		}

		/// <summary>
		/// Mirrors the first half from max at the midpoint down to min at the target; with start 0,
		/// shift 4, max 4, x = 3 gives -2 * 1 + 4 = 2 degrees.
		/// </summary>
		void BackCarTurningLinearEquation(float CarCurrentpositionX1,float movedistence )
		{
			float rotationDrop = _fMinRotation - _fMaxRotation;
			float distanceFromMiddle = mfCarStartPos + movedistence - ((mfCarStartPos + movedistence) + mfCarStartPos) / 2;
			
			float rateOfRotation = rotationDrop / distanceFromMiddle;
			
			float rotation = rateOfRotation * (CarCurrentpositionX1 - ((mfCarStartPos + movedistence) + mfCarStartPos) / 2);
			
			rotation = (rotation + _fMaxRotation);
			
			mtMytransform.eulerAngles = new Vector3(mtMytransform.eulerAngles.x,rotation,mtMytransform.eulerAngles.z);
		}
	
	void TurnningIndicator()
	{
		if(eAICarState == AICarStatus.RightTurn || eAICarState == AICarStatus.RightLongTurn)
		{
			// Flashes at most once per 0.6 s: the light turns on, a coroutine turns it off 0.2 s
			// later, and the timer restarts.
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
			{}
			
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
			{}	
		}
		
	}
	
	/// <summary>
	/// Destroys the given object after 0.9 seconds.
	/// </summary>
	IEnumerator wait(GameObject loaded) 
	{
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
	
	void scorePopUpGeneration()
	{
		// With no ScoreHandler instance nothing happens and _IsOnceScore stays clear, so the check
		// repeats next frame.
		if(ScoreHandler._instance != null)
		{
			Instantiate(GamePlayHandler.instance.ScorePopUp,Camera.main.camera.WorldToViewportPoint( this.mtMytransform.position),GamePlayHandler.instance.ScorePopUp.transform.rotation);
			
			// Mission 3 counts scored vehicles named "Wood log truck".
			if(this.transform.gameObject.name  == "Wood log truck" && PlayerPrefs.GetInt("CurrentSelectedMission") == 3)
			{
				ScoreHandler._instance.truckcoincollect ++;
				print(""+ScoreHandler._instance.truckcoincollect);
			}
			
			// Scoring a vehicle in mission 7 while the count is at most 10 resets it and sets the
			// flag that stops CrosscarWithOutCoin from counting.
			if(GamePlayHandler.instance.CrossVehicleWithOutCoin <= 10 && PlayerPrefs.GetInt("CurrentSelectedMission") == 7)
			{
				GamePlayHandler.instance.CrossVehicleWithOutCoin = 0;
				GamePlayHandler.instance._bCrossVehicleWithOutCoin = true;
				
				print("now coins"+GamePlayHandler.instance.CrossVehicleWithOutCoin);
			}
			
			_IsOnceScore = true;
		}
	}
	
	void MiniTruckUnlock()
	{
		// When the stored NoTruckUnlock value is 1, a vehicle named "Goods truck" removes itself
		// at start, still counting toward the parent's destroy count.
		if(this.transform.gameObject.name == "Goods truck" && PlayerPrefs.GetInt("NoTruckUnlock") == 1)
		{
			AIParentDestroyvar.TotalChildDestroyCount ++;
			
			Destroy(this.transform.gameObject);
		}
	}
	
	void CrosscarWithOutCoin()
	{
		if(GamePlayHandler.instance._bCrossVehicleWithOutCoin == false)
		{
			GamePlayHandler.instance.CrossVehicleWithOutCoin ++;
			
			// Reaching 10 crossings stores CrossVehicleWithOutCoin = 1 in PlayerPrefs; setting
			// _IsOnceScore keeps each vehicle from counting twice.
			if(GamePlayHandler.instance.CrossVehicleWithOutCoin >= 10)
			{
				PlayerPrefs.SetInt("CrossVehicleWithOutCoin",1);
				
				print("complete the mission");
			}
			
			print("coin not collected"+GamePlayHandler.instance.CrossVehicleWithOutCoin);
			
			_IsOnceScore = true;
		}
		
	}
	
}
