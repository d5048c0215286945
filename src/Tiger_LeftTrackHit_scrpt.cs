/*
 * Reports left-track hits to the parent Tiger_Main_scrpt through leftTracktHit and puffs smoke
 * every 0.3 s, first after 0.5 s, until the parent's hit flag is set.
 */
using UnityEngine;

public class Tiger_LeftTrackHit_scrpt : MonoBehaviour {
	public GameObject Smoke;
	private bool smoking;
	private float InstantiationTimer = 0.5f;
	
	// Update is called once per frame
	void Update () {
		if (smoking && !transform.parent.GetComponent<Tiger_Main_scrpt>().hit) {
			// track hit
			CreateSmoke ();
		}
	}
	
	private void CreateSmoke () {
		InstantiationTimer -= Time.deltaTime;
		if (InstantiationTimer <= 0) {
			Instantiate(Smoke, transform.position, Quaternion.identity);
			InstantiationTimer = 0.3f;
		}
	}
	
	void OnTriggerEnter2D(Collider2D coll){
		if (coll.tag == "DetCol") {
			transform.parent.GetComponent<Tiger_Main_scrpt>().leftTracktHit = "DetCol";
			if (!smoking) {
				smoking = true;
			}
		}
		if (coll.tag == "TankProjectile") {
			transform.parent.GetComponent<Tiger_Main_scrpt>().leftTracktHit = "TankProjectile";
			if (!smoking) {
				smoking = true;
			}
		}
		if (coll.tag == "HEShell") {
			// An HEShell counts only while the track is below y 4.6.
			if(transform.position.y < 4.6){
				transform.parent.GetComponent<Tiger_Main_scrpt>().leftTracktHit = "HEShell";
				if (!smoking) {
					smoking = true;
				}
			}
		}
		if (coll.tag == "AP20") {
			// AP20 is reported but does not start smoke.
			transform.parent.GetComponent<Tiger_Main_scrpt>().leftTracktHit = "AP20";
		}
		// Every entering tag is copied to collString.
		if(coll.tag != null){
			transform.parent.GetComponent<Tiger_Main_scrpt>().collString = coll.tag;
		}
	}	
}
