/*
 * Drives a hold-to-boost mechanic each frame once gameplay has started. While the primary mouse
 * button or touch is held and the gauge is above its minimum, the player's boost speed ramps up
 * and the gauge drains; otherwise speed eases back and, outside the tutorial, the gauge refills.
 * TutorialManager's CheckTutorial picks the mode: 1 uses the saved gauge and the TotalBoost count,
 * and 0 uses a separate tutorial gauge that only runs after tutorial step 2. Speed changes are
 * written straight into PlayerController's _fboostSpeed, and CameraHandler's Isboost flag follows
 * the boost state.
 */
using UnityEngine;

public class BoostController : MonoBehaviour {

	public GameObject _gboostEffect;
	public GUITexture BoostTexture;
	public Texture BoostPressTexture;
	public float _fBoostSpeed;  
	public float _fBoostminSpeed;
	public float _fBoostmaxSpeed;
	public float _fminBoost;
	public float _fcurrentBoost;
	public int TotalBoost;
	bool _ISBoostActive;
	public bool IsBoostDeActivate;
	/// <summary>
	/// Set to true once a hold finds the gauge at or below the minimum, so the rest of that hold
	/// keeps decelerating; releasing clears it.
	/// </summary>
	public bool _bistouch;
	public bool _bisFirstTouch;
	public PlayerController PlayerControllervar;
	public Transform _progressbar;
	public float _fProgressBarmaxscale;
	public float _fProgressBarminscale;
	public float _fmaxBoost = 100f;
	public float _fBoostDecrement = 5f;
	public float _fBoostincrement = 5f;
	/// <summary>
	/// These rates are static, so every instance shares them and the inspector does not set them;
	/// scaling by Time.deltaTime makes them per-second rates.
	/// </summary>
	public static float _fboostSpeedincrement = 60f;
	public static float _fBoostSpeedDecrement = 50f;
	public bool _bIsBoostUsed;
	public float _fIsboostUserTimer;
	public float _fTutorialProgressBarmaxscale;
	public float _fTutorialProgressBarminscale;
	public float _fTutorialCurrentBoost;

	public CameraHandler  CameraHandlerVar;
	GamePlayHandler  _gameplayhandlerinstance;
	TutorialManager  _tutorialinstance;
	public AudioSource AudioSorceHandler;

	// Use this for initialization
	void Start () {
		InIt ();
		_tutorialinstance = TutorialManager.instance;
		_gameplayhandlerinstance = GamePlayHandler.instance;

	}
	
	// Update is called once per frame
	void Update () {
		if (_gameplayhandlerinstance._IsgameStart  && _tutorialinstance.CheckTutorial==1) {
			BoostDisplay();
			if (Input.GetMouseButton(0))
			{
				IsBoostDeActivate=false;
				// Boost only while the gauge exceeds the minimum and this hold has not already run
				// it dry; _ISBoostActive makes the boost sound start once per boosting stretch,
				// not every frame.
				if(_fcurrentBoost>_fminBoost && _bistouch==false )
				{
					if(_ISBoostActive==false)
					{
						_ISBoostActive=true;
						SoundManager.instance.BoostCarRun();
										
					}
					SpeedIncrement();
					BoostDecrement();
					CameraHandlerVar.Isboost=true;
				}
				else
				{
					// Once this latch is set, this branch runs for the whole hold, even though
					// BoostIncrement below is raising the gauge again.
					_bistouch=true;
					if(_ISBoostActive==true)
					{
						SoundManager.instance.NormalCarRun();
						_ISBoostActive=false;
					}
					SpeedDecrement();
					BoostIncrement();
					CameraHandlerVar.Isboost=false;
				}

			}
			if (Input.GetMouseButtonUp(0))
			{
				IsBoostDeActivate=true;

				_bistouch=false;
				SoundManager.instance.NormalCarRun();
			}
			// IsBoostDeActivate stays true from release until the next press, so while idle the
			// speed keeps easing down and the gauge keeps refilling every frame.
			if(IsBoostDeActivate==true)
			{
				if(_ISBoostActive==true)
				{
					_ISBoostActive=false;
					
				}
				SpeedDecrement();
				BoostIncrement();
				CameraHandlerVar.Isboost=false;
			}
		}
		else if (_gameplayhandlerinstance._IsgameStart  && _tutorialinstance.CheckTutorial==0) {
			TutorialBoostDisplay();

			if (_tutorialinstance.Tutorial2Finished) {

				if (Input.GetMouseButton (0)) {
					IsBoostDeActivate = false;
					if (_fTutorialCurrentBoost > _fminBoost && _bistouch == false) {
						if (_ISBoostActive == false) {
							_ISBoostActive = true;
							SoundManager.instance.BoostCarRun ();
						}
						SpeedIncrement ();
						TutorialBoostDecrement ();
						CameraHandlerVar.Isboost = true;
					} else {
						if (_ISBoostActive == true) {
							SoundManager.instance.NormalCarRun ();
							_ISBoostActive = false;
						}
						SpeedDecrement ();
						BoostEffectDeactivate ();
						CameraHandlerVar.Isboost = false;

					}
					// Tutorial step 3 completes on the first held frame with the tutorial gauge at
					// or below 80; InIt starts that gauge at 50.
					if (_tutorialinstance.Tutorial3Finished == false && _fTutorialCurrentBoost <= 80f) {
						_tutorialinstance.Tutorial3Finished = true;
						_tutorialinstance.TutorialHandler ();
					}

				}
				if (Input.GetMouseButtonUp (0)) {
					IsBoostDeActivate = true;
				
					_bistouch = false;
					SoundManager.instance.NormalCarRun ();
				}
				// In tutorial mode, releasing only lowers speed and leaves the tutorial gauge as
				// it is.
				if (IsBoostDeActivate == true) {
					CameraHandlerVar.Isboost = false;
					SpeedDecrement ();
					if (_ISBoostActive == true) {
						_ISBoostActive = false;
				
					}
				
				}
			}
		}
	} 
	public void InIt()
	{
		_fIsboostUserTimer=0;
		_fTutorialCurrentBoost=50;
		IsBoostDeActivate=true;
		PlayerControllervar._fboostSpeed = _fBoostminSpeed;
		_fcurrentBoost=GamePlayHandler.SaveData ("currentboost", _fcurrentBoost, true);
		_ISBoostActive=false;
	}
	
	void SpeedIncrement()
	{
		// Example: at 60 per second with a 0.02 s frame, speed rises by 1.2 per frame until it is
		// clamped at _fBoostmaxSpeed.
		PlayerControllervar._fboostSpeed+=Time.deltaTime*_fboostSpeedincrement;
		if (PlayerControllervar._fboostSpeed>_fBoostmaxSpeed)
		{
			PlayerControllervar._fboostSpeed=_fBoostmaxSpeed;
		}
	}
	void SpeedDecrement()
	{
		PlayerControllervar._fboostSpeed-=Time.deltaTime*_fBoostSpeedDecrement;
		if (PlayerControllervar._fboostSpeed<_fBoostminSpeed)
		{
			PlayerControllervar._fboostSpeed=_fBoostminSpeed;
		}                                                    
	}
	void BoostDecrement()
	{
			_fcurrentBoost-=Time.deltaTime*_fBoostDecrement;
			// When the gauge falls below the minimum and a stored charge remains, one charge is
			// spent and saved, and the gauge refills to _fmaxBoost. With no charges left, the
			// gauge stays low and Update stops boosting.
			if(_fcurrentBoost<_fminBoost && TotalBoost>0)
			{
				TotalBoost--;
			PlayerPrefs.SetInt("TotalBoost",TotalBoost);
				_fcurrentBoost=_fmaxBoost;		
			}
	}
	void BoostIncrement()
	{
		_fcurrentBoost+=Time.deltaTime*_fBoostincrement;
		// Passing _fmaxBoost stores one charge in TotalBoost and wraps the gauge back to
		// _fminBoost.
		if(_fcurrentBoost>_fmaxBoost) 
		{
			TotalBoost++;
			PlayerPrefs.SetInt("TotalBoost",TotalBoost);
				_fcurrentBoost=_fminBoost;	
		}
	}
	void BoostDisplay()
	{
		// Maps the gauge linearly onto the bar's x scale. With gauge bounds 0..100 and scale
		// bounds 0..2, a gauge of 25 gives 2*25/100+0 = 0.5; y and z are left as they are.
		float _fscale=(_fProgressBarmaxscale-_fProgressBarminscale)*(_fcurrentBoost-_fminBoost)/(_fmaxBoost-_fminBoost)+_fProgressBarminscale;
		_progressbar.localScale=new Vector3(_fscale,_progressbar.localScale.y,_progressbar.localScale.z);
	}

	void ISboostUsedCheck()
	{
		if (PlayerPrefs.GetInt ("CurrentSelectedMission") == 4) {
			// Time adds up only while PlayerPrefs has mission 4 selected; after 10 seconds the
			// used flag is set.
			_fIsboostUserTimer += Time.deltaTime;
			if(_fIsboostUserTimer>=10.0f)
			{
				_bIsBoostUsed=true;
			}
		}
	}


	void TutorialBoostDisplay()
	{
		float _fscale=(_fTutorialProgressBarmaxscale-_fTutorialProgressBarminscale)*(_fTutorialCurrentBoost-_fminBoost)/(_fmaxBoost-_fminBoost)+_fTutorialProgressBarminscale;
		_progressbar.localScale=new Vector3(_fscale,_progressbar.localScale.y,_progressbar.localScale.z);
	}
	void TutorialBoostDecrement()
	{
		_fTutorialCurrentBoost-=Time.deltaTime*_fBoostDecrement;
		// The tutorial charge count lives only in PlayerPrefs under "TutorialTotalBoost" and is
		// read and rewritten on each change.
		if(_fTutorialCurrentBoost<_fminBoost && PlayerPrefs.GetInt("TutorialTotalBoost")>0)
		{
			int tutorialTotalBoost=PlayerPrefs.GetInt("TutorialTotalBoost");
			tutorialTotalBoost--;
			PlayerPrefs.SetInt("TutorialTotalBoost",tutorialTotalBoost);
			_fTutorialCurrentBoost=_fmaxBoost;		
		}
	}
	void TutorialBoostIncrement()
	{
		_fTutorialCurrentBoost+=Time.deltaTime*_fBoostincrement;
		if(_fTutorialCurrentBoost>_fmaxBoost) 
		{
			int tutorialTotalBoost=PlayerPrefs.GetInt("TutorialTotalBoost");
			tutorialTotalBoost++;
			PlayerPrefs.SetInt("TutorialTotalBoost",tutorialTotalBoost);
			_fTutorialCurrentBoost=_fminBoost;	
		}
	}
	void BoostEffectActivate()
	{
	}
	void BoostEffectDeactivate()
	{
	}

}
