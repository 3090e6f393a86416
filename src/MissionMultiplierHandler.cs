using UnityEngine;

/// <summary>
/// The mission multiplier's progress bar ("MultiplierProgressBar"): the bar is filled to
/// ProgressbarLenght and the text shows MissionMultiPlier.
/// </summary>
public class MissionMultiplierHandler : MonoBehaviour
{
	public static MissionMultiplierHandler instance;
	public ProgrssbarScript _ProgressBar;
	public GUIText _MultiplierText;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		ProgressBarScaleShowManager();
	}

	public void ProgressBarScaleShowManager()
	{
		_ProgressBar._Completion = PlayerPrefs.GetFloat("ProgressbarLenght");
		_MultiplierText.text = "x" + PlayerPrefs.GetInt("MissionMultiPlier");
	}
}
