/*
 * Spawns a random one of three power-up prefabs at a caller-given point and parents it there. A
 * spawn happens only while the player runs no power-up and a random delay has passed since the
 * last spawn or InIt call.
 */
using UnityEngine;

public class PowerUpManager : MonoBehaviour {
	
	public PlayerController playerControllervar;
	public GameObject CoinPullerPower;
	public GameObject DoubbleScorePower;
	public GameObject ShieldPower;
	public float StartTime;
	private float GDelayTime=15;



	void Start () {
		GameObject player=GameObject.Find("Player");
		if(player!=null){	
			playerControllervar=player.GetComponent<PlayerController>();
			StartTime=Time.time;
		}
	}
	
	public void CreatePowerUp(Transform CreationPoint){
		if(playerControllervar.runningPowerup==PlayerController.PowerUp.None){
			// Integer Random.Range(0,15) returns 0 to 14, so the wait is 15 to 29 seconds and is
			// rolled again on each call; with 20 seconds elapsed, only rolls of 5 or less pass.
			if(Time.time - StartTime >= GDelayTime+Random.Range(0,15)){
				switch(Random.Range(1,4)){
					case 1:
						GameObject NewCoinpuller=(GameObject)Instantiate(CoinPullerPower,CreationPoint.position,CoinPullerPower.transform.rotation);
						NewCoinpuller.transform.parent=CreationPoint;
						StartTime=Time.time;
						break;
					case 2:
						GameObject NewDoubblePower=(GameObject)Instantiate(DoubbleScorePower,CreationPoint.position,DoubbleScorePower.transform.rotation);
						NewDoubblePower.transform.parent=CreationPoint;
						StartTime=Time.time;
						break;
					case 3:
						GameObject NewShield=(GameObject)Instantiate(ShieldPower,CreationPoint.position,ShieldPower.transform.rotation);
						NewShield.transform.parent=CreationPoint;
						StartTime=Time.time;
						break;
				}
				
			}
			else
				return;
		}

	}
	public void InIt(){
		StartTime=Time.time;
	}

}
