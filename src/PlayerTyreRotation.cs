/*
 * Spins four wheel transforms about their local negative x axis at rotationSpeed degrees per
 * second. Start caches the first four array entries, so the array needs at least four elements or
 * Start throws IndexOutOfRangeException.
 */
using UnityEngine;

public class PlayerTyreRotation : MonoBehaviour {
	
	public Transform[] mytransform;
	
	private Transform mytransform1;
	
	private Transform mytransform2;
	
	private Transform mytransform3;
	
	private Transform mytransform4;
	
	public float rotationSpeed;
	// Use this for initialization
	void Start () 
	{
		mytransform1 = mytransform[0];
		mytransform2 = mytransform[1];
		mytransform3 = mytransform[2];
		mytransform4 = mytransform[3];
	}
	
	// Update is called once per frame
	void Update () 
	{
		mytransform1.Rotate(-Vector3.right * rotationSpeed * Time.deltaTime);
		mytransform2.Rotate(-Vector3.right * rotationSpeed * Time.deltaTime);
		mytransform3.Rotate(-Vector3.right * rotationSpeed * Time.deltaTime);
		mytransform4.Rotate(-Vector3.right * rotationSpeed * Time.deltaTime);
	}
}
