/*
 * Keeps the gameplay HUD text current. On Start it finds the player, score handler and boost
 * controller, and seeds the multiplier and boost total from PlayerPrefs. It then runs a coroutine
 * that rewrites every label each frame. DisplayText must hold at least five entries: score, speed,
 * coins, distance and boost.
 */
using UnityEngine;
using System.Collections;

public class GameplayGuiTextManager : MonoBehaviour {

	public GUIText[] DisplayText;

	private TextMesh MultiplierText3D;

	public ScoreHandler ScoreHandlervar;
	public PlayerController PlayerControllervar;
	public TutorialManager _tutorialvar;
	GameObject player;
	int CurrentMultipler;
	
	public BoostController BoostControllervar;
	// Use this for initialization
	void Start ()
	{
		PlayerControllervar=GameObject.Find("Player").GetComponent<PlayerController>();
		ScoreHandlervar= GameObject.Find("ScorehandlerManager").GetComponent<ScoreHandler>();
		BoostControllervar=GameObject.Find("Player").GetComponent<BoostController>();
		if(GameObject.Find("MultiplierText") != null)
			MultiplierText3D=GameObject.Find("MultiplierText").GetComponent<TextMesh>();
		CurrentMultipler = PlayerPrefs.GetInt("MissionMultiPlier");
		// The boost total is restored from saved prefs; GetInt returns 0 when the key is absent.
		BoostControllervar.TotalBoost = PlayerPrefs.GetInt("TotalBoost");
		_tutorialvar= TutorialManager.instance;
		StartCoroutine(ScoreDisplay());
	}       
	
	IEnumerator ScoreDisplay()
	{
		while(true)
		{
			DisplayText[0].text = ScoreHandlervar._playerScore.ToString ();
			DisplayText[1].text = PlayerControllervar._PlayerDisplaySpeed.ToString();
			DisplayText[2].text = ScoreHandlervar.TotleCoins.ToString();
			DisplayText[3].text = ScoreHandlervar.mfPlayerDistenceTravelled.ToString ();
			// A CheckTutorial value of 0 shows the tutorial's saved boost count instead of the
			// live controller total.
			if(_tutorialvar.CheckTutorial == 0)
			{
				DisplayText[4].text = PlayerPrefs.GetInt ("TutorialTotalBoost").ToString();
			}
			else
			{
				DisplayText[4].text = BoostControllervar.TotalBoost.ToString ();
			}
			if(MultiplierText3D != null)
				MultiplierText3D.text = "x" + ((CurrentMultipler + ScoreHandlervar._GameMultiplier)  * ScoreHandlervar.currentDoubblecscore).ToString();
			// Yielding null resumes the loop on the next frame, so the endless loop never blocks
			// the game.
			yield return null;
		}
	}

	

}
