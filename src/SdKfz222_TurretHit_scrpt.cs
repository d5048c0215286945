/*
 * Tells the parent SdKfz222_Main_scrpt, through turretHit, that its turret was struck, then puffs
 * smoke from this point until the parent's hit flag is set. Once this component's own hit flag is
 * true, smoke stops and fire is spawned instead.
 */
using UnityEngine;

public class SdKfz222_TurretHit_scrpt : MonoBehaviour {
	public bool hit;
	public GameObject Smoke;
	public GameObject Fire;
	private bool smoking;
	/// <summary>
	/// One countdown paces both effects: first spawn after 0.5 s, then every 0.3 s for smoke or 0.2
	/// s for fire.
	/// </summary>
	private float InstantiationTimer = 0.5f;

	// Update is called once per frame
	void Update () {
		if (smoking && !transform.parent.GetComponent<SdKfz222_Main_scrpt>().hit) {
			CreateSmoke ();
		}
		if (hit) {
			smoking = false;
			// tank hit
			CreateFire ();
		}
	}

	private void CreateSmoke () {
		InstantiationTimer -= Time.deltaTime;
		if (InstantiationTimer <= 0) {
			Instantiate(Smoke, transform.position, Quaternion.identity);
			InstantiationTimer = 0.3f;
		}
	}

	private void CreateFire () {
		InstantiationTimer -= Time.deltaTime;
		if (InstantiationTimer <= 0) {
			Instantiate(Fire, transform.position, Quaternion.identity);
			InstantiationTimer = 0.2f;
		}
	}

	void OnTriggerEnter2D(Collider2D coll){
		if (coll.tag == "DetCol") {
			transform.parent.GetComponent<SdKfz222_Main_scrpt>().turretHit = "DetCol";
			if (!smoking) {
				smoking = true;
			}
		}
		if (coll.tag == "TankProjectile") {
			transform.parent.GetComponent<SdKfz222_Main_scrpt>().turretHit = "TankProjectile";
			if (!smoking) {
				smoking = true;
			}
		}
		if (coll.tag == "HEShell") {
			// An HEShell counts only while the turret is below y 4.6.
			if(transform.position.y < 4.6){
				transform.parent.GetComponent<SdKfz222_Main_scrpt>().turretHit = "HEShell";
				if (!smoking) {
					smoking = true;
				}
			}
		}
		// Every entering tag is stored, handled or not.
		if(coll.tag != null){
			transform.parent.GetComponent<SdKfz222_Main_scrpt>().collString = coll.tag;
		}
	}
}
