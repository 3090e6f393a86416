/*
 * Shows the mission-set picture and multiplier labels for the mission index saved under
 * "CurrentSelectedMission". Start stores the component in the static instance and calls
 * MissionSetDisplay once; other code can call it again through instance. Stored values 0 to 9 pick
 * texture 0 to 9 and multiplier "1" to "10", and set the coin label to "100". Stored value 10
 * clears the picture and both labels. Any other value leaves the display as it was.
 */
using UnityEngine;

public class MissionSetCompletionHandler : MonoBehaviour
{
	public Texture2D[] CurrentMissionTexture;
	public GUITexture MissionSetTexture;
	public GUIText MultiplierText;
	public GUIText CoinMultiplierText;
	/// <summary>
	/// Set only in Start, so it stays null until this component has started, and it holds the most
	/// recently started copy.
	/// </summary>
	public static MissionSetCompletionHandler instance;

	void Start()
	{
		instance = this;
		MissionSetDisplay();
	}
	void Update()
	{
	}
	public void MissionSetDisplay()
	{
		// Adds one, so stored 0 maps to case 1; a missing key reads as 0 and also lands in case 1.
		// Example: stored 4 becomes case 5, which shows CurrentMissionTexture[4] and multiplier
		// "5".
		switch (PlayerPrefs.GetInt("CurrentSelectedMission") + 1) { 
			case 1:
				// CurrentMissionTexture needs at least ten entries, and MissionSetTexture must be
				// assigned because it is used without a null check; the two labels are optional.
				MissionSetTexture.texture = CurrentMissionTexture[0];
				if (MultiplierText!=null){
					MultiplierText.text="1";
					}
				if (CoinMultiplierText!=null){
					CoinMultiplierText.text="100";
				}
				break;
			case 2:
				MissionSetTexture.texture = CurrentMissionTexture[1];
				if (MultiplierText!=null){
					MultiplierText.text="2";
					}
				if (CoinMultiplierText!=null){
					CoinMultiplierText.text="100";
				}
				break;
			case 3:
				MissionSetTexture.texture = CurrentMissionTexture[2];
				if (MultiplierText!=null){
					MultiplierText.text="3";
					}
				if (CoinMultiplierText!=null){
					CoinMultiplierText.text="100";
				}
				break;
			case 4:
				MissionSetTexture.texture = CurrentMissionTexture[3];
				if (MultiplierText!=null){
					MultiplierText.text="4";
					}
				if (CoinMultiplierText!=null){
					CoinMultiplierText.text="100";
				}
				break;
			case 5:
				MissionSetTexture.texture = CurrentMissionTexture[4];
				if (MultiplierText!=null){
					MultiplierText.text="5";
					}
				if (CoinMultiplierText!=null){
					CoinMultiplierText.text="100";
				}
				break;
			case 6:
				MissionSetTexture.texture = CurrentMissionTexture[5];
				if (MultiplierText!=null){
					MultiplierText.text="6";
					}
				if (CoinMultiplierText!=null){
					CoinMultiplierText.text="100";
				}
				break;
			case 7:
				MissionSetTexture.texture = CurrentMissionTexture[6];
				if (MultiplierText!=null){
					MultiplierText.text="7";
					}
				if (CoinMultiplierText!=null){
					CoinMultiplierText.text="100";
				}
				break;
			case 8:
				MissionSetTexture.texture = CurrentMissionTexture[7];
				if (MultiplierText!=null){
					MultiplierText.text="8";
					}
				if (CoinMultiplierText!=null){
					CoinMultiplierText.text="100";
				}
				break;
			case 9:
				MissionSetTexture.texture = CurrentMissionTexture[8];
				if (MultiplierText!=null){
					MultiplierText.text="9";
					}
				if (CoinMultiplierText!=null){
					CoinMultiplierText.text="100";
				}
				break;
			case 10:
				MissionSetTexture.texture = CurrentMissionTexture[9];
				if (MultiplierText!=null){
					MultiplierText.text="10";
					}
				if (CoinMultiplierText!=null){
					CoinMultiplierText.text="100";
				}
				break;
			// Reached when the stored index is 10, one past the last texture; it blanks the
			// picture and both labels.
			case 11:
				MissionSetTexture.texture = null;
				if (MultiplierText!=null){
					MultiplierText.text=null;
					}
				if (CoinMultiplierText!=null){
					CoinMultiplierText.text=null;
				}
				break;
			
		}
		
	}
}
