/*
 * Handles hits on the SdKfz222 ammo rack collider and reports them to the parent's
 * SdKfz222_Main_scrpt. DetCol, TankProjectile and Airstrike contacts write their tag to
 * ammorackHit and start smoking. Flames contacts start smoking without touching ammorackHit, and
 * every tagged contact is copied to collString. Update drops smoke while the parent is not hit and
 * fire once this part's hit flag is set, which ends the smoke.
 */
using UnityEngine;

public class SdKfz222_AmmorackHit_scrpt : MonoBehaviour {

	public bool hit;
	public GameObject Smoke;
	public GameObject Fire;
	bool smoking;
	/// <summary>
	/// One countdown serves smoke and fire: the first puff comes after 0.5 s, then about every 0.3
	/// s for smoke or 0.2 s for fire.
	/// </summary>
	float InstantiationTimer = 0.5f;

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
				(transform.parent.GetComponent<SdKfz222_Main_scrpt> ()).ammorackHit = "DetCol";
				if(!smoking){
					smoking = true;
				}

		}
		if (coll.tag == "TankProjectile") {
				(transform.parent.GetComponent<SdKfz222_Main_scrpt> ()).ammorackHit = "TankProjectile";
				if(!smoking){
					smoking = true;

				}

		}
		if (coll.tag == "Airstrike") {
				(transform.parent.GetComponent<SdKfz222_Main_scrpt> ()).ammorackHit = "Airstrike";
				if(!smoking){
					smoking = true;
				}

		}
			if (coll.tag == "Flames") {
				if(!smoking){
					smoking = true;
				}
			}
			if (coll.tag != null) {
				(transform.parent.GetComponent<SdKfz222_Main_scrpt> ()).collString = coll.tag;
			}
	}
}
