/*
 * Highlights one daily-bonus slot when the object starts: the saved day count picks the slot drawn
 * with its selected texture and red labels, and every other slot is drawn with its normal texture
 * and white labels.
 */
using UnityEngine;
using System.Collections.Generic;

public class DaillyBonusIMageHandler : MonoBehaviour {
	public List<GUITexture> ImagesObject = new List<GUITexture>();
	public Texture2D[] NormalTexture;
	public Texture2D[] SelectedTexture;	
	public List<GUIText> DayText = new List<GUIText>();
	public List<GUIText> CoinText = new List<GUIText>();
	
	void Start () {
		int PlayDayCount= PlayerPrefs.GetInt("DailyBonusDayCount");
		SelectedDayEvent(PlayDayCount);
	}

	
	void SelectedDayEvent(int DayCount)
	{
		// The five collections are indexed together, so each must hold at least ImagesObject.Count
		// entries; a count outside that range highlights no slot.
		for(int i = 0; i<ImagesObject.Count;i++)
		{
			if(i==DayCount)
				{
				   ImagesObject[i].guiTexture.texture=SelectedTexture[i];
				   DayText[i].guiText.color=Color.red;
				   CoinText[i].guiText.color=Color.red;
				}
			else
			{
				ImagesObject[i].guiTexture.texture=NormalTexture[i];
				DayText[i].guiText.color=Color.white;
				CoinText[i].guiText.color=Color.white;	
			}
		}
	}
	
}
