/*
 * Drives the player's car. In each physics step, while the gameplay handler reports the game as
 * started, it ramps speed back up, runs head starts and sets the rigidbody velocity from device
 * tilt. It also counts down the running power-up and kills the player at either lateral limit.
 * Collisions decide between collecting one of three power-ups, passing through traffic during a
 * head start, knocking traffic out under a shield, or calling PlayerDying, which spawns a wreck
 * with an explosion and asks the gameplay handler to stop the game. Start caches the
 * GamePlayHandler, TutorialManager, InputHandler and SoundManager instances, so those must already
 * be set by then. InIt restores a fresh run, ResetPlayerPosition puts the car back ahead of the
 * camera, and material swaps on the selected car's children show the shield and make it blink.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    /// <summary>
    /// Only one power-up runs at a time. Pickups are ignored unless runningPowerup is None, and
    /// PowerUpCheck sets it back to None when runningPowerTimer runs out.
    /// </summary>
    public enum PowerUp
    {
        None,
        DoubbleScore,
        CoinPuller,
        Shield
    };
    /// <summary>
    /// Apart from none, each value matches a slot in CarPlayer and DiedCarPayerPrefab: goomcar uses
    /// index 0, hammercar 1 and gangstercar 2. PlayerSelectionObjectActivation, LoadDiedPlayer and
    /// the material methods all follow this mapping.
    /// </summary>
    public enum SelectedCarType
    {
        none,
        hammercar,
        gangstercar,
        goomcar

    }




    /// <summary>
    /// Assigned in Awake. If more than one controller wakes, the last one to wake is the one held
    /// here.
    /// </summary>
    public static PlayerController instance;
    /// <summary>
    /// Holds the most recent wreck spawned by LoadDiedPlayer, and DestroyLoadedDiedPlayer removes
    /// it. When ActivatedCar is none, no wreck spawns and an earlier one stays referenced.
    /// </summary>
    public GameObject LoadedDiedPlayer;
    #region PublicVeriables
    public GameObject _mCamera;
    public GameObject CoinPullerMagnetEffect, PoliceChessEffect, SpeedUpPopUp, BustedPopUp,EvadePersuitPopUp;
    public bool IsHeadStart;
    /// <summary>
    /// The origin from which head-start distance is measured. Only Start, InIt and
    /// ResetPlayerPosition record it, so a head start counts from whichever of those ran last.
    /// </summary>
    public Vector3 headStartPlayerPos;
    public bool IsMegaHeadStart;
    public Vector3 headMegaStartPlayerPos;
    /// <summary>
    /// Extra forward speed that AddPlayerVelocity adds. It is 120 for most of a head start, shrinks
    /// near the end and is 0 otherwise.
    /// </summary>
    float headStartSpeed = 0;
    public bool isResurrect;
    public CameraHandler CameraHandlervar;
    public Transform mTBikegameObject;
    public GameObject _loadedDiedPlayer;
    public GameObject _loadedDiedPlayerGirl;
    public GameObject _loadedBikeDiedPlayer;
    #endregion

    #region Privateveriables
    Transform mtPlayerMytransform;
    /// <summary>
    /// The lateral x bounds checked every step by checkBoundryConstraint. Reaching either limit, or
    /// landing exactly on it, kills the player.
    /// </summary>
    public float _fRightLimit;
    public float _fLeftLimit;
    /// <summary>
    /// Added to both the applied speed and the displayed speed. Each head-start step forces it to
    /// 0.
    /// </summary>
    public float _fboostSpeed;
    /// <summary>
    /// The speed FixedUpdate ramps back to after ResetPlayerPosition. InIt sets it to 0, so a fresh
    /// run has no ramp.
    /// </summary>
    float ResurrectSroringSpeed;
    /// <summary>
    /// Head-start length in world units; the last 250 of them slow the car down. The mega head
    /// start uses the same scheme over 1000.
    /// </summary>
    private int HeadDistence=500;
    private int megaHeadDistence=1000;
    /// <summary>
    /// Seconds of accumulated play between speed increases by playerSpeedHandler.
    /// </summary>
    private float mFSpeedIncrementTimeInterval = 20;
    private float _fPlayerForwardMaxSpeed = 110f;
    public float _fPlayerForwardSpeed = 60f;
    public float _fPlayerturnSpeed = 32f;
    /// <summary>
    /// A dead zone for tilt input: smaller magnitudes count as no tilt. Its width is also
    /// subtracted before the tilt is mapped to angles.
    /// </summary>
    private float mfTildAccelaration = 0.003f;
    /// <summary>
    /// The tilt past the dead zone that maps to the full tilt and turn angles. Nothing clamps the
    /// mapping, so a larger tilt gives angles beyond the maxima.
    /// </summary>
    private float mfMaxAccelarationRange=0.5f;
    private float mfAddAccelaration;
    /// <summary>
    /// Never assigned in this class, so this range and the two minimum angles below stay 0 and the
    /// angle mapping starts at the origin.
    /// </summary>
    private float mfMinAccelarationRange;
    public float _PlayerDisplaySpeed;
    private float mfTiltingMaxAngle = 5f;
    private float mfTiltingMinAngle;
    private float mfTurningMaxAngle = 15f;
    private float mfTurningMinAngle;
    /// <summary>
    /// Multiplied by Time.deltaTime to give the Slerp fraction. At a 0.02 s step that is 0.001 of
    /// the remaining rotation per step, so the model eases very slowly toward its target.
    /// </summary>
    public float _fSmooth=0.05f;
    
    #endregion


   
    /// <summary>
    /// Seconds between material swaps while the shield blinks.
    /// </summary>
    private float mDelayTime = .2f;




    /// <summary>
    /// Play-time accumulator for speed increases. It is reset after each increase and by InIt and
    /// ResetPlayerPosition.
    /// </summary>
    public float GameStartTime;
    public bool IsgameStop;
    #region BOOLVariables
    public bool _bmaketriggerOff;
    public bool oncedestroy;
    
      public bool _bAnimationOneTimeCall;
      public bool _bAnimationSecondTimeCall;
     #endregion
     
    #region Vectors
    Vector3 mPlayerStartPos;
    #endregion
    #region Bools

   
    public bool _bisMobile;
    public bool _bIshaveBoost;
   #endregion
     #region PrivateVariables
   
    #endregion

    #region PublicVariables
    public CameraShakeManager CameraShakeManagerVar;
    
    #endregion

    //<private
    Vector3 StoredAngularVelocity;
    Vector3 CarStoredVelocity;
    //>

    float mBlinkStartTime;
    //<public class_templete

    public PowerUp runningPowerup = PowerUp.None;
    public GameObject DoubbleScore ,CoinPuller;
    /// <summary>
    /// Seconds each power-up lasts. The running values are loaded from saved data in Start, and the
    /// defaults of 10 fill in when nothing is stored.
    /// </summary>
    public int DoubbleScoreTimer, CoinPullerTimer, ShieldTimer, defaultDoubbleScoreTimer, defaultCoinPullerTimer, defaultShieldTimer;
    /// <summary>
    /// Seconds left on runningPowerup; PowerUpCheck counts it down.
    /// </summary>
    public float runningPowerTimer;
    public GameObject powerUpTimer;
    private GameObject powerUptimerInScene;
    //>
    //<public Gameobject Reference
    public  GameObject[] CarPlayer;
     public  GameObject[] DiedCarPayerPrefab;
    public SelectedCarType ActivatedCar;
    public GameObject ActivategirlRacer ,ActivateBoyRacer;
    public BoostController BoostControllerVar;
    /// <summary>
    /// Holds only the newest popup from PopUP. DestroySpeedPopUp removes that one, and earlier
    /// popups are no longer referenced.
    /// </summary>
    public GameObject PopUpReference;
    /// <summary>
    /// While this is non-null, CollectableEffect creates no other power-up popup manager.
    /// </summary>
    public GameObject EffectPopUpReference;
   public GameObject[] GamePlayEffect;
   public GameObject Ref1, Ref2, Ref3;
   
    /// <summary>
    /// Only shield hits on traffic add to this count. InIt resets it, and ResetPlayerPosition
    /// leaves it as it is.
    /// </summary>
    public int TakeDownCarCount;//HERE Count for the Ai car hit
    //>
  //<public Gameobject effects
    public GameObject[] ExplosionEffect;
    public GameObject DoubbleScoreEffect;
    private GameObject loadedDoubbleScoreEffect;
    //>

    public Transform EmptyReferencepoint;
    public GameObject _sparkeffect;
    public Material _MatShield;
    public Material _Mathammercar;
    public Material _Matgoomcar;
    public Material _Matgangstercar;
    public float a;
    GamePlayHandler _gameplayhandlerinstance;
    TutorialManager _tutorialmanagervar;
    InputHandler _inputhandlerinstance;
    SoundManager _Soundmanagerinstance;
    public GameObject PowerPopUpManager;
    void Awake()
    {
        ActivatedCar = SelectedCarType.none;
        // The same light mass that InIt and the end of a power-up restore. A shield pickup and
        // ResetPlayerPosition raise it to 800.
        this.transform.rigidbody.mass = .11f;
        instance = this;
    }
    // Use this for initialization
    void Start ()
    {
        mBlinkStartTime = 0f;
        _gameplayhandlerinstance = GamePlayHandler.instance;
        _tutorialmanagervar = TutorialManager.instance;
        _inputhandlerinstance = InputHandler.instance;
        _Soundmanagerinstance = SoundManager.instance;
        //<default timer manager

        defaultDoubbleScoreTimer = 10; defaultCoinPullerTimer = 10; defaultShieldTimer = 10; runningPowerTimer = 0;
        runningPowerup = PowerUp.None;
        // SaveData is called with true as a read of the stored duration. A result of 0 is treated
        // as never saved, so the default of 10 is written back with false. The keys must match
        // exactly, leading space included.
        DoubbleScoreTimer = GamePlayHandler.SaveData(" DoubbleScore", DoubbleScoreTimer,true);
        if (DoubbleScoreTimer == 0)
        {
            DoubbleScoreTimer = defaultDoubbleScoreTimer;
            GamePlayHandler.SaveData(" DoubbleScore", DoubbleScoreTimer, false);
        }

        CoinPullerTimer = GamePlayHandler.SaveData(" CoinPuller", CoinPullerTimer,true);
        if (CoinPullerTimer == 0)
        {
            CoinPullerTimer = defaultCoinPullerTimer;
            GamePlayHandler.SaveData(" CoinPuller", CoinPullerTimer, false);
        }
        ShieldTimer = GamePlayHandler.SaveData(" Shield", ShieldTimer,true);
        if (ShieldTimer == 0)
        {
            ShieldTimer = defaultShieldTimer;
            GamePlayHandler.SaveData(" Shield", ShieldTimer, false);
        }
//>

        mtPlayerMytransform = this.transform;
        // The spawn point that InIt returns to and that ResetPlayerPosition uses for x and y.
        mPlayerStartPos = mtPlayerMytransform.position;
        headStartPlayerPos = transform.position;
        headMegaStartPlayerPos = transform.position;
        PoliceChessEffect.SetActive(false);
	}
	void FixedUpdate()
    {
        
        // Everything in this branch runs only while the game is started; otherwise the car is held
        // at zero velocity.
        if (_gameplayhandlerinstance._IsgameStart)
        {

            //<ifTutorialActive
            if (_tutorialmanagervar.CheckTutorial == 1)
            {
                
                // Inside FixedUpdate Time.deltaTime is the fixed step, so this sums physics time.
                // Every 20 s of it brings one +10 speed step, and only while CheckTutorial is 1.
                GameStartTime += Time.deltaTime;
                if (GameStartTime >= mFSpeedIncrementTimeInterval)
                {
                    playerSpeedHandler();
                    GameStartTime = 0;
                }
            }
            //>
            if (_fPlayerForwardSpeed < ResurrectSroringSpeed)
            {
                // Climbs by 15 units per second back to the speed that ResetPlayerPosition saved.
                // For example, going from 60 back to 90 takes 2 s. The clamp below stops it from
                // overshooting.
                _fPlayerForwardSpeed += Time.deltaTime * 15;
                if (_fPlayerForwardSpeed >= ResurrectSroringSpeed)
                {
                    _fPlayerForwardSpeed = ResurrectSroringSpeed;
                }

            }
            //<headStart
            if (IsHeadStart)
            {

                // A trigger collider lets the car pass through solid objects during the head
                // start. The boost controller is off and boost is zeroed, so only headStartSpeed
                // adds to the speed.
                mtPlayerMytransform.rigidbody.collider.isTrigger = true;
                _fboostSpeed = 0f;
                CameraShakeManagerVar._bShaking = true;
                // This is the full 3D distance from the recorded origin, so sideways motion counts
                // too. With 0.02 s steps the extra speed holds at 120 up to 250 units, then loses
                // 0.05 per step (2.5 per second) until 500, where everything is restored.
                float currentdistance = (mtPlayerMytransform.position - headStartPlayerPos).magnitude;
                // for dragging: the full 120 only until the last 250 units, where the drag builds up
                if (currentdistance < (HeadDistence - 250))
                    headStartSpeed = 120f;
                BoostControllerVar.enabled=false;
                // for dragging
               if (currentdistance >= (HeadDistence - 250) )
                {
                    headStartSpeed -= .05f;

                }
                //<headdistencefinished
                if (currentdistance >= HeadDistence )
                {
                    headStartSpeed = 0f;
                    BoostControllerVar.enabled = true;
                     CameraShakeManagerVar._bShaking = false; 
                    IsHeadStart = false;
                    mtPlayerMytransform.rigidbody.collider.isTrigger = false;


                }
                //>


            }
            //>

            //<megaheadstart
          if (IsMegaHeadStart)
            {

                mtPlayerMytransform.rigidbody.collider.isTrigger = true;
                // Same scheme as the head start, but over 1000 units, with the slowdown starting
                // at 750.
                float currentdistance = (mtPlayerMytransform.position - headMegaStartPlayerPos).magnitude;
               //<drag
                if (currentdistance < (megaHeadDistence - 250))
                    headStartSpeed = 120f;
                CameraShakeManagerVar._bShaking = true; 
                    _fboostSpeed = 0f;
                    BoostControllerVar.enabled = false;
                
               //>
              
                if (currentdistance >= (megaHeadDistence - 250) )
                {
                    headStartSpeed -= .05f;

                }
                if (currentdistance >= megaHeadDistence )
                {
                    headStartSpeed = 0f;
                     CameraShakeManagerVar._bShaking = false;
                      BoostControllerVar.enabled = true;
              
                    IsMegaHeadStart = false;
                    mtPlayerMytransform.rigidbody.collider.isTrigger = false;


                }

   
            }
            //>

            AddPlayerVelocity();
            PowerUpCheck();
            checkBoundryConstraint();
        }
        else//GameStop
        {
            CameraShakeManagerVar._bShaking = false; 
            // Zeroed every step while the game is stopped, so the car cannot drift.
            rigidbody.velocity = Vector3.zero;
            
        }
            
     }
 /// <summary>
 /// Restores a fresh run: start position and identity rotation, speed 60 with no ramp, no power-up,
 /// no head start, light mass and the car's own materials. The visible model (child 0) is
 /// re-enabled and turned 180 degrees around y.
 /// </summary>
 public  void InIt()
 {
     
     mBlinkStartTime = 0;
     PoliceChessEffect.SetActive(false);
    mtPlayerMytransform.collider.enabled = true;
     mtPlayerMytransform.GetChild(0).gameObject.SetActive(true);
     mtPlayerMytransform.GetChild(0).gameObject.transform.localEulerAngles = new Vector3(0, 180f, 0);
     mtPlayerMytransform.position = mPlayerStartPos;
     mtPlayerMytransform.rotation = Quaternion.identity;
    mtPlayerMytransform.rigidbody.collider.isTrigger = false;
    TakeDownCarCount = 0;
    _fPlayerForwardSpeed = 60f;
    //<clear powerup

     runningPowerTimer = 0;
     runningPowerup=PowerUp.None;
    //>
 
     IsHeadStart = false;
     IsMegaHeadStart = false;
     headStartSpeed = 0f;
     isResurrect = false;
     BoostControllerVar.enabled = true;
      headMegaStartPlayerPos = mtPlayerMytransform.position;
    headStartPlayerPos = mtPlayerMytransform.position;
    CameraShakeManagerVar._bShaking = false;
    ResurrectSroringSpeed = 0f;
    GameStartTime = 0f;
    CoinPullerMagnetEffect.SetActive(false);
       _bmaketriggerOff = false;
       mtPlayerMytransform.rigidbody.mass = .11f;
        // Reads ActivatedCar, so the car type must be set before InIt for the right material to
        // come back.
        ChangePreviousMaterial();
    
 }
 void AddPlayerVelocity()
 {
        // DeviceTild is read twice, once for the check and once for the value. Inside the dead
        // zone the tilt counts as 0.
        if (Mathf.Abs(_inputhandlerinstance.DeviceTild().x) > mfTildAccelaration)
         {
             mfAddAccelaration = _inputhandlerinstance.DeviceTild().x;
         }
         else
         {
             mfAddAccelaration = 0;
         }
       // Rounded up, and it leaves out headStartSpeed. For example, a speed of 60 with a boost of
       // 2.3 shows 63.
       _PlayerDisplaySpeed = Mathf.Ceil(_fPlayerForwardSpeed + _fboostSpeed);
         // Sets the velocity outright each step instead of adding to it. With a 0.02 s step, speed
         // 60 and no boost give 60*200*0.02 = 240 units per second forward. A tilt of 0.1 with
         // turn speed 32 adds 0.02*200*0.1*32 = 12.8 units per second sideways.
         rigidbody.velocity = (Vector3.forward * (_fPlayerForwardSpeed+ _fboostSpeed + headStartSpeed) * 200) * Time.deltaTime + Vector3.right * Time.deltaTime * 200 * mfAddAccelaration * _fPlayerturnSpeed;
         // The angles get the tilt minus the dead zone. For example, a tilt of 0.253 becomes 0.25,
         // which gives a roll of 2.5 degrees and a yaw of 187.5. Negative tilt mirrors this
         // through the negated maxima. Inside the dead zone neither method runs, and the model
         // keeps its last angles.
         if (mfAddAccelaration >= mfTildAccelaration)
         {
             PlayerTilting(mfMinAccelarationRange, mfMaxAccelarationRange, mfTiltingMinAngle, mfTiltingMaxAngle, mfAddAccelaration - mfTildAccelaration);
             playerTurning(mfMinAccelarationRange, mfMaxAccelarationRange, mfTurningMinAngle, mfTurningMaxAngle, mfAddAccelaration - mfTildAccelaration);
         }
         else if (mfAddAccelaration <= -mfTildAccelaration)
         {
             PlayerTilting(mfMinAccelarationRange, -mfMaxAccelarationRange, mfTiltingMinAngle, -mfTiltingMaxAngle, mfAddAccelaration + mfTildAccelaration);
             playerTurning(mfMinAccelarationRange, -mfMaxAccelarationRange, mfTurningMinAngle, -mfTurningMaxAngle, mfAddAccelaration + mfTildAccelaration);
         }
    
 
 }
 /// <summary>
 /// Maps the input linearly from the acceleration range onto the angle range to get a roll (z)
 /// angle, then eases the model toward it. With the minimums at 0 the slope is 5/0.5 = 10 degrees
 /// per unit on both sides, because the negative branch negates both maxima.
 /// </summary>
 void PlayerTilting(float tMinAccelarationRange, float tMaxAccelarationRange, float tMinBikeRotation, float tMaxBikeRoataion, float tCurrentAccelaration)
 
 {
     //InterCalculate
     float mfSlopeOfAccelaration = (tMaxBikeRoataion - tMinBikeRotation) / (tMaxAccelarationRange - tMinAccelarationRange);
     float TRotationAngle =
     mfSlopeOfAccelaration * (tCurrentAccelaration - tMinAccelarationRange);
     TRotationAngle += tMinBikeRotation;
     //<tutorial
     if (_tutorialmanagervar.CheckTutorial == 0)
     {
         //<AccelarationAngle
         if (mtPlayerMytransform.position.x > .5f)
         {
             TiltTutorialCheck();
         }
         else if (TRotationAngle < -.5f)
         {
             TiltTutorialCheck();
         }
         //>
     }

     //>
     mTBikegameObject.rotation = Quaternion.Slerp(mTBikegameObject.rotation, Quaternion.Euler(new Vector3(mTBikegameObject.eulerAngles.x, mTBikegameObject.eulerAngles.y,TRotationAngle)), Time.deltaTime * _fSmooth);
 }
    /// <summary>
    /// The same linear map as PlayerTilting, but for yaw, with a slope of 15/0.5 = 30 degrees per
    /// unit. The 180 matches the resting yaw that InIt and ResetPlayerPosition set.
    /// </summary>
    void playerTurning(float tMinAccelarationRange1, float tMaxAccelarationRange1, float tMinBikeRotation1, float tMaxBikeRoataion1, float tCurrentAccelaration1)
    {
        
        float mfSlopeOfAccelaration1 = (tMaxBikeRoataion1 - tMinBikeRotation1) / (tMaxAccelarationRange1 - tMinAccelarationRange1);
        float TRotationAngle1 =
        mfSlopeOfAccelaration1 * (tCurrentAccelaration1 - tMinAccelarationRange1);
        TRotationAngle1 += tMinBikeRotation1;
        mTBikegameObject.rotation = Quaternion.Slerp(mTBikegameObject.rotation, Quaternion.Euler(new Vector3(mTBikegameObject.eulerAngles.x, TRotationAngle1 + 180f, mTBikegameObject.eulerAngles.z)), Time.deltaTime * _fSmooth);
    }
    void FreezePlayerXRotation()
    {
        // Zeroes the model's x rotation and keeps y and z.
        mTBikegameObject.eulerAngles = new Vector3(0, mTBikegameObject.eulerAngles.y, mTBikegameObject.eulerAngles.z);
        
    }
 /// <summary>
 /// The collider is turned off before PlayerDying, so the car takes no further collisions after
 /// crossing a limit.
 /// </summary>
 void checkBoundryConstraint()
    {
        if (mtPlayerMytransform.position.x >= _fRightLimit)
        {
           
            this.transform.collider.enabled = false; 
               //<disableinput
            
            if (_tutorialmanagervar.CheckTutorial == 0)
            {
                // Finds the GUI object by name each time. It must exist with a ScreenManager
                // whenever CheckTutorial is 0, or this call throws.
                GameObject.Find("GUIHandler").GetComponent<ScreenManager>().DisableInput();
            }
             
            //>
            
            PlayerDying();
            
        }

        if (mtPlayerMytransform.position.x <= _fLeftLimit)
        {
            this.transform.collider.enabled = false;

            //<disableinput
            if (_tutorialmanagervar.CheckTutorial == 0)
            {

                GameObject.Find("GUIHandler").GetComponent<ScreenManager>().DisableInput();
            }

            //>
           
            PlayerDying();
        }
    }

/// <summary>
/// Adds 10 and shows the speed-up popup only while the speed is below 110. Starting from 60, five
/// increases (100 s of play) reach the cap, and later calls do nothing.
/// </summary>
void playerSpeedHandler()
    {
        if (_fPlayerForwardSpeed < _fPlayerForwardMaxSpeed)
        {
            PopUP("SpeedUpPopUp");
            _fPlayerForwardSpeed += 10f;

        }
    }
  /// <summary>
  /// Each tag gets its own if rather than an else-if chain. The power-up pickups need no power-up
  /// to be running; otherwise the pickup is left untouched here. The traffic tags share one
  /// pattern: during a head start the other collider becomes a trigger so the car passes through;
  /// without a shield the player dies; with a shield the AI car is set to Idle and counted as a
  /// take-down.
  /// </summary>
  void OnCollisionEnter(Collision collision)
  {
      if (collision.collider.tag=="Dubblescore"&& runningPowerup==PowerUp.None)
	  {

		ScoreHandler._instance._boolGetDoubbleScorer = true;
		Destroy(collision.gameObject);
          CollectableEffect(1);
          _Soundmanagerinstance.CollectDoubbleScorePowerSound();
		Debug.Log("i collided with Doubblepowerup");
          runningPowerup = PowerUp.DoubbleScore;
		// The timer starts from the duration loaded in Start.
		runningPowerTimer = DoubbleScoreTimer;
          
	  }

      if (collision.collider.tag=="Shield"&& runningPowerup==PowerUp.None)
      {
		  ScoreHandler._instance._boolGetBreakObject = true;
		  ChangeNewMaterial();
		    Destroy (collision.gameObject);
            CollectableEffect (0);
		  SoundManager.instance.CollectWrechModePowerSound();
			Debug.Log("i collided with Shield");
            runningPowerup = PowerUp.Shield;
		  
		  runningPowerTimer = ShieldTimer;
		  // Mass is 800 while the shield runs, and PowerUpCheck restores 0.11 when it ends.
		  transform.rigidbody.mass=800;
      }
    

      if(collision.collider.tag == "CoinPuller" && runningPowerup == PowerUp.None)
      {
            ScoreHandler._instance._boolGetCoinPuller = true;
            Destroy(collision.gameObject);
            CollectableEffect(2);
			SoundManager.instance.CollecMagnetPowerPlaySound();
            runningPowerup = PowerUp.CoinPuller;
            runningPowerTimer = CoinPullerTimer;
			CoinPullerMagnetEffect.SetActive(true);
      }

      if(collision.collider.tag=="AI")
      {

          if (IsHeadStart || IsMegaHeadStart)
          {
              collision.collider.isTrigger = true;
          }
          else if (runningPowerup != PowerUp.Shield)
          {
               // The hit car's AIHandler and then the player's collider are disabled before
               // PlayerDying runs.
               collision.collider.transform.GetComponent<AIHandler>().enabled = false;
              mtPlayerMytransform.collider.enabled = false;
              PlayerDying();

          }
          else
          {
              collision.gameObject.GetComponent<AIHandler>().eAICarState = AIHandler.AICarStatus.Idle;
              // Only this tag also zeroes _fCarSpeed; the other traffic tags just set the state to
              // Idle.
              collision.gameObject.GetComponent<AIHandler>()._fCarSpeed = 0f;
              GenerateSparkEffect(collision.contacts[0].point, collision.gameObject);
             
              SoundManager.instance._SmallCrass();
              TakeDownCarCount++;
              Debug.Log("carblasstcount" + TakeDownCarCount);
          }
          

      }
      //<tutorialcar
         if (collision.collider.tag == "TutorialCar")
         {
             // Input is disabled and the tutorial screen manager closed only when the tutorial
             // manager clone is in the scene. The player dies either way.
             if(GameObject.Find("GameplayTutorialManager(Clone)") != null)
             {
                  GameObject.Find("GUIHandler").GetComponent<ScreenManager>().DisableInput();
                  GameObject.Find("GameplayTutorialManager(Clone)").GetComponent<ScreenManager>().closeScreenManager();
             }
              transform.collider.enabled = false;
              PlayerDying();
         }
      //>
         if (collision.collider.tag == "SideWall")
         {
             transform.collider.enabled = false;

             PlayerDying();
         }
      //<policecar
         if (collision.collider.tag == "PoliceCar")
         {
             // The shield gives no protection here: outside a head start, hitting a police car
             // always kills.
             if (IsHeadStart || IsMegaHeadStart)
             {
                 
                 collision.collider.isTrigger = true;
             }
             else
             {
                 mtPlayerMytransform.collider.enabled = false;
                 PlayerDying();
             }
         }
      //>
         
       
      //<middleRightside
         if(collision.collider.tag == "MiddleRight")
         {
             if (IsHeadStart || IsMegaHeadStart)
             {
                 collision.collider.isTrigger = true;
             }
             else if (runningPowerup != PowerUp.Shield)
             {
                  collision.collider.transform.GetComponent<AIHandler>().enabled = false;
                  mtPlayerMytransform.collider.enabled = false;
               
                 PlayerDying();
             }
             else
             {
                  collision.gameObject.GetComponent<AIHandler>().eAICarState = AIHandler.AICarStatus.Idle;
                 GenerateSparkEffect(collision.contacts[0].point, collision.gameObject);
				 SoundManager.instance._SmallCrass();
                   TakeDownCarCount++;
                  Debug.Log("carblasstcount" + TakeDownCarCount);
             }

         }
      //>
         //<middleleftside
         if (collision.collider.tag == "MiddleLeft")
         {
             if (IsHeadStart || IsMegaHeadStart)
             {
                 collision.collider.isTrigger = true;
             }
             else if (runningPowerup != PowerUp.Shield)
             {
                   collision.collider.transform.GetComponent<AIHandler>().enabled = false;
                 mtPlayerMytransform.collider.enabled = false;
                 PlayerDying();
             }

             else
             {
                  collision.gameObject.GetComponent<AIHandler>().eAICarState = AIHandler.AICarStatus.Idle;
                 GenerateSparkEffect(collision.contacts[0].point, collision.gameObject);
				 SoundManager.instance._SmallCrass();
                   TakeDownCarCount++;
                  Debug.Log("carblasstcount" + TakeDownCarCount);
             }
         }
         //>
         //<rightside AICar
         if (collision.collider.tag == "RightAiCar")
         {
             if (IsHeadStart || IsMegaHeadStart)
             {
                
                 collision.collider.isTrigger = true;
                
             }

             else if (runningPowerup != PowerUp.Shield)
             {
                 
                   collision.collider.transform.GetComponent<AIHandler>().enabled = false;
                 transform.collider.enabled = false;
                 PlayerDying();
             }

             else 
             {

                 
                  collision.gameObject.GetComponent<AIHandler>().eAICarState = AIHandler.AICarStatus.Idle;
                 GenerateSparkEffect(collision.contacts[0].point, collision.gameObject);
                 // This tag alone also spawns _sparkeffect at the first contact point, using the
                 // prefab's own rotation.
                 Instantiate(_sparkeffect, collision.contacts[0].point, _sparkeffect.transform.rotation);
				 SoundManager.instance._SmallCrass();
                   TakeDownCarCount++;
                  Debug.Log("carblasstcount" + TakeDownCarCount);
             }

         }
         //>
         //<right middleside car
         if (collision.collider.tag == "RightMiddleAiCar")
         {
             if (IsHeadStart || IsMegaHeadStart)
             {

                 collision.collider.isTrigger = true;

             }

             else if (runningPowerup != PowerUp.Shield)
             {
                 
                   collision.collider.transform.GetComponent<AIHandler>().enabled = false;
                 mtPlayerMytransform.collider.enabled = false;
                 PlayerDying();
             }

             else
             {
                  collision.gameObject.GetComponent<AIHandler>().eAICarState = AIHandler.AICarStatus.Idle;
                 GenerateSparkEffect(collision.contacts[0].point, collision.gameObject);
				 SoundManager.instance._SmallCrass();
                   TakeDownCarCount++;
                  Debug.Log("carblasstcount" + TakeDownCarCount);
             }

         }
         //>
         //<left middle car
         if (collision.collider.tag == "LeftMiddleAiCar")
         {
             if (IsHeadStart || IsMegaHeadStart)
             {

                 collision.collider.isTrigger = true;

             }

             else if (runningPowerup != PowerUp.Shield)
             {
                 
                  collision.collider.transform.GetComponent<AIHandler>().enabled = false;
                 mtPlayerMytransform.collider.enabled = false;
                 PlayerDying();
               
             }

             else 
             {

                  collision.gameObject.GetComponent<AIHandler>().eAICarState = AIHandler.AICarStatus.Idle;
                 GenerateSparkEffect(collision.contacts[0].point, collision.gameObject);
				 SoundManager.instance._SmallCrass();
                   TakeDownCarCount++;
                  Debug.Log("carblasstcount" + TakeDownCarCount);
               
             }

         }
         //>
         //<leftsideAICAR
         if (collision.collider.tag == "LeftAiCar")
         {
             Debug.Log("Collision With LefAICar");
             if (IsHeadStart || IsMegaHeadStart)
             {
                 // This tag alone plays the crash sound while passing through during a head start.
                 SoundManager.instance._SmallCrass();
                 collision.collider.isTrigger = true;
             }

             else if (runningPowerup != PowerUp.Shield)
             {
                  collision.collider.transform.GetComponent<AIHandler>().enabled = false;
                 mtPlayerMytransform.collider.enabled = false;
                 PlayerDying();
             }

             else 
             {

                  collision.gameObject.GetComponent<AIHandler>().eAICarState = AIHandler.AICarStatus.Idle;
                 GenerateSparkEffect(collision.contacts[0].point, collision.gameObject);
				 SoundManager.instance._SmallCrass();
                   TakeDownCarCount++;
                  Debug.Log("carblasstcount" + TakeDownCarCount);
             }

         }
         //>
  }
 
  /// <summary>
  /// Hides the live model and spawns the wreck before the game is stopped. LoadDiedPlayer copies
  /// the rigidbody's velocity, so it runs while the car still has it.
  /// </summary>
  public void PlayerDying()
  {
      PoliceChessEffect.SetActive(false);
      mtPlayerMytransform.GetChild(0).gameObject.SetActive(false);
      Debug.Log("LoadedDyingPLayer");
      LoadDiedPlayer();
      SetObjectsAfterPlayerDie();
      DestroyDoubbleScoreEffect();
      _gameplayhandlerinstance.StopGame();
      _Soundmanagerinstance.PlayerCollisioSound();
      _Soundmanagerinstance.PoliceChessRunStop();
  }

  public void CollectableEffect(int i)
  {//0 shield,1 doubble score,2 coin puller,3 highscore
  
   
		// A popup appears only when no earlier power-up popup manager is still referenced. Case 1
		// creates the double-score effect even when its popup is skipped, and values other than 0
		// to 3 do nothing.
		switch(i)
      {

		case 0:
		  if(EffectPopUpReference == null)
		  {
			  EffectPopUpReference=(GameObject)Instantiate(PowerPopUpManager);
			   EffectPopUpReference.GetComponent<ScreenManager>().LoadScreen("WreckModePopUp");
		  }
		 
		  break;
		case 1:
		GenerateDoubbleScoreEffect();
		  

		  Debug.Log("EffectPopUpReference");
		  if(EffectPopUpReference == null)
		  {
			  EffectPopUpReference=(GameObject)Instantiate(PowerPopUpManager);
			   EffectPopUpReference.GetComponent<ScreenManager>().LoadScreen("DoubbleScorePopUp");
		  }
		  break;
		case 2:
		  if(EffectPopUpReference == null)
		  {
			  EffectPopUpReference=(GameObject)Instantiate(PowerPopUpManager);
			   EffectPopUpReference.GetComponent<ScreenManager>().LoadScreen("SkillGrabberPopUp");
		  }
		  break;
	case 3:
		  if(EffectPopUpReference == null)
		  {
			  EffectPopUpReference=(GameObject)Instantiate(PowerPopUpManager);
			   EffectPopUpReference.GetComponent<ScreenManager>().LoadScreen("HighscorePopUp");
		  }
		  break;

		}
	}
	public void PopUP(string CurrentSting)
	{
		
		// Strings other than the three cases do nothing. Each call replaces PopUpReference.
		switch(CurrentSting)
		{
		case "SpeedUpPopUp":
		PopUpReference = Instantiate(SpeedUpPopUp) as GameObject;
			break;
			case "Busted":
			SoundManager.instance._BustedSound();
			PopUpReference = Instantiate(BustedPopUp) as GameObject;
            ScoreHandler._instance._boolGetBusted = true;
            // Being busted also ends the double-score effect.
            DestroyDoubbleScoreEffect();
			break;

            case "EvadePersuit":
            PopUpReference = Instantiate(EvadePersuitPopUp) as GameObject;
            ScoreHandler._instance._boolEvadePerSuit = true;
            break;

		}
		
		
	}
 private void PowerUpCheck()
    {
        // The timer counts down in fixed steps. When it reaches zero or below, the running
        // power-up is cleared once, along with its magnet effect, mass and effects, and the car
        // wears its own materials again, whichever way the shield's blink left them.
        if (runningPowerTimer > 0)
        {
            // Every case subtracts the same step. Only the shield adds the blink in its last 5
            // seconds, which gives about 25 swaps at 0.2 s apart.
            switch (runningPowerup)
            {
                case PowerUp.DoubbleScore:
                    	runningPowerTimer -= Time.deltaTime;
                    break;
                case PowerUp.CoinPuller:
                    	runningPowerTimer -= Time.deltaTime;
                    break;
                case PowerUp.Shield:
					runningPowerTimer -= Time.deltaTime;
					if(runningPowerTimer <5)
					{
						ChangeAlpha();
					}
                   
                    break;
            }
           
        }
        else
        {
            if (runningPowerup != PowerUp.None)
            {
                runningPowerTimer = 0;
                 runningPowerup = PowerUp.None;
				 CoinPullerMagnetEffect.SetActive(false);
				 transform.rigidbody.mass = .11f;
                DestroyPowerUp();
				DestroyDoubbleScoreEffect();
				ChangePreviousMaterial();

            }
        }
    }
    public void DestroyPowerUp()
    {
       
        

        // Nothing in this class assigns powerUptimerInScene, so this only acts on a value set from
        // elsewhere.
        if (powerUptimerInScene != null)
        {
            Destroy(powerUptimerInScene);

        }

    }
 /// <summary>
 /// Brings the car back for another try. The current speed is saved as the ramp target and the
 /// speed drops to 60, so FixedUpdate climbs back at 15 per second.
 /// </summary>
 public void ResetPlayerPosition()
 {
         mBlinkStartTime = 0;
     ResurrectSroringSpeed = _fPlayerForwardSpeed;
     _fPlayerForwardSpeed = 60f;
     GameStartTime = 0f;
     PoliceChessEffect.SetActive(false);
     runningPowerTimer = 0f;
     runningPowerup = PowerUp.None;
    mtPlayerMytransform.GetChild(0).gameObject.SetActive(true);
    // PowerUpCheck restores the light mass only when a power-up ends, so the car stays at 800
    // until InIt or until a shield expires.
    mtPlayerMytransform.rigidbody.mass =800;
    mtPlayerMytransform.position = mPlayerStartPos;
    // Keeps the start x and y, but places z CameraHandlervar.distance ahead of the camera.
    mtPlayerMytransform.position = new Vector3(mtPlayerMytransform.position.x, mtPlayerMytransform.position.y, CameraHandlervar.transform.position.z + CameraHandlervar.distance);
    mTBikegameObject.localEulerAngles = new Vector3(0, 180f, 0);
    mtPlayerMytransform.collider.enabled = true;
    _gameplayhandlerinstance.oncedestroy = false;
    CoinPullerMagnetEffect.SetActive(false);
    DestroyDoubbleScoreEffect();
    IsHeadStart = false;
    IsMegaHeadStart = false;
    headStartSpeed = 0f;
    BoostControllerVar.enabled = true;
    headMegaStartPlayerPos = this.transform.position;
    headStartPlayerPos = this.transform.position;
    CameraShakeManagerVar._bShaking = false;
    ChangePreviousMaterial();
   
 }
    //<power up tutorial check

 private void TiltTutorialCheck()
 {

     //<PlayerMoving
     if (_tutorialmanagervar.CheckTutorial == 0)
     {

         // Runs TutorialHandler the first time, while Tutorial1Finished is still false, and again
         // whenever _AnimationCompleted is true.
         if (_tutorialmanagervar.Tutorial1Finished == false || _tutorialmanagervar._AnimationCompleted == true)
         {

             _tutorialmanagervar.Tutorial1Finished = true;
             _tutorialmanagervar.TutorialHandler();

         }
     }
     //>
 }
    //> 
  public void DestroySpeedPopUp()
  {
      if (PopUpReference != null)
      {
          Destroy(PopUpReference);
      }
  }

  public void SetObjectsAfterPlayerDie()
  {
		  CoinPullerMagnetEffect.SetActive(false);
		 // Turns on the game-over camera shake, which is separate from the head-start shake flag.
		 CameraShakeManagerVar._bGameOverCameraShaking = true;  
  }

  public void DestroyLoadedDiedPlayer()
  {
      if (LoadedDiedPlayer != null)
      {
          Destroy(LoadedDiedPlayer);
      }
  }
  /// <summary>
  /// Shows only the chosen car's model; none leaves the models as they are. ActivatedCar is not set
  /// here, and the material and wreck code read it separately.
  /// </summary>
  public void PlayerSelectionObjectActivation(SelectedCarType State)
  {
     
      switch(State)
      {
          case SelectedCarType.none:
              break;
          case SelectedCarType.hammercar:
              CarPlayer[1].SetActive(true);// 1=hammercar
              CarPlayer[0].SetActive(false);// 0=goom
              CarPlayer[2].SetActive(false);// 2=gangstar
              break;
          case SelectedCarType.goomcar:
              CarPlayer[0].SetActive(true);
              CarPlayer[1].SetActive(false);
              CarPlayer[2].SetActive(false);
              break;
          case SelectedCarType.gangstercar:
              CarPlayer[0].SetActive(false);
              CarPlayer[1].SetActive(false);
              CarPlayer[2].SetActive(true);
              break;

      }

  }

  #region Loading DiedPlayer

  public void LoadDiedPlayer()
  {
     
    // The wreck spawns 3 units ahead in z, with half the car's velocity and double its spin, from
    // the prefab slot for ActivatedCar.
    CarStoredVelocity = mtPlayerMytransform.rigidbody.velocity;
    StoredAngularVelocity = mtPlayerMytransform.rigidbody.angularVelocity;
    Debug.Log("Load Died Player");
    if(ActivatedCar==SelectedCarType.goomcar)
      {
          Debug.Log("Load Died Player goom car");
        LoadedDiedPlayer = (GameObject)Instantiate(DiedCarPayerPrefab[0], new Vector3(transform.position.x, transform.position.y, transform.position.z+3), transform.rotation);
        LoadedDiedPlayer.rigidbody.velocity = CarStoredVelocity * 0.5f;
        LoadedDiedPlayer.rigidbody.angularVelocity = StoredAngularVelocity * 2f;
        GetExplosion(LoadedDiedPlayer, LoadedDiedPlayer.transform.position);
      }
    if (ActivatedCar == SelectedCarType.hammercar)
    {
        Debug.Log("Load Died Player hammer car");
        
        LoadedDiedPlayer = (GameObject)Instantiate(DiedCarPayerPrefab[1], new Vector3(transform.position.x, transform.position.y, transform.position.z + 3), transform.rotation);
        LoadedDiedPlayer.rigidbody.velocity = CarStoredVelocity * 0.5f;
        LoadedDiedPlayer.rigidbody.angularVelocity = StoredAngularVelocity * 2f;
        GetExplosion(LoadedDiedPlayer, LoadedDiedPlayer.transform.position);
    }
    if (ActivatedCar == SelectedCarType.gangstercar)
    {
        Debug.Log("Load Died Player gangstercar");

        LoadedDiedPlayer = (GameObject)Instantiate(DiedCarPayerPrefab[2], new Vector3(transform.position.x, transform.position.y, transform.position.z + 3), transform.rotation);
        LoadedDiedPlayer.rigidbody.velocity = CarStoredVelocity * 0.5f;
        LoadedDiedPlayer.rigidbody.angularVelocity = StoredAngularVelocity * 2f;
        GetExplosion(LoadedDiedPlayer, LoadedDiedPlayer.transform.position);
    }
  }
    private void GetExplosion(GameObject CurrentDiedPlayer, Vector3 pos)
    {
        // The integer overload of Random.Range excludes its upper bound, so the index is 0, 1 or
        // 2.
        int explosionIndex = Random.Range(0, 3);
        GameObject explosion=(GameObject)Instantiate(ExplosionEffect[explosionIndex], pos + (Vector3.up * 2), Quaternion.identity);
        // Placed 2 units above the wreck and parented to it, so the explosion follows the wreck
        // and is destroyed along with it.
        explosion.transform.parent = CurrentDiedPlayer.transform;
    }
    
    #endregion


    #region Doubble score
    void GenerateDoubbleScoreEffect()
    {
        // The effect is created only when a prefab is assigned, and only the latest instance is
        // held.
        if (DoubbleScoreEffect != null)
        {
            loadedDoubbleScoreEffect = (GameObject)Instantiate(DoubbleScoreEffect);
        }
    }

    void DestroyDoubbleScoreEffect()
    {
        // The reference is cleared only when the double-score screen manager clone is found and
        // closed. Otherwise it stays set, and a later call tries again.
        if (loadedDoubbleScoreEffect != null)
        {
            GameObject doubbleScoreScreen = GameObject.Find("DoubbleScoreScreenManager(Clone)");

            if (doubbleScoreScreen != null)
            {
                doubbleScoreScreen.GetComponent<ScreenManager>().closeScreenManager();
                loadedDoubbleScoreEffect = null;
            }

        }
    }

    #endregion




      #region Generate Sparks

    void GenerateSparkEffect(Vector3 contactpoint,GameObject ParentCar)
    {
        if (_sparkeffect != null)
        {
       
        }
        
    }
    #endregion

      #region powerMaterialEffect
   /// <summary>
   /// Puts the shield material on each direct child renderer of the active car. A foreach over a
   /// Transform walks only direct children, so the root and deeper descendants keep their
   /// materials. With ActivatedCar set to none nothing changes.
   /// </summary>
   void ChangeNewMaterial()
       {
		  Debug.Log("ChangeMat");
          switch (ActivatedCar)
          {

              case SelectedCarType.hammercar:
                  foreach (Transform Item in CarPlayer[1].transform)
                  {

                      if (Item.renderer != null)
                      {
                          Item.renderer.material = _MatShield;

                      }
                  }
                  break;
              case SelectedCarType.goomcar:
                  foreach (Transform Item in CarPlayer[0].transform)
                  {

                      if (Item.renderer != null)
                      {
                          Item.renderer.material = _MatShield;

                      }
                  }
                  break;
              case SelectedCarType.gangstercar:
                  foreach (Transform Item in CarPlayer[2].transform)
                  {

                      if (Item.renderer != null)
                      {
                          Item.renderer.material = _MatShield;

                      }
                  }
                  break;

          }
       }

   /// <summary>
   /// The reverse of ChangeNewMaterial: each direct child of the active car gets that car's own
   /// material back. InIt, ResetPlayerPosition and the end of a power-up all call it.
   /// </summary>
   void ChangePreviousMaterial()
       {
          switch (ActivatedCar)
          {

              case SelectedCarType.hammercar:
                  foreach (Transform Item in CarPlayer[1].transform)
                  {

                      if (Item.renderer != null)
                      {
                          Item.renderer.material = _Mathammercar;

                      }
                  }
                  break;
              case SelectedCarType.goomcar:
                  foreach (Transform Item in CarPlayer[0].transform)
                  {

                      if (Item.renderer != null)
                      {
                          Item.renderer.material = _Matgoomcar;

                      }
                  }
                  break;
              case SelectedCarType.gangstercar:
                  foreach (Transform Item in CarPlayer[2].transform)
                  {

                      if (Item.renderer != null)
                      {
                          Item.renderer.material = _Matgangstercar;

                      }
                  }
                  break;

          }
       }

   /// <summary>
   /// Called every step during the shield's last 5 seconds. Once mDelayTime has passed since the
   /// last swap, each child's material toggles between the car's own and the shield one.
   /// </summary>
   private void ChangeAlpha()
   {
       // Every part compares against the time of the last swap before this call.
       float blinkStartTime = mBlinkStartTime;
       switch (ActivatedCar)
       {

           case SelectedCarType.hammercar:
               foreach (Transform Item in CarPlayer[1].transform)
               {

                   if (Item.renderer != null)
                   {
				   if((Time.time - blinkStartTime) >= mDelayTime)
				   {
					// A child showing anything other than the car's material, including the
					// shield, is set back to the car's material.
					if(Item.renderer.sharedMaterial == _Mathammercar)
					{
						Item.renderer.material =_MatShield;
					}
					else
					{
						Item.renderer.material =_Mathammercar;
					}
					 // The new time is written after every child's swap, but the comparison uses
					 // the copy taken on entry, so all children swap in the same call.
					 mBlinkStartTime = Time.time;
				   }
                       
                   }
               }
               break;
           case SelectedCarType.goomcar:
               foreach (Transform Item in CarPlayer[0].transform)
               {

                   if (Item.renderer != null)
                   {
				   if((Time.time - blinkStartTime) >= mDelayTime)
				   {
					if(Item.renderer.sharedMaterial == _Matgoomcar)
					{
						Item.renderer.material =_MatShield;
					}
					else
					{
						Item.renderer.material =_Matgoomcar;
					}
					 mBlinkStartTime = Time.time;
				   }
                       
                   }
               }
               break;
           case SelectedCarType.gangstercar:
               foreach (Transform Item in CarPlayer[2].transform)
               {

                   if (Item.renderer != null)
                   {
				   if((Time.time - blinkStartTime) >= mDelayTime)
				   {
					if(Item.renderer.sharedMaterial == _Matgangstercar)
					{
						Item.renderer.material =_MatShield;
					}
					else
					{
						Item.renderer.material =_Matgangstercar;
					}
					 mBlinkStartTime = Time.time;
				   }
                      
                   }
               }
               break;

       }
   }
    #endregion


}
