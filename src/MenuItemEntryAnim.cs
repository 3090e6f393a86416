using UnityEngine;

/// <summary>
/// Moves the item in to its place.
/// </summary>
public class MenuItemEntryAnim : MenuItemAnim
{
	public void beginEntryAnimation()
	{
		Move(Place + _vOffset, Place);
	}
}
