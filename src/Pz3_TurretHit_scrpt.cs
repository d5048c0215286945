/*
 * Turns trigger contacts on this turret part into smoke and fire effects and reports them to the
 * parent's Pz3_Main_scrpt. DetCol and TankProjectile contacts, and HEShell contacts low enough on
 * screen, write their tag to turretHit and start smoking. Update then spawns smoke while the
 * parent is not hit, and fire while this part's hit flag is set, which also stops the smoke.
 */
using UnityEngine;

public class Pz3_TurretHit_scrpt : MonoBehaviour {

	public bool hit;
	public GameObject Smoke;
	public GameObject Fire;
	bool smoking;
	/// <summary>
	/// Smoke and fire share one countdown: the first puff comes after 0.5 s, then smoke repeats
	/// about every 0.3 s and fire about every 0.2 s.
	/// </summary>
	float InstantiationTimer = 0.5f;

	// Update is called once per frame
	void Update () {
		if (smoking && !transform.parent.GetComponent<Pz3_Main_scrpt> ().hit) {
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
			(transform.parent.GetComponent<Pz3_Main_scrpt> ()).turretHit = "DetCol";
				if(!smoking){
					smoking = true;
				}


		}
		if (coll.tag == "TankProjectile") {
			(transform.parent.GetComponent<Pz3_Main_scrpt> ()).turretHit = "TankProjectile";
				if(!smoking){
					smoking = true;

				}

		}
			if (coll.tag == "HEShell") {
				// HE shells count only while this part is below y 4.6. Higher up, the contact only
				// reaches collString and starts no smoke.
				if (transform.position.y < 4.6) {
					(transform.parent.GetComponent<Pz3_Main_scrpt> ()).turretHit = "HEShell";
						if(!smoking){
							smoking = true;
					}
				}
			}
			if (coll.tag != null) {
				(transform.parent.GetComponent<Pz3_Main_scrpt> ()).collString = coll.tag;
			}
	}
}
