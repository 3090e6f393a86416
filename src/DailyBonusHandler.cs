/*
 * Decides whether a daily bonus is due and tracks the consecutive-day streak in PlayerPrefs.
 * DailyBonusCheckStatus compares now against the stamps written by DailyBonusDayButtonClickEvent
 * when the bonus is collected. On a due day, DailyBonusDayCount moves up by one, capped at 4, or
 * back to 0 when the whole-day gap since the last collection is not exactly one. The key
 * "previousTime==" holds the last day the streak was updated, so repeated checks on that day
 * change nothing.
 */
using UnityEngine;
using System;

public class DailyBonusHandler : MonoBehaviour {
	public static DailyBonusHandler instance;
	
	public string previoustime;  //store the previous day of the system.
	private string currentday; //this 'll store the current day of the system.
	
	void Awake()
	{
	instance=this;	
	// Runs only while onetimecall is 0, seeding "previousTime==" with today's Year_Month_Day.
	if(PlayerPrefs.GetInt("onetimecall")==0)
	{
	   previoustime = (System.DateTime.Now.Year+"_"+ System.DateTime.Now.Month+"_"+ System.DateTime.Now.Day);
	   PlayerPrefs.SetString("previousTime==", previoustime);
       PlayerPrefs.SetInt("onetimecall",1);
	}
	}
	
	public bool  DailyBonusCheckStatus()
	{
        bool CheckStatus=false;
        
		currentday = (System.DateTime.Now.Year+"_"+ System.DateTime.Now.Month+"_"+ System.DateTime.Now.Day);
		
		
		// No stored stamp means the bonus was never collected, so it is due, and the streak is
		// left untouched on this path.
		if(PlayerPrefs.GetString("StoredDateTime")== string.Empty)
		{
			CheckStatus=true;
		}
		else
		{
			string[]  StrPlayDateTime=PlayerPrefs.GetString("StoredDateTime").Split(new Char [] {'_'});
			
			
			if( (System.DateTime.Now.Year != int.Parse( StrPlayDateTime[0])) ||
			     (System.DateTime.Now.Month != int.Parse( StrPlayDateTime[1])) ||
			     (System.DateTime.Now.Day != int.Parse(StrPlayDateTime[2])))
			{
				// On a different calendar day, the bonus is due only once the time of day passes
				// the stored one. For example, a stored 10_30_0 is 37800 seconds; at 11:00:00
				// CurTime is 39600, giving TimeOut 1800 > 0.
				int PlayLastTime= int.Parse(StrPlayDateTime[3])*(60*60)+ int.Parse(StrPlayDateTime[4])*(60) + int.Parse(StrPlayDateTime[5]);
				int CurTime=(System.DateTime.Now.Hour)*(60*60)+(System.DateTime.Now.Minute)*(60)+(System.DateTime.Now.Second);
				
				
				int TimeOut= Mathf.CeilToInt(CurTime-PlayLastTime);
                               
                if(TimeOut>0)
				{
				    CheckStatus=true;
                    
				}
				else
				{
				      CheckStatus=false;
				}
				
			}
			else
			{
				CheckStatus=false;
			}
			
			
			if(CheckStatus==true)
			{
				if(PlayerPrefs.GetString("previousTime==")!=currentday)
				{
					int DayCount= PlayerPrefs.GetInt("DailyBonusDayCount");
					

		          DateTime lastCollectTime = DateTime.Parse(PlayerPrefs.GetString("StoredDateTime1"));
                  print("a1"+lastCollectTime);
                  DateTime currentTime = (DateTime.Now);
                  print("b1"+currentTime);
				  
                  TimeSpan difference = currentTime - lastCollectTime;
				  
				  print(difference);
				  
				 
				  print("numDaysDiff" + difference.Days);

                 // Whole days since the parsed StoredDateTime1 stamp: exactly 1 extends the
                 // streak, while 0 or 2 and more restart it at 0.
                 int  numDaysDiff = difference.Days;
				 
				 if(numDaysDiff<2 && numDaysDiff>=1)
				 {
					DayCount++;
					// Reaching count 4 also stores a random Day5Bonus from 0 to 4, since the int
					// form of Random.Range excludes its upper bound.
					if(DayCount>=4)
					{
						int Rndmbonus = UnityEngine.Random.Range(0, 5);
						
						PlayerPrefs.SetInt("Day5Bonus",Rndmbonus);
						
						DayCount=4;
					}
				    PlayerPrefs.SetInt("DailyBonusDayCount",DayCount);
				 }
				 else
				 {
					DayCount=0;
				    PlayerPrefs.SetInt("DailyBonusDayCount",DayCount);
				 }

				PlayerPrefs.SetString("previousTime==", currentday);
				
				}
				
			}
			
		}
		
		return CheckStatus;
		
		
	}

	public void DailyBonusDayButtonClickEvent()
	{
		// Builds Year_Month_Day_Hour_Minute_Second without zero padding, the six parts
		// DailyBonusCheckStatus splits on '_'. The second key keeps DateTime.Now's default string
		// so that DateTime.Parse can read it back.
		string StrDateTime= System.DateTime.Now.Year + "_" + System.DateTime.Now.Month + "_" + System.DateTime.Now.Day + "_"
		             + System.DateTime.Now.Hour + "_" + System.DateTime.Now.Minute + "_" + System.DateTime.Now.Second;
					 
       string StrDateTime1 = System.Convert.ToString(System.DateTime.Now);			 
					 
		if(PlayerPrefs.GetString("StoredDateTime")==string.Empty)
		{
		   PlayerPrefs.SetString("StoredDateTime",StrDateTime);
           PlayerPrefs.SetString("StoredDateTime1", StrDateTime1);
		}
		else
			{
				PlayerPrefs.SetString("StoredDateTime",StrDateTime);
				PlayerPrefs.SetString("StoredDateTime1", StrDateTime1);
			}
	}
	

}
