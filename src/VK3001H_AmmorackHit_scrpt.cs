/*
 * Handles trigger hits on a tank's ammo rack. DetCol, TankProjectile and Airstrike hits are
 * written to the parent's VK3001H_Main_scrpt as ammorackHit and start smoke puffs. Flames starts
 * smoke without being written. Once the public hit flag is set, fire puffs replace the smoke, with
 * both sharing one timer.
 */
using UnityEngine;

public class VK3001H_AmmorackHit_scrpt : MonoBehaviour {

	public bool hit;
	public GameObject Smoke;
	public GameObject Fire;
	bool smoking;
	float InstantiationTimer = 0.5f;

	// Update is called once per frame
	void Update () 
	{
		// Smoke pauses while the parent reports a hit.
		if (smoking == true && transform.parent.GetComponent<VK3001H_Main_scrpt> ().hit == false) {
			CreateSmoke ();
		}
		if (hit == true) {
			smoking = false;
			CreateFire ();
		}		
	}
	
	void CreateSmoke(){
		
		InstantiationTimer -= Time.deltaTime;
		if (InstantiationTimer <= 0) {
			Instantiate (Smoke, transform.position, Quaternion.identity);
			// After the first 0.5 second delay, puffs come every 0.3 seconds.
			InstantiationTimer = 0.3f;
		}
	}
	
	void CreateFire(){
		InstantiationTimer -= Time.deltaTime;
		if (InstantiationTimer <= 0) {
			Instantiate (Fire, transform.position, Quaternion.identity);
			// Fire puffs repeat every 0.2 seconds.
			InstantiationTimer = 0.2f;
		}
	}
	
	void OnTriggerEnter2D(Collider2D coll){
		if (coll.tag == "DetCol") {
			transform.parent.GetComponent<VK3001H_Main_scrpt> ().ammorackHit = "DetCol";
			if (smoking == false) {
				smoking = true;
			}
		}
		if (coll.tag == "TankProjectile") {
			transform.parent.GetComponent<VK3001H_Main_scrpt> ().ammorackHit = "TankProjectile";
			if (smoking == false) {
				smoking = true;
			}
		}
		if (coll.tag == "Airstrike") {
			transform.parent.GetComponent<VK3001H_Main_scrpt> ().ammorackHit = "Airstrike";
			if (smoking == false) {
				smoking = true;
			}
		}
		// Flames only starts smoke and leaves ammorackHit as it was.
		if (coll.tag == "Flames" && smoking == false) {
			smoking = true;
		}
		// Every tag reaching here becomes the parent's collString.
		if (coll.tag != null) {
			transform.parent.GetComponent<VK3001H_Main_scrpt>().collString = coll.tag;
		}
	}
}
