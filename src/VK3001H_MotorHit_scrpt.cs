/*
 * Acts as the motor's hit zone on a child of the tank. Its trigger writes the cause into the
 * parent's motorHit and every tag into collString for the parent's HitDetect, and starts smoke.
 * Update spawns smoke every 0.3 s until the parent is destroyed. Once the parent sets this hit
 * flag, it spawns fire every 0.2 s until OnFire clears the flag.
 */
using UnityEngine;

public class VK3001H_MotorHit_scrpt : MonoBehaviour {
	public bool hit;
	public GameObject Smoke, Fire;
	bool smoking;
	float InstantiationTimer = 0.5f;
	
	// Update is called once per frame
	void Update () {
		if (smoking && !transform.parent.GetComponent<VK3001H_Main_scrpt>().hit) {
			CreateSmoke ();
		}

		if (hit) {
			smoking = false;
			CreateFire ();
		}
	}
	void CreateSmoke() {
		InstantiationTimer -= Time.deltaTime;
		if (InstantiationTimer <= 0f) {
			Instantiate (Smoke, transform.position, Quaternion.identity);
			InstantiationTimer = 0.3f;
		}
	}

	void CreateFire() {
		InstantiationTimer -= Time.deltaTime;
		if (InstantiationTimer <= 0f) {
			Instantiate (Fire, transform.position, Quaternion.identity);
			InstantiationTimer = 0.2f;
		}
	}

	void OnTriggerEnter2D(Collider2D coll){
		if (coll.tag == "DetCol") {
			transform.parent.GetComponent<VK3001H_Main_scrpt> ().motorHit = "DetCol";
			if(!smoking) {
				smoking = true;
			}
		}
		if (coll.tag == "TankProjectile") {
			transform.parent.GetComponent<VK3001H_Main_scrpt> ().motorHit = "TankProjectile";
			if(!smoking) {
				smoking = true;
			}
		}
		if (coll.tag == "Flames") {
			transform.parent.GetComponent<VK3001H_Main_scrpt> ().motorHit = "Flames";
			if(!smoking) {
				smoking = true;
			}
		}
		// Any tag reaches collString, so the parent sees a mine through this zone too.
		if (coll.tag != null) {
			transform.parent.GetComponent<VK3001H_Main_scrpt> ().collString = coll.tag;
		}
	}

}
