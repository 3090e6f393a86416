/*
 * Rises half a unit per second; destroyed at world height 0.5.
 */
using UnityEngine;

public class AIScoreMove : MonoBehaviour
{
	void Start ()
	{
	}
	
	void Update ()
	{
		transform.Translate(Vector3.up * Time.deltaTime * .5f	);
		if(transform.position.y >= .5f )
		{
			Destroy(transform.gameObject);
		}
	}
}
