/*
 * Keeps a spawn group alive until all its children are gone. Start spawns a power-up at one random
 * PowerGenerationPoint, destroys the other points and counts each one. Update destroys the group
 * once the count equals the child count recorded at Start; child cars add to the count when they
 * remove themselves.
 */
using UnityEngine;

public class AIParentDestroy : MonoBehaviour
{
	public int TotalChildDestroyCount = 0;
	private int totalchild;
	public Transform[] PowerGenerationPoint;
	private PowerUpManager PowerUpManagerVar;
	private int i;
	private Transform mytransform;
	void Start ()
	{
		mytransform = transform;
		PowerUpManagerVar = GameObject.Find("GamePlayManager").GetComponent<PowerUpManager>();
		totalchild = transform.childCount;
		if(PowerGenerationPoint.Length > 0)
		{
			i = Random.Range(0,PowerGenerationPoint.Length);
			PowerUpManagerVar.CreatePowerUp(PowerGenerationPoint[i]);
			for(int j = 0 ; j < PowerGenerationPoint.Length ; j++)
			{
				if(j == i)
				{
					continue;
				}
				TotalChildDestroyCount+=1;
				Destroy(PowerGenerationPoint[j].gameObject);
			}
		}
	}
	void Update ()
	{
		if(TotalChildDestroyCount == totalchild)
		{
			Destroy(mytransform.gameObject);
		}
	}
}
