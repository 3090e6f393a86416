using UnityEngine;

/// <summary>
/// A GUI element (GUITexture or GUIText) of a screen. A tap on it reaches its screen's
/// OnSelectedEvent while the screen's ScreenManager takes input.
/// </summary>
public class GUIItem : MonoBehaviour
{
	protected GUIItemsManager mManager;

	public void SetManager(GUIItemsManager manager)
	{
		mManager = manager;
	}

	protected virtual bool IsSelectable()
	{
		return mManager != null && mManager.screenManager != null && mManager.screenManager.IsInputEnabled;
	}

	void OnMouseUpAsButton()
	{
		if(IsSelectable())
		{
			mManager.OnSelectedEvent(this);
		}
	}
}
