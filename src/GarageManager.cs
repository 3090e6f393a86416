/*
 * Draws the garage's upgrade panel from saved progress. Each of four upgrade lines reads a level
 * from 0 to 4 out of PlayerPrefs, fills that many of the line's four bar icons with filledTexture
 * and shows the price of the next level: 1500, 5000, 15000, then 30000. At level 4 the price text
 * is cleared and the upgrade button is disabled. Start stores the component in the static instance
 * and runs all four refreshes once.
 */
using UnityEngine;

public class GarageManager : MonoBehaviour {

	/// <summary>
	/// Assigned in Start, so it stays null until this component has started; if several
	/// GarageManagers start, the last one to start is kept.
	/// </summary>
	public static GarageManager instance;
	/// <summary>
	/// Texture that marks a bought level on a bar icon.
	/// </summary>
	public Texture filledTexture;
	
	void Start () 
	{
		instance = this;
		init();	
	}
	
	/// <summary>
	/// Refreshes the four upgrade lines in a fixed order. Each returns early on its own when its
	/// icons are absent, so the others still run.
	/// </summary>
	private void init()
	{
		CoinPullerBuyStatus();
		
		DoubbleScoreBuyStatus();
		
		ShieldPowerBuyStatus();
		
		ResurrectStatus();
	}
	
	#region CoinPullerBuyStatus
	/// <summary>
	/// Refreshes the coin puller line from CoinPullerUpgradeState.
	/// </summary>
	public void CoinPullerBuyStatus()
	{
		// The first bar icon is used to tell whether the panel is loaded; if it is not found,
		// nothing is changed.
		if(GameObject.Find("CoinPullerBI_1") == null)
			return;
		
		// A missing key reads as 0, which shows 1500 with no icons filled. Example: state 2 fills
		// icons 1 and 2 and shows 15000. Values outside 0 to 4 match no branch and leave the line
		// as it was.
		int state = PlayerPrefs.GetInt("CoinPullerUpgradeState");
		if(state == 0)
		{
			GameObject.Find("UpgradeCoinPullerText").GetComponent<GUIText>().text = "1500";
		}
		else if(state == 1)
		{
			// Icons are only ever set to filled, never back to empty, so calling this again after
			// a lower saved level does not clear fill left from a higher one.
			GameObject.Find("CoinPullerBI_1").GetComponent<GUITexture>().texture = filledTexture;
			
			GameObject.Find("UpgradeCoinPullerText").GetComponent<GUIText>().text = "5000";
		}
		else if(state == 2)
		{
			GameObject.Find("CoinPullerBI_1").GetComponent<GUITexture>().texture = filledTexture;
			GameObject.Find("CoinPullerBI_2").GetComponent<GUITexture>().texture = filledTexture;
			
			GameObject.Find("UpgradeCoinPullerText").GetComponent<GUIText>().text = "15000";
		}
		else if(state == 3)
		{
			GameObject.Find("CoinPullerBI_1").GetComponent<GUITexture>().texture = filledTexture;
			GameObject.Find("CoinPullerBI_2").GetComponent<GUITexture>().texture = filledTexture;
			GameObject.Find("CoinPullerBI_3").GetComponent<GUITexture>().texture = filledTexture;
			
			GameObject.Find("UpgradeCoinPullerText").GetComponent<GUIText>().text = "30000";
		}
		else if(state == 4)
		{
			GameObject.Find("CoinPullerBI_1").GetComponent<GUITexture>().texture = filledTexture;
			GameObject.Find("CoinPullerBI_2").GetComponent<GUITexture>().texture = filledTexture;
			GameObject.Find("CoinPullerBI_3").GetComponent<GUITexture>().texture = filledTexture;
			GameObject.Find("CoinPullerBI_4").GetComponent<GUITexture>().texture = filledTexture;
			
			// Top level: the price text is emptied and the button is disabled, since no further
			// level exists.
			GameObject.Find("UpgradeCoinPullerText").GetComponent<GUIText>().text =string.Empty;
				
			GameObject.Find("UpGradeCoinPullerButton").GetComponent<GUIItemButton>().setDisabled(true);
		}
	}
	#endregion
	
	#region DoubbleScoreBuyStatus
	/// <summary>
	/// Same layout as CoinPullerBuyStatus, driven by DoubbleUpgradeState, the DoubbleScoreBI icons
	/// and UpgradeDoubbleScoreText.
	/// </summary>
	public void DoubbleScoreBuyStatus()
	{
		// Returns without changes when the first double-score icon is not in the scene.
		if(GameObject.Find("DoubbleScoreBI_1") == null)
			return;
		
		int state = PlayerPrefs.GetInt("DoubbleUpgradeState");
		if(state == 0)
		{
			GameObject.Find("UpgradeDoubbleScoreText").GetComponent<GUIText>().text = "1500";
		}
		else if(state == 1)
		{
			GameObject.Find("DoubbleScoreBI_1").GetComponent<GUITexture>().texture = filledTexture;
			
			GameObject.Find("UpgradeDoubbleScoreText").GetComponent<GUIText>().text = "5000";
		}
		else if(state == 2)
		{
			GameObject.Find("DoubbleScoreBI_1").GetComponent<GUITexture>().texture = filledTexture;
			GameObject.Find("DoubbleScoreBI_2").GetComponent<GUITexture>().texture = filledTexture;
			
			GameObject.Find("UpgradeDoubbleScoreText").GetComponent<GUIText>().text = "15000";
		}
		else if(state == 3)
		{
			GameObject.Find("DoubbleScoreBI_1").GetComponent<GUITexture>().texture = filledTexture;
			GameObject.Find("DoubbleScoreBI_2").GetComponent<GUITexture>().texture = filledTexture;
			GameObject.Find("DoubbleScoreBI_3").GetComponent<GUITexture>().texture = filledTexture;

			GameObject.Find("UpgradeDoubbleScoreText").GetComponent<GUIText>().text = "30000";
		}
		else if(state == 4)
		{
			GameObject.Find("DoubbleScoreBI_1").GetComponent<GUITexture>().texture = filledTexture;
			GameObject.Find("DoubbleScoreBI_2").GetComponent<GUITexture>().texture = filledTexture;
			GameObject.Find("DoubbleScoreBI_3").GetComponent<GUITexture>().texture = filledTexture;
			GameObject.Find("DoubbleScoreBI_4").GetComponent<GUITexture>().texture = filledTexture;

			// At level 4 the price is cleared and UpGradeDoubbleScoreButton is disabled.
			GameObject.Find("UpgradeDoubbleScoreText").GetComponent<GUIText>().text = string.Empty;
			
			GameObject.Find("UpGradeDoubbleScoreButton").GetComponent<GUIItemButton>().setDisabled(true);
		}
	}
	#endregion
	
	#region ShieldPowerBuyStatus
	/// <summary>
	/// Same layout, driven by BreakObjectUpgradeState, the BreakBI icons and UpgradeBeakObjectText.
	/// </summary>
	public void ShieldPowerBuyStatus()
	{
		if(GameObject.Find("BreakBI_1") == null)
			return;
		
		// As with the other lines, a missing key reads as 0 and an out-of-range level changes
		// nothing.
		int state = PlayerPrefs.GetInt("BreakObjectUpgradeState");
		if(state == 0)
		{
			GameObject.Find("UpgradeBeakObjectText").GetComponent<GUIText>().text = "1500";
		}
		else if(state == 1)
		{
			GameObject.Find("BreakBI_1").GetComponent<GUITexture>().texture = filledTexture;
			
			GameObject.Find("UpgradeBeakObjectText").GetComponent<GUIText>().text = "5000";
		}
		else if(state == 2)
		{
			GameObject.Find("BreakBI_1").GetComponent<GUITexture>().texture = filledTexture;
			GameObject.Find("BreakBI_2").GetComponent<GUITexture>().texture = filledTexture;
			
			GameObject.Find("UpgradeBeakObjectText").GetComponent<GUIText>().text = "15000";
		}
		else if(state == 3)
		{
			GameObject.Find("BreakBI_1").GetComponent<GUITexture>().texture = filledTexture;
			GameObject.Find("BreakBI_2").GetComponent<GUITexture>().texture = filledTexture;
			GameObject.Find("BreakBI_3").GetComponent<GUITexture>().texture = filledTexture;

			GameObject.Find("UpgradeBeakObjectText").GetComponent<GUIText>().text = "30000";
		}
		else if(state == 4)
		{
			GameObject.Find("BreakBI_1").GetComponent<GUITexture>().texture = filledTexture;
			GameObject.Find("BreakBI_2").GetComponent<GUITexture>().texture = filledTexture;
			GameObject.Find("BreakBI_3").GetComponent<GUITexture>().texture = filledTexture;
			GameObject.Find("BreakBI_4").GetComponent<GUITexture>().texture = filledTexture;

			GameObject.Find("UpgradeBeakObjectText").GetComponent<GUIText>().text = string.Empty;
			
			GameObject.Find("UpGradeBreakObjectButton").GetComponent<GUIItemButton>().setDisabled(true);
		}
	}
	#endregion
	
	#region ResurrectStatus
	/// <summary>
	/// Same layout, driven by ResurrectUpgradeState, the ResurrectPullerBI icons and
	/// UpgradeResurrectText.
	/// </summary>
	public void ResurrectStatus()
	{
		if(GameObject.Find("ResurrectPullerBI_1") == null)
			return;
		
		// Example: state 3 fills icons 1 to 3 and shows 30000 as the price of the last level.
		int state = PlayerPrefs.GetInt("ResurrectUpgradeState");
		if(state == 0)
		{
			GameObject.Find("UpgradeResurrectText").GetComponent<GUIText>().text = "1500";
		}
		else if(state == 1)
		{
			GameObject.Find("ResurrectPullerBI_1").GetComponent<GUITexture>().texture = filledTexture;
			
			GameObject.Find("UpgradeResurrectText").GetComponent<GUIText>().text = "5000";
		}
		else if(state == 2)
		{
			GameObject.Find("ResurrectPullerBI_1").GetComponent<GUITexture>().texture = filledTexture;
			GameObject.Find("ResurrectPullerBI_2").GetComponent<GUITexture>().texture = filledTexture;
			
			GameObject.Find("UpgradeResurrectText").GetComponent<GUIText>().text = "15000";
		}
		else if(state == 3)
		{
			GameObject.Find("ResurrectPullerBI_1").GetComponent<GUITexture>().texture = filledTexture;
			GameObject.Find("ResurrectPullerBI_2").GetComponent<GUITexture>().texture = filledTexture;
			GameObject.Find("ResurrectPullerBI_3").GetComponent<GUITexture>().texture = filledTexture;

			GameObject.Find("UpgradeResurrectText").GetComponent<GUIText>().text = "30000";
		}
		else if(state == 4)
		{
			GameObject.Find("ResurrectPullerBI_1").GetComponent<GUITexture>().texture = filledTexture;
			GameObject.Find("ResurrectPullerBI_2").GetComponent<GUITexture>().texture = filledTexture;
			GameObject.Find("ResurrectPullerBI_3").GetComponent<GUITexture>().texture = filledTexture;
			GameObject.Find("ResurrectPullerBI_4").GetComponent<GUITexture>().texture = filledTexture;

			GameObject.Find("UpgradeResurrectText").GetComponent<GUIText>().text = string.Empty;
			
			// The button is looked up under the name UpGradeResurrectrButton, so the scene object
			// must carry exactly that name.
			GameObject.Find("UpGradeResurrectrButton").GetComponent<GUIItemButton>().setDisabled(true);
		}
	}
	#endregion
}
