/*
 * Slides a text transform along X in three phases: toward a stay position, a pause there, then
 * toward a final position, after which it jumps back to its initial X and stops. Setting
 * _MoveStart begins a run, and reset aborts one. The fields currentPosX, staymidpos and delaytime
 * carry the current phase from one frame to the next.
 */
using UnityEngine;

public class MOVETEXT : MonoBehaviour 
{
	public float 	_intialPosX;
	public float	_intialPosY;
	public float	_StayPostionX;
	public float	_StayPostionY;
	public float	_FinalPostionX;
	public float	_FinalPostionY;
	float			delaytime;
	public float	_delaytimeLimit;
	public bool		staymidpos;
	float			Xpos;
	float			Ypos;
	public float	_movingSpeed;
	public Transform	_GuiTextObject;
	float		currentPosX;
	public bool movestart;
	public Transform Mode1;
	public TextMOvingAxis _currentdir;
	public enum TextMOvingAxis
	{
		movingXdir,
		movingYdir,
		movingBothdir
	}
	public bool _MoveStart{
		get{return movestart;}
		set {movestart = value;}
	}
	// Use this for initialization
	void Start () 
	{
		// currentPosX is the current target, so each run begins heading for the stay position.
		currentPosX = _StayPostionX;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(movestart)
		{
			if(_currentdir== TextMOvingAxis.movingXdir)
			{
				// Moves at most _movingSpeed*deltaTime per frame, e.g. speed 5 at 0.02 s per frame
				// is 0.1 units, and MoveTowards lands exactly on the target instead of
				// overshooting it.
				Xpos = Mathf.MoveTowards(_GuiTextObject.transform.position.x,currentPosX, _movingSpeed* Time.deltaTime);
			
				_GuiTextObject.transform.position = new Vector3(Xpos,_GuiTextObject.transform.position.y,_GuiTextObject.transform.position.z);
				if( Vector3.Distance(new Vector3(_GuiTextObject.transform.position.x,_GuiTextObject.transform.position.y, _GuiTextObject.transform.position.z),new Vector3(_StayPostionX,_GuiTextObject.transform.position.y, _GuiTextObject.transform.position.z)) <= 0)
				{
					if(!staymidpos)
					{
						staymidpos = true;
						delaytime = Time.time;
					}
				}
			}
			// Once the pause has lasted _delaytimeLimit seconds, the target switches to the final
			// position.
			if(staymidpos && Time.time - delaytime >= _delaytimeLimit)
			{
				currentPosX = _FinalPostionX; 
			}
			// Expects the final position to lie at or left of the stay position; on arrival the
			// text snaps to the initial X and the phase state resets for the next run.
			if(_GuiTextObject.transform.position.x <= _FinalPostionX + .005f)
			{
				if( Vector3.Distance(new Vector3(_GuiTextObject.transform.position.x,_GuiTextObject.transform.position.y, _GuiTextObject.transform.position.z),new Vector3(_FinalPostionX,_GuiTextObject.transform.position.y, _GuiTextObject.transform.position.z)) <= 0)
				{
		
						_GuiTextObject.transform.position = new Vector3(_intialPosX, _GuiTextObject.transform.position.y, _GuiTextObject.transform.position.z);
						_MoveStart = false;
					currentPosX = _StayPostionX;
					staymidpos = false;
				}
			}
		}
	}
	
	public void reset()
	{
		movestart = false;
		currentPosX = _StayPostionX;
		staymidpos = false;
		_GuiTextObject.transform.position = new Vector3(_intialPosX, _GuiTextObject.transform.position.y, _GuiTextObject.transform.position.z);
	}
}
