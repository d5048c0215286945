/*
 * Handles hits on the SdKfz222 left track collider. DetCol, TankProjectile and AP20 contacts, and
 * HEShell contacts below y 4.6, write their tag to the parent's leftTracktHit, and every tagged
 * contact also goes to collString. All of these except AP20 start smoking. Update then spawns
 * smoke, first after 0.5 s and then about every 0.3 s, while the parent is not hit; the track has
 * no fire stage.
 */
using UnityEngine;

public class SdKfz222_LeftTrackHit_scrpt : MonoBehaviour {

	bool smoking;
	float InstantiationTimer = 0.5f;
	public GameObject Smoke;

	// Update is called once per frame
	void Update () {
		if (smoking && !transform.parent.GetComponent<SdKfz222_Main_scrpt> ().hit) {
			CreateSmoke ();
		}
	}
	void CreateSmoke(){
		InstantiationTimer -= Time.deltaTime;
		if (InstantiationTimer <= 0f) {
			Instantiate (Smoke, transform.position, Quaternion.identity);
			InstantiationTimer = 0.3f;
		}
	}


	void OnTriggerEnter2D(Collider2D coll){

		if (coll.tag == "DetCol") {
			(transform.parent.GetComponent<SdKfz222_Main_scrpt> ()).leftTracktHit = "DetCol";
				if(!smoking){
					smoking = true;
				}

		}
		if (coll.tag == "TankProjectile") {
			(transform.parent.GetComponent<SdKfz222_Main_scrpt> ()).leftTracktHit = "TankProjectile";
				if(!smoking){
					smoking = true;

				}

		}
			if (coll.tag == "HEShell") {
				if (transform.position.y < 4.6) {
				(transform.parent.GetComponent<SdKfz222_Main_scrpt> ()).leftTracktHit = "HEShell";
						if(!smoking){
							smoking = true;
					}
				}
			}
		if (coll.tag == "AP20") {
			(transform.parent.GetComponent<SdKfz222_Main_scrpt> ()).leftTracktHit = "AP20";
		}
			if (coll.tag != null) {
				(transform.parent.GetComponent<SdKfz222_Main_scrpt> ()).collString = coll.tag;
			}
	}
}
