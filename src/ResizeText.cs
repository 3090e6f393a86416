using UnityEngine;

/// <summary>
/// Resizes the GUI text font size
/// depending on the current
/// screen resolution
/// </summary>


public class ResizeText : MonoBehaviour
{	
	public ResizeText()
	{
	}
	
	/// <summary>
	/// In the initialization method of the script scale the GUIText font size
	/// </summary>
	void Start () 
	{
		// Sizes are authored for a 320-pixel-wide screen and rounded up. For example, 14 at width
		// 640 becomes 28.
		guiText.fontSize = (int)Mathf.Ceil(guiText.fontSize * (Screen.width / 320.0f));
	}
	
}
