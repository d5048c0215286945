/*
 * Handles trigger hits on a tank turret. A DetCol or TankProjectile hit, or an HEShell hit below y
 * 4.6, is written to the parent's Tiger_Main_scrpt and starts smoke puffs. Once the public hit
 * flag is set, fire puffs replace the smoke. Smoke and fire share one countdown timer.
 */
using UnityEngine;

public class Tiger_TurretHit_scrpt : MonoBehaviour {

	public bool hit;
	public GameObject Smoke;
	public GameObject Fire;
	bool smoking;
	float InstantiationTimer = 0.5f;

	// Update is called once per frame
	void Update () 
	{
		// Smoke pauses while the parent reports a hit, but smoking stays set.
		if (smoking == true && transform.parent.GetComponent<Tiger_Main_scrpt> ().hit == false) {
			CreateSmoke ();
		}
		if (hit == true) {
			// Clearing smoking every frame while hit is set keeps smoke off even if a later
			// trigger sets it again.
			smoking = false;
			CreateFire ();
		}
	}
	
	void CreateSmoke(){
		
		InstantiationTimer -= Time.deltaTime;
		if (InstantiationTimer <= 0) {
			Instantiate (Smoke, transform.position, Quaternion.identity);
			// The first puff comes 0.5 seconds after smoking starts, then one every 0.3 seconds.
			InstantiationTimer = 0.3f;
		}
	}
	
	void CreateFire(){
		InstantiationTimer -= Time.deltaTime;
		if (InstantiationTimer <= 0) {
			Instantiate (Fire, transform.position, Quaternion.identity);
			InstantiationTimer = 0.2f;
		}
	}
	
	void OnTriggerEnter2D(Collider2D coll){
		if (coll.tag == "DetCol") {
			transform.parent.GetComponent<Tiger_Main_scrpt> ().turretHit = "DetCol";
			if (smoking == false) {
				smoking = true;
			}
		}
		if (coll.tag == "TankProjectile") {
			transform.parent.GetComponent<Tiger_Main_scrpt> ().turretHit = "TankProjectile";
			if (smoking == false) {
				smoking = true;
			}
		}
		if (coll.tag == "HEShell") {
			if (transform.position.y < 4.6f) {
				transform.parent.GetComponent<Tiger_Main_scrpt>().turretHit = "HEShell";
				if (smoking == false) {
					smoking = true;
				}
			}
		}
		// Every collider that reaches here leaves its tag as the parent's collString, matched or
		// not.
		if (coll.tag != null) {
			transform.parent.GetComponent<Tiger_Main_scrpt>().collString = coll.tag;
		}
	}
}
