using UnityEngine;

/// <summary>
/// A screen whose items form one list; InitScroll sets the list up as a screen.
/// </summary>
public class ScrollAndPaging : GUIItemsManager
{
	public void InitScroll()
	{
		Init();
	}
}
