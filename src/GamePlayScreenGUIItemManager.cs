using UnityEngine;

/// <summary>
/// The gameplay screen ("GamePlayScreen" on GUIHandler): each time it loads, the run starts or
/// goes on. Its Pause button and the back key open the pause screen.
/// </summary>
public class GamePlayScreenGUIItemManager : GUIItemsManager
{
	void Start()
	{
		Init();
		GamePlayHandler.instance._BgGuitexture.enabled = false;
		GamePlayHandler.instance.ISGameStart();
	}

	public override void OnSelectedEvent(GUIItem item)
	{
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled && _screenManager != null)
		{
			if(item.name == "Pause")
			{
				Pause();
			}
		}
	}

	public override void OnBackButton()
	{
		Pause();
	}

	void Pause()
	{
		SoundManager.instance._BtnClicked();
		GamePlayHandler.instance._IsPause = true;
		_screenManager.LoadScreen("PauseScreen");
	}
}
