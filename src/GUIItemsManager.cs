/*
 * Screens run through three states: Entering until _fEntryTime has passed after Init, then
 * Settled, or Exiting once State is set to it. Subclasses call Init from Start, after the
 * ScreenManager has parented them, because Init takes the parent's ScreenManager and binds every
 * GUIItem found at any depth below the screen. Exiting waits _fExitTime, then calls the exit hook
 * and the callback; AutoDestroy uses that callback to destroy the screen.
 */
using UnityEngine;

public enum eGUI_ITEMS_MANAGER_STATE
{
	Entering,
	Settled,
	Exiting
}

public delegate void actionComplete();

/// <summary>
/// Base of every screen. A ScreenManager loads the screen as its child; Init binds the screen's
/// GUIItems and the ScreenManager and begins the entry. Setting State to Exiting begins the exit;
/// when it is over, OnExitAnimationCompleted and then onExitCompleteCallBack run.
/// </summary>
public class GUIItemsManager : MonoBehaviour
{
	public float _fEntryTime = 0.25f;
	public float _fExitTime = 0.5f;
	public actionComplete onExitCompleteCallBack;

	protected ScreenManager _screenManager;
	protected eGUI_ITEMS_MANAGER_STATE meState = eGUI_ITEMS_MANAGER_STATE.Entering;
	protected GUIItem[] mItems = new GUIItem[0];

	public eGUI_ITEMS_MANAGER_STATE State
	{
		get { return meState; }
		set
		{
			meState = value;
			// Only Exiting starts anything; Entering and Settled just store the value.
			if(meState == eGUI_ITEMS_MANAGER_STATE.Exiting)
			{
				StartCoroutine(ExitAnimation());
			}
		}
	}

	public ScreenManager screenManager
	{
		get { return _screenManager; }
	}

	public void Init()
	{
		if(transform.parent != null)
		{
			_screenManager = transform.parent.GetComponent<ScreenManager>();
		}
		// Goes depth-first through all descendants, so a GUIItem nested inside a child object is
		// also bound.
		mItems = FindItems(transform, new System.Collections.Generic.List<GUIItem>()).ToArray();
		for(int i = 0; i < mItems.Length; i++)
		{
			mItems[i].SetManager(this);
		}
		// A screen already Exiting before Init gets no entry timer.
		if(meState == eGUI_ITEMS_MANAGER_STATE.Entering)
		{
			StartCoroutine(EntryAnimation());
		}
	}

	System.Collections.Generic.List<GUIItem> FindItems(Transform parent, System.Collections.Generic.List<GUIItem> items)
	{
		foreach(Transform child in parent)
		{
			if(child.GetComponent<GUIItem>() != null)
			{
				items.Add(child.GetComponent<GUIItem>());
			}
			FindItems(child, items);
		}
		return items;
	}

	System.Collections.IEnumerator EntryAnimation()
	{
		yield return new WaitForSeconds(_fEntryTime);
		// A screen that began exiting during its entry never turns Settled, so handlers that
		// require Settled ignore its taps.
		if(meState == eGUI_ITEMS_MANAGER_STATE.Entering)
		{
			meState = eGUI_ITEMS_MANAGER_STATE.Settled;
			OnEntryAnimationCompleted();
		}
	}

	System.Collections.IEnumerator ExitAnimation()
	{
		yield return new WaitForSeconds(_fExitTime);
		OnExitAnimationCompleted();
		if(onExitCompleteCallBack != null)
		{
			onExitCompleteCallBack();
		}
	}

	public virtual void AutoDestroy()
	{
		// Replaces any callback already set rather than adding to it.
		onExitCompleteCallBack = new actionComplete(DestroyScreen);
		State = eGUI_ITEMS_MANAGER_STATE.Exiting;
	}

	void DestroyScreen()
	{
		Destroy(gameObject);
	}

	public virtual void OnSelectedEvent(GUIItem item)
	{
	}

	public virtual void OnEntryAnimationCompleted()
	{
	}

	public virtual void OnExitAnimationCompleted()
	{
	}

	public virtual void OnBackButton()
	{
	}
}
