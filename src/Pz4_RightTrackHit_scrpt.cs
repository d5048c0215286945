/*
 * Right track hit zone: writes the colliding tag into the parent's rightTrackHit for HitDetect to
 * consume, and after the first damaging hit puffs smoke every 0.3 s until the parent is hit.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Pz4_RightTrackHit_scrpt : MonoBehaviour {

	public GameObject Smoke;
	private bool smoking;
	private float InstantiationTimer = 0.5f;


	// Update is called once per frame
	void Update () {
		if (smoking == true && transform.parent.GetComponent<Pz4_Main_scrpt>().hit == false) {
			CreateSmoke();
		}
	}

	void CreateSmoke() {
		InstantiationTimer -= Time.deltaTime;
		if (InstantiationTimer <= 0) {
			Instantiate(Smoke,transform.position,Quaternion.identity);
			InstantiationTimer = 0.3f;
		}
	}

	void OnTriggerEnter2D(Collider2D coll) {

		if (coll.tag == "DetCol") {
			transform.parent.GetComponent<Pz4_Main_scrpt>().rightTrackHit = "DetCol"; 
			if (smoking == false) {
				smoking = true;
			}
		}
		if (coll.tag == "TankProjectile") {
			transform.parent.GetComponent<Pz4_Main_scrpt>().rightTrackHit = "TankProjectile"; 
			if (smoking == false) {
				smoking = true;
			}
		}
		if (coll.tag == "HEShell") {
			// HE shells count only while the track is at x > -2.3 and y < 4.6.
			if (transform.position.y < 4.6 && transform.position.x > -2.3) {
				transform.parent.GetComponent<Pz4_Main_scrpt>().rightTrackHit = "HEShell"; 
				if (smoking == false) {
					smoking = true;
				}
			}
		}
		// AP20 damages the track but does not start smoke.
		if (coll.tag == "AP20") {
			transform.parent.GetComponent<Pz4_Main_scrpt>().rightTrackHit = "AP20"; 
		}
		// Every tag, damaging or not, also goes to collString, which HitDetect checks for a mine.
		if (coll.tag != null) {
			transform.parent.GetComponent<Pz4_Main_scrpt>().collString = coll.tag;
		}
	}

}
