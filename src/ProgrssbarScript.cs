/*
 * Scales a bar object and its material texture to a completion fraction on every FixedUpdate. The
 * object named "XP_ProgressBar" drains toward 0 and, once empty, ends the run and destroys the XP
 * camera clone. The object named "Enery_ProgressBar" eases toward energyLevel.
 */
using UnityEngine;

public class ProgrssbarScript : MonoBehaviour
{
	public Transform _AnchorObjectTransform;
	
	public enum ProgressBarType
	{
		Horizontal,
		Vertical

	}
	public ProgrssbarScript.ProgressBarType _Type = ProgrssbarScript.ProgressBarType.Horizontal;
	
    public float _Completion = 1f;
	
	Vector2 mvTextureScale = new Vector2(1,1); 
	Vector2 mvTextureOffset = new Vector2(0,0);
	public float energyLevel;
	
	Vector3 mvAnchorScale = new Vector3(1,1,1);
	
	// Use this for initialization
	void Start () 
	{
		if(_AnchorObjectTransform == null)
		{
			_AnchorObjectTransform = this.gameObject.transform;
		}
		
	}
	/// <summary>
	/// Horizontal example: completion 0.25 gives anchor x scale 0.25, texture x scale 0.25 and
	/// offset 0.75, so the right-hand quarter of the texture is shown. Vertical keeps offset 0, so
	/// the bottom part is shown. The other axis stays at 1.
	/// </summary>
	public void setCompletion(float completion)
	{
		switch (_Type) 
		{
		case ProgressBarType.Horizontal: 
			
			mvTextureScale.x = completion ;
			mvAnchorScale.x = completion ;
			
			mvTextureOffset.x = 1-(completion);
			_AnchorObjectTransform.localScale = mvAnchorScale;
			renderer.material.mainTextureScale = mvTextureScale;
			renderer.material.mainTextureOffset = mvTextureOffset;
			
			break;
			
		case ProgressBarType.Vertical: 
			
			mvTextureScale.y = completion;
			mvAnchorScale.y = completion ;
			
			mvTextureOffset.y = 0;
			_AnchorObjectTransform.localScale = mvAnchorScale;
			renderer.material.mainTextureScale = mvTextureScale;
			renderer.material.mainTextureOffset = mvTextureOffset;
			
			break;
			
		default: 
			break;
		}
	}

	void FixedUpdate ()
	{
		// The bar is drawn with the value from before this step's move, so the display lags the
		// value by one fixed step.
		setCompletion(_Completion);
		
		
		
		if(transform.name == "XP_ProgressBar")
		{
			// Moves down by at most 0.0007 per fixed step, so a full bar takes about 1429 fixed
			// steps to empty.
			_Completion = Mathf.MoveTowards (_Completion , 0 , 0.0007f );
			// MoveTowards lands exactly on 0, so the equality check is reached.
			if(_Completion == 0)
			{
			GamePlayHandler.instance.GameOverResetCondition();
			 
              Destroy(GameObject.Find("Xp_Camera(Clone)"));			
			}
		}
		else if(transform.name== "Enery_ProgressBar")
		{
			_Completion = Mathf.MoveTowards (_Completion ,energyLevel , 0.01f );
		
		}
		
	}
}
