/*
 * Destroys its own game object once DelayTime seconds have gathered while the game is running. It
 * also destroys it at once when the shared GamePlayHandler reports game over or sets oncedestroy.
 * The child is hidden on pause and shown again on resume, or while the game runs after a pause.
 * Start caches GamePlayHandler.instance, so that instance must exist before this starts.
 */
using UnityEngine;

public class ObJectDestroyManager : MonoBehaviour
{
	public float GenerationTime=0;
	public float DelayTime;
	Transform mytransform;
	public GameObject child;
	private GamePlayHandler GamePlayHandlervar;
	
	private bool CheckActive=true;
	void Start () {
		mytransform = transform;
		GamePlayHandlervar=GamePlayHandler.instance;
			
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(GamePlayHandlervar._IsgameStart)
		{
			// CheckActive turns false after the first pause and never resets, so from then on the
			// child is re-shown on every running frame.
			if(!CheckActive)
			{
				child.SetActive(true);
			}
			GenerationTime += Time.deltaTime ;
			if(GenerationTime >= DelayTime && mytransform.gameObject != null)
			{
				Destroy(mytransform.gameObject);
			}
		}
	
		if(GamePlayHandlervar.BikeMovePause )//click the pause button , pause the police iamge also
		{  
			print("click the pause button");
			if (CheckActive) {
				child.SetActive(false);
				CheckActive=false;
			}
			
			
		}
		if (GamePlayHandlervar._IsResume) {
			child.SetActive(true);
		}
		if(GamePlayHandlervar._IsgameOver)
		{
			if(mytransform.gameObject != null)
			{
				Destroy(mytransform.gameObject);
			}
			
		}
		if (GamePlayHandlervar.oncedestroy) {
				if(mytransform.gameObject != null)
			{
				Destroy(mytransform.gameObject);
			}

		}
	}
}
