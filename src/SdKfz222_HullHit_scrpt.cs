/*
 * Handles hits on the SdKfz222 hull collider and reports them to the parent's SdKfz222_Main_scrpt.
 * DetCol, TankProjectile and AP20 contacts write their tag to hullHit and start smoking. AP20
 * contacts also spawn the aPHit effect here, and every tagged contact is copied to collString.
 * Update emits smoke while the parent is not hit and fire while this part's hit flag is true.
 */
using UnityEngine;

public class SdKfz222_HullHit_scrpt : MonoBehaviour {

	public bool hit;
	public GameObject Smoke;
	public GameObject Fire;
	bool smoking;
	/// <summary>
	/// Smoke and fire share this countdown: 0.5 s before the first puff, then about 0.3 s between
	/// smoke puffs or 0.2 s between fire puffs.
	/// </summary>
	float InstantiationTimer = 0.5f;
	public GameObject aPHit;

	// Update is called once per frame
	void Update () {
		if (smoking && !transform.parent.GetComponent<SdKfz222_Main_scrpt> ().hit) {
			CreateSmoke ();
		}
		if (hit) {
			smoking = false;
			CreateFire ();
		}
	}
	void CreateSmoke(){
		InstantiationTimer -= Time.deltaTime;
		if (InstantiationTimer <= 0f) {
			Instantiate (Smoke, transform.position, Quaternion.identity);
			InstantiationTimer = 0.3f;
		}
	}
	void CreateFire(){
		InstantiationTimer -= Time.deltaTime;
		if (InstantiationTimer <= 0f) {
			Instantiate (Fire, transform.position, Quaternion.identity);
			InstantiationTimer = 0.2f;
		}
	}

	void OnTriggerEnter2D(Collider2D coll){

		if (coll.tag == "DetCol") {
				(transform.parent.GetComponent<SdKfz222_Main_scrpt> ()).hullHit = "DetCol";
				if(!smoking){
					smoking = true;
				}


		}
		if (coll.tag == "TankProjectile") {
				(transform.parent.GetComponent<SdKfz222_Main_scrpt> ()).hullHit = "TankProjectile";
				if(!smoking){
					smoking = true;

				}

		}
		if (coll.tag == "AP20") {
				(transform.parent.GetComponent<SdKfz222_Main_scrpt> ()).hullHit = "AP20";
				Instantiate (aPHit, transform.position, Quaternion.identity);
				if(!smoking){
					smoking = true;

			}
		}
		if (coll.tag != null) {
				(transform.parent.GetComponent<SdKfz222_Main_scrpt> ()).collString = coll.tag;
			}
	}
}
