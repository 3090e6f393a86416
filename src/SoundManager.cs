/*
 * Central audio player reached through the static instance that Awake sets. Each play or stop
 * method acts only while soundFX is on, and setSoundStatus sets that flag, mutes or unmutes the
 * AudioListener, and saves the choice to PlayerPrefs under "sound". Several sounds share an
 * AudioSource, so starting one replaces whatever that source was playing.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour 
{
public static SoundManager instance = null;
	public AudioSource	BGMusicAudioSource;
	public AudioSource	CurrentAudio;
	public AudioSource	CarRunAudioSource;
	public AudioSource	PoliceCarAudioSorce;
	public AudioSource	CollectableAudioSource;
	public AudioSource	VehicleCrossAudioSorce;
	public AudioClip	BGMusicSound;
	public AudioClip	_BtnClick;
	public AudioClip	CarRunClip;
	public AudioClip	BoostRunClip;
	public AudioClip	CarCrassSound;
	public AudioClip	PoliceChessClip;
	public AudioClip	MagnetCollectableClip;
	public AudioClip	DoubbleScoreCollectableClip;
	public AudioClip	GetHighScoreClip;
	public AudioClip	_BustedClip;
	public AudioClip	VehicleCrossClip;
public AudioClip 	HighwayAmbianceclip;
	public AudioClip[]	CoinCollectableClip;
	public AudioClip	_CarSmallCrash;
	/// <summary>
	/// Starts false; Awake sets it true only on a first run, and Start then applies the saved
	/// value.
	/// </summary>
	bool 				soundFX;
	public bool setSoundStatus
	{
		get{return soundFX;}
		// For example, false sets AudioListener.volume to 0 and stores "soundoff".
		set
		{
			soundFX = value;
			AudioListener.volume = (value) ? 1 : 0;
			string str = (value) ? "soundon" : "soundoff";
			PlayerPrefs.SetString("sound",str);
		}	
	}
	// Use this for initialization
	void Awake()
	{
		instance = this;
		instance.enabled = true;
		// An empty stored string marks a first run, which defaults sound to on.
		if(PlayerPrefs.GetString("sound",string.Empty)==string.Empty)
		{
			soundFX = true;
			PlayerPrefs.SetString("sound","soundon");
		}
	}
	void Start () 
	{
		// Any stored value other than "soundon" turns sound off.
		if(PlayerPrefs.GetString("sound")=="soundon")
		{
			setSoundStatus = true;
		}
		else
		{
			setSoundStatus = false;
		}
		BGMusicPlay();
	}
	
	public void BGMusicPlay()
	{
		if(soundFX)
		{
			BGMusicAudioSource.volume = 1f;
			BGMusicAudioSource.clip = BGMusicSound;
			BGMusicAudioSource.Play();
			BGMusicAudioSource.loop = true;
		}
	}
	
	public void _BtnClicked()
	{
		if(soundFX)
		{
			CurrentAudio.clip = _BtnClick;
			CurrentAudio.Play();
		}
	}

	public void BGMusicPlayStop()
	{
		if(soundFX)
		{
			BGMusicAudioSource.Stop();
		}
	}
	/// <summary>
	/// Uses the music source, so the ambiance replaces the background music instead of layering on
	/// it.
	/// </summary>
	public void _BgHighwayAmbiance()
	{
		if(soundFX)
		{
			BGMusicAudioSource.clip = HighwayAmbianceclip;
			BGMusicAudioSource.volume = 1f;
			BGMusicAudioSource.Play();
			BGMusicAudioSource.audio.loop = true;
		}
	}
	public void CarRunSoundStop()
	{
		if(soundFX)
		{
			Debug.Log("Car Sound Stop");
			CarRunAudioSource.Stop();
		}
	}
	
	public void NormalCarRun()
	{
		if(soundFX)
		{
			CarRunAudioSource.clip = CarRunClip;
			CarRunAudioSource.Play();
			CarRunAudioSource.audio.loop = true;
			CarRunAudioSource.volume = 1f;
		}
	}

	public void BoostCarRun()
	{
		if(soundFX)
		{
			CarRunAudioSource.clip = BoostRunClip;
			CarRunAudioSource.Play();
			CarRunAudioSource.audio.loop = true;
			CarRunAudioSource.volume = 1f;
		}
	}
	
	public void PlayerCollisioSound()
	{
		if(soundFX)
		{
			// Clears the engine source's clip, then plays the crash on the collectable source.
			CarRunAudioSource.clip = null;
			CollectableAudioSource.clip = CarCrassSound;
			CollectableAudioSource.Play();
		}
	}
	
	public void PoliceChessRun()
	{
		if(soundFX)
		{
			PoliceCarAudioSorce.clip = PoliceChessClip;
			PoliceCarAudioSorce.Play();
		}
	}
	
	public void PoliceChessRunStop()
	{
		// Stops only if the siren is still the police source's clip.
		if(soundFX && PoliceCarAudioSorce.clip == PoliceChessClip)
		{
			PoliceCarAudioSorce.Stop();
		}
	}
	
	public void VehicleCrossClipRun()
	{
		if(soundFX)
		{
			VehicleCrossAudioSorce.clip = VehicleCrossClip;
			VehicleCrossAudioSorce.Play();
		}
	}
	
	public void CollectCoinsPlaySound()
	{
		if(soundFX)
		{
			// Range with int bounds excludes the maximum, so i is 0, 1 or 2 and
			// CoinCollectableClip needs at least three entries.
			int	i = Random.Range(0,3);
			CollectableAudioSource.clip= CoinCollectableClip[i];
			CollectableAudioSource.Play();
		}
	}
	
	public void CollecMagnetPowerPlaySound()
	{
		if(soundFX && MagnetCollectableClip!=null)
		{
			CollectableAudioSource.clip = MagnetCollectableClip;
			CollectableAudioSource.Play();
		}
	}
	
	public void HighScorePlaySound()
	{
		if(soundFX && GetHighScoreClip!= null)
		{
			CollectableAudioSource.clip = GetHighScoreClip;
			CollectableAudioSource.Play();
		}
	}
	
	public void CollectDoubbleScorePowerSound()
	{
		if(soundFX && DoubbleScoreCollectableClip!=null)
		{
			CollectableAudioSource.clip = DoubbleScoreCollectableClip;
			CollectableAudioSource.Play();
		}
	}
	
	public void CollectWrechModePowerSound()
	{
		if(soundFX && DoubbleScoreCollectableClip!=null)
		{
			CollectableAudioSource.clip = DoubbleScoreCollectableClip;
			CollectableAudioSource.Play();
		}
	}
	
	public void _BustedSound()
	{
		if(soundFX && CurrentAudio.clip!=null)
		{
			// Plays once on the engine source, replacing any looping engine sound.
			CarRunAudioSource.clip = _BustedClip;
			CarRunAudioSource.Play();
			CarRunAudioSource.audio.loop = false;
		}
	}
	
	public void _SmallCrass()
	{
		if(soundFX && _CarSmallCrash!=null)
		{
			CollectableAudioSource.clip = _CarSmallCrash;
			CollectableAudioSource.Play();
		}		
	}
}
