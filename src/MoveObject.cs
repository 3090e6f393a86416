using UnityEngine;


/// <summary>
/// Holds page and movement references only and moves nothing itself.
/// </summary>
public class MoveObject : MonoBehaviour {
	public Transform [] _moveObject;
	public Transform	_centerPostion;
	public float		_movingSpeed;
	public GUITexture _firstPage;
	public GUITexture _secondPage;
	public GUITexture _thirdPage;
	// Use this for initialization
	void Start ()
	{
		
	
	}
	// Update is called once per frame
	void Update () 
	{
	}
}
