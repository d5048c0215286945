/*
 * Handles trigger hits on the left track. DetCol, TankProjectile and AP20 are written to the
 * parent's leftTracktHit, and HEShell only below y 4.6. All but AP20 start smoke. This part has no
 * fire stage.
 */
using UnityEngine;

public class VK3001H_LeftTrackHit_scrpt : MonoBehaviour {

	public GameObject Smoke;
	bool smoking;
	float InstantiationTimer = 0.5f;

	// Update is called once per frame
	void Update () 
	{
		// Smoke pauses while the parent reports a hit.
		if (smoking == true && transform.parent.GetComponent<VK3001H_Main_scrpt> ().hit == false) {
			CreateSmoke ();
		}
	}
	
	void CreateSmoke(){
		
		InstantiationTimer -= Time.deltaTime;
		if (InstantiationTimer <= 0) {
			Instantiate (Smoke, transform.position, Quaternion.identity);
			// After the first 0.5 second delay, smoke repeats every 0.3 seconds.
			InstantiationTimer = 0.3f;
		}
	}
	
	void OnTriggerEnter2D(Collider2D coll){
		if (coll.tag == "DetCol") {
			transform.parent.GetComponent<VK3001H_Main_scrpt> ().leftTracktHit = "DetCol";
			if (smoking == false) {
				smoking = true;
			}
		}
		if (coll.tag == "TankProjectile") {
			transform.parent.GetComponent<VK3001H_Main_scrpt> ().leftTracktHit = "TankProjectile";
			if (smoking == false) {
				smoking = true;
			}
		}
		if (coll.tag == "HEShell") {
			if (transform.position.y < 4.6f) {
				transform.parent.GetComponent<VK3001H_Main_scrpt>().leftTracktHit = "HEShell";
				if (smoking == false) {
					smoking = true;
				}
			}
		}
		// AP20 is recorded but starts no smoke.
		if (coll.tag == "AP20") {
			transform.parent.GetComponent<VK3001H_Main_scrpt> ().leftTracktHit = "AP20";
		}
		// Every tag reaching here is kept as the parent's collString.
		if (coll.tag != null) {
			transform.parent.GetComponent<VK3001H_Main_scrpt>().collString = coll.tag;
		}
	}
}
