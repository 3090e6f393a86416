using UnityEngine;

/// <summary>
/// Moves the item out of its place; its begin call is named like the entry's.
/// </summary>
public class MenuItemExitAnim : MenuItemAnim
{
	public void beginEntryAnimation()
	{
		Move(Place, Place + _vOffset);
	}
}
