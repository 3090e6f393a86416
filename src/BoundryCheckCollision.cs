/*
 * When a collider named Camaro, Mazda2 or Audi Rs6 hits this object, that car's rigidbody becomes
 * kinematic, so physics stops moving it.
 */
using UnityEngine;

public class BoundryCheckCollision : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void OnCollisionEnter (Collision collision) {
		if(collision.collider.name=="Camaro" || collision.collider.name=="Mazda2" || collision.collider.name=="Audi Rs6")
		{
			collision.rigidbody.isKinematic=true;
		}
	}
}
