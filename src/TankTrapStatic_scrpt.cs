/*
 * A fixed tank trap with the same damage rules as the animated trap but no motion: two DetCol or
 * TankProjectile hits, or ten seconds after a Tank enters its trigger, spawn destructionSparks and
 * destroy the object at once.
 */
using UnityEngine;

public class TankTrapStatic_scrpt : MonoBehaviour {

	int hitpoints = 2;
	float lifetimeTrap = 10.0f;
	bool tankCatched;
	Vector3 moveUp;
	public GameObject destructionSparks;
	bool endState = false;

	void Update () {
		if (tankCatched) {  //zjistí dotyk tanku
			lifetimeTrap -= Time.deltaTime;
			// Any earlier hit sets endState, which stops this timeout from firing.
			if (lifetimeTrap <= 0.0f && !endState) {
				endState = true;
				moveUp.z = -0.5f;
				EndOfTrap();
			}
		}
	}

	void OnTriggerEnter2D(Collider2D coll){
		if (coll.tag == "Tank") {
			tankCatched = true;
		}
		if (coll.tag == "DetCol") {
			endState = true;
			moveUp.z = -0.5f;
			hitpoints -= 1;
			if(hitpoints < 1){
				EndOfTrap();
			}
		}
		if (coll.tag == "TankProjectile") {
			endState = true;
			moveUp.z = -0.5f;
			hitpoints -= 1;
			if(hitpoints < 1){
				EndOfTrap();
			}
		}
	}

	void EndOfTrap(){
		Instantiate(destructionSparks, transform.position, transform.rotation);
		Destroy (this.gameObject);
	}
}
