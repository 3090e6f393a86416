/*
 * At start, sets the attached GUIText to the digit matching ScoreHandler's current score state,
 * from Score5 giving "5" down to Score1 giving "1"; state none leaves the text unchanged.
 */
using UnityEngine;

public class GuiTextAssignmentManager : MonoBehaviour {
		
	void Start () {
		GUITextScore();
	}
	
	private void GUITextScore(){
		if(ScoreHandler._instance.CurrentScoreState==ScoreHandler.ScoreState.Score5)
		{
			guiText.text="5";
		}
		if(ScoreHandler._instance.CurrentScoreState==ScoreHandler.ScoreState.Score4)
		{
			guiText.text="4";
		}
		if(ScoreHandler._instance.CurrentScoreState==ScoreHandler.ScoreState.Score3)
		{
			guiText.text="3";
		}
		if(ScoreHandler._instance.CurrentScoreState==ScoreHandler.ScoreState.Score2)
		{
			guiText.text="2";
		}
		if(ScoreHandler._instance.CurrentScoreState==ScoreHandler.ScoreState.Score1)
		{
			guiText.text="1";
		}		
	}
}
