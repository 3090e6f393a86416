/*
 * Fills SetMission with 25 mission descriptions, then shows three of them in the Task labels,
 * picked by the saved FirstIndex, SecondIndex and ThirdIndex keys, with matching coin rewards from
 * SetMissionCoin. Start must run MissionSet before MissionSetDisplay, because the display reads
 * the strings it writes. A slot whose text matches the entry at index 24 disables the button at
 * the same position.
 */
using UnityEngine;

public class MissionSetHandler : MonoBehaviour
{

	public GUIText Task1;
	public GUIText Task2;
	public GUIText Task3;
	
	public GUIText Task1Coin;
	public GUIText Task2Coin;
	public GUIText Task3Coin;

	public GUITexture MissionSetTexture;

	public Texture2D MissionComplete;
	public Texture2D MissionUnComplete;
	public GUIText MultiplierText;
	public GUIText CoinMultiplierText;
	public static MissionSetHandler instance;

	/// <summary>
	/// MissionSet writes indices 0 to 24 without allocating, so this array must be sized to at
	/// least 25 in the inspector. SetMissionCoin is never filled here, so it must already hold a
	/// value for every saved index.
	/// </summary>
	public string[] SetMission;
	public string[] SetMissionCoin;
	
	public Texture2D NormalAlpha;
	public GUIItemButton[] SelectedButton;

	void Start()
	{
		instance = this;

		MissionSet();
		MissionSetDisplay();
	}
	public void MissionSetDisplay()
	{
		
		// A missing key reads as 0, which shows the first mission.
		int firstIndex = PlayerPrefs.GetInt("FirstIndex");
		int secondIndex = PlayerPrefs.GetInt("SecondIndex");
		int thirdIndex = PlayerPrefs.GetInt("ThirdIndex");
		Task1.text=SetMission[firstIndex];
		// Completion is found by exact text match with entry 24, so rewording that entry breaks
		// this check. A non-empty SelectedButton must hold three buttons, one per task slot.
		if(SelectedButton.Length!=0 && Task1.text=="Mission Is Completed")
		{
			SelectedButton[0].GetComponent<GUIItemButton>().setDisabled(true);
			
			Debug.Log("1");
		}
		
		
		
		Task2.text=SetMission[secondIndex];
		if(SelectedButton.Length!=0 && Task2.text=="Mission Is Completed")
		{
			SelectedButton[1].GetComponent<GUIItemButton>().setDisabled(true);
			
		}
		Task3.text=SetMission[thirdIndex];
		if(SelectedButton.Length!=0 && Task3.text=="Mission Is Completed")
		{
			SelectedButton[2].GetComponent<GUIItemButton>().setDisabled(true);
			
		}
		// The coin labels are optional; each one is filled only when it is assigned.
		if (Task1Coin != null) {
			Task1Coin.text=SetMissionCoin[firstIndex];
		}
		if (Task2Coin != null) {
			Task2Coin.text=SetMissionCoin[secondIndex];
		}
		if (Task3Coin != null) {
			Task3Coin.text=SetMissionCoin[thirdIndex];
		}
	}
	
	
	void MissionSet()
	{
		SetMission[0]="Reach a Distance of 1000 meters.";
		SetMission[1]="Get a Score of 8000.";
		SetMission[2]="Get 100 Skill points.";
		SetMission[3]="Travel a Total Distance of 50000 \n meters.";
		SetMission[4]="Get 50 skill Points in a single ride.";
		SetMission[5]="Overtake 200 Cars.";
		SetMission[6]="Reach a Internal Multiplier of 5";
		SetMission[7]="Crash 10 times";
		SetMission[8]="Cross 100 Car without Skill Points  .";
		SetMission[9]="Take down 50 Cars.";
		SetMission[10]="Evade a Police Pursuit.";
		SetMission[11]="Defeat your own Highscore \n ( after 6 multiplier)";
		SetMission[12]="Cross 500 Car without Skill Points.";
		SetMission[13]="Get Busted by the Police.";
		SetMission[14]="Reach the Top Speed.";
		SetMission[15]="Get all the Powerups in a single ride";
		SetMission[16]="Crash in between 2500 and 3000.";
		SetMission[17]="Grab 1000 Skill Points using   the  \n Skill Grabber";
		SetMission[18]="Take down 15 Cars in a single ride.";
		SetMission[19]="Reach a Internal Multiplier of 15";
		SetMission[20]="Get a Score of 100000 in a  single  \n ride.";
		SetMission[21]="Collect 5000 Skill Points.";
		SetMission[22]="Travel a Distance of 30000 meters.";
		SetMission[23]="Overtake 100 Cars in a single ride.";
		// Index 24 is the marker text that the display compares against to disable a task's
		// button.
		SetMission[24]="Mission Is Completed";
		
	}
}
