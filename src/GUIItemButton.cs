using UnityEngine;

/// <summary>
/// A GUIItem button. _texNormalState is the texture it shows when not pressed; a disabled button
/// ignores taps.
/// </summary>
public class GUIItemButton : GUIItem
{
	public Texture2D _texNormalState;
	bool mbDisabled;

	public void setDisabled(bool disabled)
	{
		mbDisabled = disabled;
	}

	protected override bool IsSelectable()
	{
		return !mbDisabled && base.IsSelectable();
	}
}
