/*
 * Makes an object pulse by moving its X and Y scale between a larger and a smaller target at 0.1
 * units per second, starting 0.1 seconds after Start; Z scale is left unchanged.
 */
using UnityEngine;
using System.Collections;


public class Zooming : MonoBehaviour {
		
		Vector3 targetValue;
		Vector3 currentValue;
		float speed =0.1f;
		
		// Use this for initialization
		void Start () {
				currentValue = transform.localScale;
				StartCoroutine(StartAction(0.1f));
		
		}
		
		// Update is called once per frame
		void Update () {
				transform.localScale= new Vector3(Mathf.MoveTowards(transform.localScale.x,targetValue.x,speed*Time.deltaTime),
						Mathf.MoveTowards(transform.localScale.y,targetValue.y,speed*Time.deltaTime),transform.localScale.z);
				// When X arrives, a target above the starting scale switches to shrinking and any
				// other to growing.
				if(transform.localScale.x == targetValue.x)
				{
						if(targetValue.x >currentValue.x)
						{
								ZoomOut();
						}else{
								ZoomIn();
						}
				}
		}
		
		/// <summary>
		/// From a starting scale of 1, the grow target is about 1.059 by 1.133 and the shrink
		/// target about 0.882 by 0.733.
		/// </summary>
		void ZoomIn()
		{
				targetValue = currentValue + new Vector3(currentValue.x/17f,currentValue.y/7.5f,currentValue.z);
		}
		void ZoomOut()
		{
				targetValue = currentValue - new Vector3(currentValue.x/8.5f,currentValue.y/3.75f,currentValue.z);
		}
		IEnumerator StartAction(float time)
		{
				yield return new WaitForSeconds(time);
				ZoomIn();
		}
}
