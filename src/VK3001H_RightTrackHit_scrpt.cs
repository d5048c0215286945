/*
 * Acts as the right track's hit zone. Its trigger writes DetCol, TankProjectile, AP20 or HEShell
 * into the parent's rightTrackHit, and every tag into collString, for HitDetect on the next
 * Update. Every cause except AP20 starts smoke, spawned every 0.3 s until the parent is destroyed.
 */
using UnityEngine;

public class VK3001H_RightTrackHit_scrpt : MonoBehaviour {
	public GameObject Smoke;
	bool smoking;
	float InstantiationTimer = 0.5f;
	
	// Update is called once per frame
	void Update () {
		if (smoking && !transform.parent.GetComponent<VK3001H_Main_scrpt>().hit) {
			CreateSmoke ();
		}
	}
	void CreateSmoke() {
		InstantiationTimer -= Time.deltaTime;
		if (InstantiationTimer <= 0f) {
			Instantiate (Smoke, transform.position, Quaternion.identity);
			InstantiationTimer = 0.3f;
		}
	}
	void OnTriggerEnter2D(Collider2D coll){
		if (coll.tag == "DetCol") {
			transform.parent.GetComponent<VK3001H_Main_scrpt> ().rightTrackHit = "DetCol";
			if(!smoking) {
				smoking = true;
			}
		}
		if (coll.tag == "TankProjectile") {
			transform.parent.GetComponent<VK3001H_Main_scrpt> ().rightTrackHit = "TankProjectile";
			if(!smoking) {
				smoking = true;
			}
		}
		if (coll.tag == "HEShell") {
			// HE shells count only below y = 4.6; above that, only collString changes.
			if(transform.position.y < 4.6) {
				transform.parent.GetComponent<VK3001H_Main_scrpt>().rightTrackHit = "HEShell";
				if(!smoking) {
					smoking = true;
				}
			}
		}
		if(coll.tag == "AP20") {
			transform.parent.GetComponent<VK3001H_Main_scrpt>().rightTrackHit = "AP20";
		}
		if (coll.tag != null) {
			transform.parent.GetComponent<VK3001H_Main_scrpt> ().collString = coll.tag;
		}
	}
}
