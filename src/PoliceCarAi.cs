/*
 * Chases the player from behind during a police pursuit. Start shows the player's pursuit overlay
 * fully transparent. After the game starts, each physics step pulses the red and blue tints,
 * pulses the overlay and counts time while the player is less than 200 units ahead. Once that time
 * exceeds 15 s, the player is busted. If the player gets more than 200 units ahead, the siren
 * stops, an evade popup appears and the car counts itself destroyed in its parent group. Meanwhile
 * the car speeds up to just above the player's speed, and when a raycast ahead hits a tagged
 * traffic car it changes lane through CarMove.
 */
using UnityEngine;
using System.Collections;

public class PoliceCarAi : MonoBehaviour {
	public enum PoliceCarStatus	{Idle, LeftmiddlePath, RightMiddlePath, LeftPath, RightPath, MiddleLeftPath, MiddleRightPath,};
	public GameObject PoliceChessEffect;
	
	// Police Car speed
	private float _fCarSpeed = 20.0f;
	public int PoliceCarSpeed;
	
	/// <summary>
	/// x where the current lane change began; set by the raycast from the tag of the car it hits.
	/// </summary>
	public float mfCarStartPos;
	
	public GameObject _player;	
	private bool policecarActivation;
	private bool PoliceCarMove;
	
	/// <summary>
	/// True while the chase runs; once a bust sets it false, FixedUpdate does nothing more.
	/// </summary>
	private bool mIsPlayerDying=true;
	
	/// <summary>
	/// Peak yaw in degrees during a lane change; its sign is set every step from the current path
	/// state.
	/// </summary>
	private float _fMaxRotation = 8f;
	private float _fMinRotation;
	
	public GameObject RedBlinlingIndicator;
	public GameObject BlueBlinkingIndicator;
	
	public Material o1;
	
	public PoliceCarStatus CurrentPoliceCarStaus;
	
	public AIParentDestroy AIParentDestroyvar;
	
	/// <summary>
	/// Seconds the player has spent ahead of this car and within 200 units; more than 15 ends the
	/// run.
	/// </summary>
	public float PoliceRangeTime;
	
	public float GF;
	
	public Transform mcam;
	
	public bool _bOncePopUP;
	
	public Transform mtMytransform;
	
	public GameObject EvadeFromPolicePopUp;
	
	private GamePlayHandler _gameplayhandlerinstance;
	
	private PlayerController _playercontrolervar;	
	void Start () 
	{
		_gameplayhandlerinstance = GamePlayHandler.instance;
		_playercontrolervar = GameObject.Find("Player").GetComponent<PlayerController>();
		_playercontrolervar.PoliceChessEffect.SetActive(true);
		// Lerp between two equal colors returns that same color, so the overlay starts with alpha
		// 0 and cannot be seen.
		_playercontrolervar.PoliceChessEffect.guiTexture.color = Color.Lerp(new Color(128, 128, 128, 0f), new Color(128, 128, 128, 0), 1);
		mtMytransform = transform;
		CurrentPoliceCarStaus = PoliceCarStatus.Idle;
		_player = GameObject.Find("Player");
		mcam = GameObject.Find("Main Camera").transform;
		PoliceCarSpeed = 1;
		_bOncePopUP = true;
	}
	
	/// <summary>
	/// Runs on the physics step, where Time.deltaTime returns the fixed step length.
	/// </summary>
	void FixedUpdate () 
	{	
		if(_gameplayhandlerinstance._IsgameStart)
		{
			if(mIsPlayerDying)
			{
				PoliceCarAiCarIndicatorBlinking();
				if((_player.transform.position.z - mtMytransform.position.z) < 200 )
				{
					if(_player.transform.position.z > mtMytransform.position.z)
					{
						// _bOncePopUP limits the pursuit popup and siren to the first step of the
						// chase.
						if(_bOncePopUP == true)
						{
							PlayerController.instance.PopUP("EvadePersuit");	
							SoundManager.instance.PoliceChessRun();
							Debug.Log("Police Chess Sound");
							_bOncePopUP = false;
						}
						
						// Alpha ping-pongs between 0 and 0.5, completing one full pulse every 0.5
						// s.
						_playercontrolervar.PoliceChessEffect.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, Mathf.PingPong(Time.time*2, 0.5f));
						
						PoliceRangeTime += Time.deltaTime;
						// Time accumulates only while the player is ahead and within the band, and
						// it is never reset, so separate stretches add up toward the 15 s.
						if(PoliceRangeTime > 15 && mIsPlayerDying == true)
						{
							_playercontrolervar.PopUP("Busted");
							GameObject.Find("GUIHandler").GetComponent<ScreenManager>().DisableInput();
							_gameplayhandlerinstance._bIsPoliceActive = false;
							_fCarSpeed = 0f;
							_playercontrolervar.SetObjectsAfterPlayerDie();
							mIsPlayerDying = false;
							// The coroutine waits 1 s, hides the overlay, zeroes PoliceCarSpeed
							// and stops the game; the return skips movement for this step.
							StartCoroutine(wait());
							return;
						}
					}
					else
					{
					}	
				}
				// The player is more than 200 units ahead, so the chase is lost. Destroy acts
				// after this step, so the movement and raycast below still run once.
				if((_player.transform.position.z - mtMytransform.position.z) > 200 )
				{
					if(_player.transform.position.z > mtMytransform.position.z)
					{
						SoundManager.instance.PoliceChessRunStop();
						_playercontrolervar.PoliceChessEffect.guiTexture.color = Color.Lerp(new Color(128, 128, 128, 0f), new Color(128, 128, 128, 0f), 1);
						_playercontrolervar.PoliceChessEffect.SetActive(false);
						_gameplayhandlerinstance._bIsPoliceActive = false;
						EvadePlayer();
						AIParentDestroyvar.TotalChildDestroyCount+=1;
						Destroy(transform.gameObject);
					}
				}
				if((_player.transform.position.z - mtMytransform.position.z) > 0 )
				{
					if(_player.transform.position.z > mtMytransform.position.z)
					{
						// Gains 260 units per second each second while behind, capped at 0.1 above
						// the player's forward speed. Example: starting from 20 and chasing a
						// player at 30, the cap is reached after about 0.04 s.
						_fCarSpeed +=Time.deltaTime*260;
						if(_fCarSpeed >= _player.GetComponent<PlayerController>()._fPlayerForwardSpeed)
						{
							_fCarSpeed = _player.GetComponent<PlayerController>()._fPlayerForwardSpeed + .1f;
						}
					}
				}
		
				// PoliceCarSpeed is 1 from Start and 0 after a bust.
				mtMytransform.Translate(Vector3.forward * _fCarSpeed * PoliceCarSpeed * Time.deltaTime);
				
				// These checks are independent ifs; CarMove may reset the state to Idle, and later
				// checks in the same step then see Idle.
				if(CurrentPoliceCarStaus == PoliceCarStatus.LeftmiddlePath)
				{
					_fMaxRotation = Mathf.Abs(_fMaxRotation);
					CarMove(4);
					
				}
				if(CurrentPoliceCarStaus == PoliceCarStatus.RightMiddlePath)
				{
					_fMaxRotation = -Mathf.Abs(_fMaxRotation);
					CarMove(-4);
					
				}
				if(CurrentPoliceCarStaus == PoliceCarStatus.LeftPath)
				{
					_fMaxRotation = Mathf.Abs(_fMaxRotation);
					CarMove(0);
					
				}
				if(CurrentPoliceCarStaus == PoliceCarStatus.RightPath)
				{
					_fMaxRotation = -Mathf.Abs(_fMaxRotation);
					CarMove(0);
					
				}
				if(CurrentPoliceCarStaus == PoliceCarStatus.MiddleLeftPath)
				{
					_fMaxRotation = Mathf.Abs(_fMaxRotation);
					CarMove(4);
					
				}
				if(CurrentPoliceCarStaus == PoliceCarStatus.MiddleRightPath)
				{
					_fMaxRotation = -Mathf.Abs(_fMaxRotation);
					CarMove(-4);
				}
				
				RaycastHit hit;
				// Casts 32 units along the player's forward direction, not the police car's; the
				// tag of the car hit picks the lane change and its start x.
				if (Physics.Raycast (transform.position,_player.transform.forward,out hit, 32)) 
				{    	
					if (hit.collider.tag == "LeftAiCar" ) 
					{
						CurrentPoliceCarStaus = PoliceCarStatus.LeftPath;
						mfCarStartPos = -4;
					}
					if (hit.collider.tag == "LeftMiddleAiCar") 
					{
						CurrentPoliceCarStaus = PoliceCarStatus.LeftmiddlePath;
						mfCarStartPos = -4;	
					}
					if (hit.collider.tag == "RightMiddleAiCar") 
					{
						CurrentPoliceCarStaus = PoliceCarStatus.RightMiddlePath;
						mfCarStartPos = 4;
					}
					if (hit.collider.tag == "RightAiCar")
					{
						CurrentPoliceCarStaus = PoliceCarStatus.RightPath;
						mfCarStartPos = 4;
					}
					if (hit.collider.tag == "MiddleLeft")
					{
						CurrentPoliceCarStaus = PoliceCarStatus.MiddleLeftPath;
						mfCarStartPos = 0;	
					}
					if (hit.collider.tag == "MiddleRight")
					{
						CurrentPoliceCarStaus = PoliceCarStatus.MiddleRightPath;
						mfCarStartPos = 0;
					}
			
				}
			}
		}
	}		
	/// <summary>
	/// Eases x toward the target lane with Lerp at a factor of Time.deltaTime * 3, about 6% of the
	/// gap per step at a 0.02 s fixed step, and sets the yaw from the ramp methods. Their second
	/// argument is the signed offset from mfCarStartPos to the target. LeftmiddlePath starts at -4
	/// and aims at 4, so it passes 8; LeftPath starts at -4 and aims at 0, so it passes 4.
	/// </summary>
	void CarMove(int target)
	{
		float CarCurrentpositionX = Mathf.Lerp(mtMytransform.position.x , target, Time.deltaTime * 3);
		mtMytransform.position = new Vector3(CarCurrentpositionX , mtMytransform.position.y , mtMytransform.position.z);
		if(CurrentPoliceCarStaus == PoliceCarStatus.LeftmiddlePath)
		{
			// Example: LeftmiddlePath from -4 to 4 has a midpoint of 0, so yaw climbs while x is
			// at or below 0.
			if(CarCurrentpositionX <= ((mfCarStartPos + target) /2 ))		// comparison of middle position of Car
			{
				PoliceCarTurningLinearEquation(CarCurrentpositionX,target+4);	
			}
			else
			{
				PoliceBackCarTurningLinearEquation(CarCurrentpositionX,target+4);				
			}
		}
		else if(CurrentPoliceCarStaus == PoliceCarStatus.LeftPath)
		{
			if(CarCurrentpositionX <= ((mfCarStartPos + target) /2) )		// comparison of middle position of Car
			{
				PoliceCarTurningLinearEquation(CarCurrentpositionX,target+4);
			}
			else
			{
				PoliceBackCarTurningLinearEquation(CarCurrentpositionX,target+4);
			}
		}
		else if(CurrentPoliceCarStaus == PoliceCarStatus.MiddleLeftPath)
		{
			if(CarCurrentpositionX <= ((mfCarStartPos + target) /2 ))		// comparison of middle position of Car
			{
				PoliceCarTurningLinearEquation(CarCurrentpositionX,target);
			}
			else
			{
				PoliceBackCarTurningLinearEquation(CarCurrentpositionX,target);
			}
		}
		else if(CurrentPoliceCarStaus == PoliceCarStatus.RightPath)
		{
			// Right-moving states decrease x, so the first half is x at or above the midpoint;
			// RightPath from 4 to 0 splits at 2.
			if(CarCurrentpositionX >= ((mfCarStartPos + target) /2 ))		// comparison of middle position of Car
			{
				PoliceCarTurningLinearEquation(CarCurrentpositionX,target-4);
			}
			else
			{
				 PoliceBackCarTurningLinearEquation(CarCurrentpositionX,target-4);
			}
		}
		else if(CurrentPoliceCarStaus == PoliceCarStatus.RightMiddlePath)
		{
			if(CarCurrentpositionX >= ((mfCarStartPos + target) /2))		// comparison of middle position of Car
			{
				PoliceCarTurningLinearEquation(CarCurrentpositionX,target-4);
			}
			else
			{
				PoliceBackCarTurningLinearEquation(CarCurrentpositionX,target-4);
			}
		}
		else if(CurrentPoliceCarStaus == PoliceCarStatus.MiddleRightPath)
		{
			if(CarCurrentpositionX >= ((mfCarStartPos + target) /2))		// comparison of middle position of Car
			{
				PoliceCarTurningLinearEquation(CarCurrentpositionX,target);
			}
			else
			{
				PoliceBackCarTurningLinearEquation(CarCurrentpositionX,target);
			}
		}
		// Within 0.05 of the target, the car snaps into the lane, fully straightens and goes Idle
		// until the raycast finds another car.
		if(Mathf.Abs(transform.position.x - target) <= .05f )
		 {
		 	mtMytransform.position = new Vector3(target , mtMytransform.position.y , mtMytransform.position.z);
			mtMytransform.eulerAngles = new Vector3(0 , 0,0);
			CurrentPoliceCarStaus = PoliceCarStatus.Idle;
	 		return;
		 }
	
	}
	/// <summary>
	/// Pulses the red and blue tints in step with each other between 0 and 0.5, with a 1 s period.
	/// </summary>
	void PoliceCarAiCarIndicatorBlinking()
	
	{	

	  	Material redMaterial = RedBlinlingIndicator.renderer.material;
		
		redMaterial.SetColor("_TintColor", new Color(Mathf.PingPong(Time.time*2, 1)*.5f,0f , 0f, 255));		
		
		Material blueMaterial = BlueBlinkingIndicator.renderer.material;
		
		blueMaterial.SetColor("_TintColor", new Color(0f,0f , Mathf.PingPong(Time.time*2, 1)*.5f, 255));		
		
		
		
	}

	/// <summary>
	/// Yaw rises from _fMinRotation at mfCarStartPos to _fMaxRotation at the midpoint. Example for
	/// LeftmiddlePath: start -4, offset 8 and max 8 give a rate of 8 / (0 - (-4)) = 2, so x = -2
	/// yields 4 degrees and x = 0 yields 8.
	/// </summary>
	void PoliceCarTurningLinearEquation(float CarCurrentpositionX, float movedistence)		// Ai Car shifting Linera Equation function
	{
		
		float rateOfRotation =	(_fMaxRotation - _fMinRotation)/((mfCarStartPos +movedistence + mfCarStartPos)/2 - mfCarStartPos);
		
		float rotation = rateOfRotation *(CarCurrentpositionX - mfCarStartPos);
		
		rotation+=_fMinRotation;
		
		mtMytransform.eulerAngles = new Vector3(mtMytransform.eulerAngles.x,rotation, mtMytransform.eulerAngles.z);
		
	}
		
	/// <summary>
	/// Yaw falls from _fMaxRotation at the midpoint to _fMinRotation at the target. Same example:
	/// the rate is (0 - 8) / (4 - 0) = -2, so x = 2 yields 4 degrees and x = 4 yields 0.
	/// </summary>
	void PoliceBackCarTurningLinearEquation(float CarCurrentpositionX1, float movedistence)	// Ai Car shifting Linera Equation function
	{
		
		float rateOfRotation = (_fMinRotation - _fMaxRotation)/(mfCarStartPos+movedistence- (mfCarStartPos + movedistence + mfCarStartPos)/2);
		
		float rotation = rateOfRotation *(CarCurrentpositionX1 - (mfCarStartPos +movedistence + mfCarStartPos)/2);
		
		rotation+=_fMaxRotation;
		
		mtMytransform.eulerAngles = new Vector3(mtMytransform.eulerAngles.x, rotation, mtMytransform.eulerAngles.z);
	}
	void EvadePlayer()
	{
		Instantiate(EvadeFromPolicePopUp);
		
	}
	
	/// <summary>
	/// Runs after a bust: waits 1 s of scaled time, then hides the overlay, halts the car and stops
	/// the game.
	/// </summary>
	IEnumerator wait()
		{
		
			yield return new WaitForSeconds(1);
		_playercontrolervar.PoliceChessEffect.SetActive(false);
		PoliceCarSpeed = 0;
		_gameplayhandlerinstance.StopGame();
	}
}
