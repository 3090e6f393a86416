/*
 * Fills on-screen labels with saved and live values for the screen this component sits on.
 * CurrentScreenType picks which PlayerPrefs keys and ScoreHandler fields go into which DisplayText
 * slot, so each screen's label array must be ordered to match its case. GUITextDisplay runs once
 * at start and again whenever other code calls it, such as the daily-bonus collect handler after
 * changing the coin total.
 */
using UnityEngine;

public class GUITextManager : MonoBehaviour {

	public static GUITextManager instance;
	
	public enum Screentype
	{
	none,    // for check purpose.
	MainmenuScreen,
	gameplayscreen,
	gameoverscreen,
	Settingscreen,
	Shopscreen,
	HighScoreScreen,
	Garagescreen,
	MissionScreen,
    ShopPageResurrectScreen,
	gameoverMissionscreen,
	gameplaysubscreen,
    garagesubscreen,
	}
	
	/// <summary>
	/// Label slots, filled by index according to the screen type.
	/// </summary>
	public GUIText[] DisplayText;
	
	public float starttime;
	
	public ScoreHandler ScoreHandlervar;
	public PlayerController PlayerControllervar;
	
	private GameObject player;
	
	public Screentype CurrentScreenType;
	
	void Start()
	{
		// The static instance is set here rather than in Awake, so it stays null until this
		// component's Start has run; Player and ScorehandlerManager must exist in the scene.
		instance=this;
		PlayerControllervar=GameObject.Find("Player").GetComponent<PlayerController>();
		ScoreHandlervar=GameObject.Find("ScorehandlerManager").GetComponent<ScoreHandler>();
		GUITextDisplay();
	}
	
	
	public void GUITextDisplay()
	{
		
		// none, gameplayscreen and gameplaysubscreen have no case and leave the labels as they
		// are; gameoverscreen needs seven slots and Settingscreen needs three.
		switch (CurrentScreenType)
		{
			
			case Screentype.gameoverscreen:
				
			   DisplayText[0].text=ScoreHandlervar._playerScore.ToString();
	           DisplayText[1].text=PlayerPrefs.GetInt("HighScore2").ToString();
	           DisplayText[2].text=PlayerPrefs.GetInt("C1").ToString();
			   DisplayText[3].text=PlayerPrefs.GetString("DevicePlayerName");
			   
			   DisplayText[4].text=ScoreHandlervar.mfPlayerDistenceTravelled.ToString();
			   DisplayText[5].text=ScoreHandlervar.TotleCoins.ToString();
			   DisplayText[6].text=PlayerPrefs.GetInt("MissionMultiPlier").ToString();
			
			break;
			
			case Screentype.MainmenuScreen:
			
			  DisplayText[0].text=PlayerPrefs.GetInt("C1").ToString();
			
			break;
			
			case Screentype.Settingscreen:
			
			  DisplayText[0].text=PlayerPrefs.GetInt("TotleAttempts").ToString();
		      DisplayText[1].text=PlayerPrefs.GetInt("HighScore2").ToString();
		      DisplayText[2].text=PlayerPrefs.GetInt("DeviceTotalDistence").ToString();
			
			break;
			
			case Screentype.Shopscreen:
			
			  DisplayText[0].text=PlayerPrefs.GetInt("C1").ToString();
			
			break;
			
			case Screentype.HighScoreScreen:
			
			  DisplayText[0].text=PlayerPrefs.GetInt("C1").ToString();
			
			break;
			
			case Screentype.Garagescreen:
			
			  DisplayText[0].text=PlayerPrefs.GetInt("C1").ToString();
			
			break;
			
			case Screentype.MissionScreen:
			
			  DisplayText[0].text=PlayerPrefs.GetInt("C1").ToString();
			
			break;
			case Screentype.ShopPageResurrectScreen:
			
			  DisplayText[0].text=PlayerPrefs.GetInt("C1").ToString();
			
			break;
			case Screentype.gameoverMissionscreen:
			
			  DisplayText[0].text=PlayerPrefs.GetInt("MissionMultiPlier").ToString();
			
			break;
            case Screentype.garagesubscreen:
				Debug.Log("GameOverSubScreenManager");
                DisplayText[0].text = PlayerPrefs.GetInt("TotalBoost").ToString();
				
				
                break;
			
			
			
		}
		
	}
	
}
