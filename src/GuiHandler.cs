using UnityEngine;

public class GuiHandler : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI()
	{
		if (GUI.Button(new Rect(0, 0, 100, 100), "Restart"))
		{
			// Reloads scene index 0, the first level in build settings.
			Application.LoadLevel(0);
			// Resets speed to normal, since a paused or slowed timeScale would otherwise persist.
			Time.timeScale = 1;
		}
	}
}
