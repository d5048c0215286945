/*
 * Tells the parent Tiger_Main_scrpt, through hullHit, that its hull was struck by DetCol,
 * TankProjectile or AP20, and puffs smoke here until the parent's hit flag is set. AP20 also
 * spawns the aPHit effect. When this component's own hit is true, smoke stops and fire spawns
 * instead.
 */
using UnityEngine;

public class Tiger_HullHit_scrpt : MonoBehaviour {
	public GameObject aPHit;
	public bool hit;
	public GameObject Smoke;
	public GameObject Fire;
	private bool smoking;
	/// <summary>
	/// First spawn after 0.5 s, then every 0.3 s for smoke or 0.2 s for fire.
	/// </summary>
	private float InstantiationTimer = 0.5f;

	// Update is called once per frame
	void Update () {
		if (smoking && !transform.parent.GetComponent<Tiger_Main_scrpt>().hit) {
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
			transform.parent.GetComponent<Tiger_Main_scrpt>().hullHit = "DetCol";
			if (!smoking) {
				smoking = true;
			}
		}
		if (coll.tag == "TankProjectile") {
			transform.parent.GetComponent<Tiger_Main_scrpt>().hullHit = "TankProjectile";
			if (!smoking) {
				smoking = true;
			}
		}
		if (coll.tag == "AP20") {
			transform.parent.GetComponent<Tiger_Main_scrpt>().hullHit = "AP20";
			Instantiate(aPHit, transform.position, Quaternion.identity);
			if (!smoking) {
				smoking = true;
			}
		}
		// Every entering tag is copied to collString.
		if(coll.tag != null){
			transform.parent.GetComponent<Tiger_Main_scrpt>().collString = coll.tag;
		}
	}
}
