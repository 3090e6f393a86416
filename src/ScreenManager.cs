using UnityEngine;

/// <summary>
/// Holds one screen at a time, loaded from the screen prefabs set on it. The screen it replaces
/// gets AutoDestroy. A ScreenManager that holds no screen yet loads its first screen by itself.
/// The device's back key reaches the settled screen's OnBackButton.
/// </summary>
public class ScreenManager : MonoBehaviour
{
	public GameObject[] _Screens = new GameObject[0];

	GUIItemsManager mCurrentScreen;
	bool mbInputEnabled = true;

	public bool IsInputEnabled
	{
		get { return mbInputEnabled; }
	}

	void Start()
	{
		if(mCurrentScreen == null && _Screens.Length > 0)
		{
			LoadScreen(_Screens[0].name);
		}
	}

	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape) && mCurrentScreen != null && mCurrentScreen.State == eGUI_ITEMS_MANAGER_STATE.Settled)
		{
			mCurrentScreen.OnBackButton();
		}
	}

	public void LoadScreen(string screenName)
	{
		GameObject screenPrefab = null;
		for(int i = 0; i < _Screens.Length; i++)
		{
			if(_Screens[i].name == screenName)
			{
				screenPrefab = _Screens[i];
			}
		}
		if(screenPrefab == null)
		{
			Debug.Log(name + " has no screen " + screenName);
			return;
		}
		if(mCurrentScreen != null)
		{
			mCurrentScreen.AutoDestroy();
		}
		GameObject screen = (GameObject)Instantiate(screenPrefab);
		screen.transform.parent = transform;
		mCurrentScreen = screen.GetComponent<GUIItemsManager>();
		mbInputEnabled = true;
	}

	/// <summary>
	/// The screen makes its exit on its own and this manager's GameObject is destroyed.
	/// </summary>
	public void closeScreenManager()
	{
		mbInputEnabled = false;
		if(mCurrentScreen != null)
		{
			mCurrentScreen.transform.parent = null;
			mCurrentScreen.AutoDestroy();
			mCurrentScreen = null;
		}
		Destroy(gameObject);
	}

	public void DisableInput()
	{
		mbInputEnabled = false;
	}

	public void EnableInput()
	{
		mbInputEnabled = true;
	}
}
