using UnityEngine;

public class changefontSize : MonoBehaviour {
	public GUIText _t1;
	public int _currentfontSize;
	// Use this for initialization
	void Start () 
	{
		guiText.fontSize  = GetHeight(_currentfontSize);
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	int  GetHeight( float value  )
	{
		// Font size scales linearly with screen height: a value of 24 on a 960-pixel screen gives
		// 48.
		float percentage = (value * 100)/480;
		return (int)(  (Screen.height * percentage )/100 );
	}
}
