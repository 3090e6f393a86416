/*
 * Builds a ten-level mission list from the saved "CurrentSelectedMission" value. MissionDisplay
 * writes three task lines for each level up to and including that value and puts the lock image on
 * every later level. MissionCompletionCheckHandler then marks every level below the value as
 * complete. Start runs the two in that order. Example: a saved value of 2 fills text for levels 0
 * to 2, locks levels 3 to 9, and marks levels 0 and 1 complete.
 */
using UnityEngine;

public class MissionSubScreenTextDisplay : MonoBehaviour
{
	/// <summary>
	/// Needs 30 entries, three per level: level n uses indices 3n to 3n+2. MissionLockCheck and
	/// Mission are indexed per level, and the display uses ten of each.
	/// </summary>
	public GUIText[] DisplayText;
	public Texture MissionCompleteTexture;
	public Texture MissionUnCompleteTexture;
	public GUITexture[] Mission;
	public GUITexture[] MissionLockCheck;
	public Texture MissionLockImg;
	void Start()
	{
		MissionDisplay();
		MissionCompletionCheckHandler();
	}
	void MissionDisplay()
	{
		
		
		// A missing key reads as 0, so level 0 always gets its text; its lock branch runs only
		// when a negative value is stored.
		if (PlayerPrefs.GetInt("CurrentSelectedMission") >= 0)
		{
			DisplayText[0].text="1: Reach 500 meters.";
			DisplayText[1].text="2: Pass through 30 vehicles.";
			DisplayText[2].text="3: Collect money from  \n 10 vehicles.";
			
		}
		else
		{
			MissionLockCheck[0].texture=MissionLockImg;
		}
		if(PlayerPrefs.GetInt("CurrentSelectedMission")>=1)
		{
			DisplayText[3].text="1: Reach 1000 metres in a \n   single ride.";
			DisplayText[4].text="2: Pass through 50 vehicles.";
			DisplayText[5].text="3: Collect money from 30 \n   vehicles.";
		}
		else
		{
			MissionLockCheck[1].texture=MissionLockImg;
		}
		if(PlayerPrefs.GetInt("CurrentSelectedMission")>=2)
		{
			DisplayText[6].text="1: Reach 2000 metres.";
			DisplayText[7].text="2: Use the resurrect power.";
			DisplayText[8].text="3: Collect money from   25 \n  vehicles  in a single ride.";
		}
		else
		{
			MissionLockCheck[2].texture=MissionLockImg;
		}
		if(PlayerPrefs.GetInt("CurrentSelectedMission")>=3)
		{
			DisplayText[9].text="1: Score 5000 in a single ride.";
			DisplayText[10].text="2: Crash 10 times.";
			DisplayText[11].text="3: Collect money from a truck.";
		}
		else
		{
			MissionLockCheck[3].texture=MissionLockImg;
		}
		if(PlayerPrefs.GetInt("CurrentSelectedMission")>=4)
		{
			DisplayText[12].text="1: Pass through 40 vehicles \n in a single ride.";
			DisplayText[13].text="2: Cover a total distance of \n 5000 metres.";
			DisplayText[14].text="3: Use boost for 10 secs.";
		}
		else
		{
			MissionLockCheck[4].texture=MissionLockImg;
		}
		if(PlayerPrefs.GetInt("CurrentSelectedMission")>=5)
		{
			DisplayText[15].text="1: Get caught by a cop.";
			DisplayText[16].text="2: Collect  2000 coins.";
			DisplayText[17].text="3: Use a head start.";
		}
		else
		{
			MissionLockCheck[5].texture=MissionLockImg;
		}
		if(PlayerPrefs.GetInt("CurrentSelectedMission")>=6)
		{
			DisplayText[18].text="1: Evade pursuit from a cop.";
			DisplayText[19].text="2: Get crashed when using \n  boost.";
			DisplayText[20].text="3: Unlock the Hit-girl.";
		}
		else
		{
			MissionLockCheck[6].texture=MissionLockImg;
		}
		if(PlayerPrefs.GetInt("CurrentSelectedMission")>=7)
		{
			DisplayText[21].text="1: Crash between 1000   and  \n 1200 metres.";
			DisplayText[22].text="2:Collect total 10,0000 Score.";
			DisplayText[23].text="3: Cross 30  vehicles  without \n  collecting coins.";
		}
		else
		{
			MissionLockCheck[7].texture=MissionLockImg;
		}
		if(PlayerPrefs.GetInt("CurrentSelectedMission")>=8)
		{
			DisplayText[24].text="1: Get crashed by a truck.";
			DisplayText[25].text="2: Cover a total distance of \n 20,000 metres.";
			DisplayText[26].text="3: Resurrect twice in a single \n  ride.";
		}
		else
		{
			MissionLockCheck[8].texture=MissionLockImg;
		}
		if(PlayerPrefs.GetInt("CurrentSelectedMission")>=9)
		{
			DisplayText[27].text="1: Score  10,0000 in a Single Ride.";
			DisplayText[28].text="2: Get caught by police as \n Hit-girl.";
			DisplayText[29].text="3: Drive without trucks.";
		}
		else
		{
			MissionLockCheck[9].texture=MissionLockImg;
		}
	}
	void MissionCompletionCheckHandler()
	{
		int currentSelectedMission=PlayerPrefs.GetInt("CurrentSelectedMission");
		// The bound is the saved value, so Mission needs at least that many entries. The current
		// level and later levels keep the texture they already have.
		for(int i=0;i<currentSelectedMission;i++)
		{
			Mission[i].texture=MissionCompleteTexture;
		}
		
	}
	
}
