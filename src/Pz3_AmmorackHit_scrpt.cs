/*
 * Ammo rack hit zone for a Pz3 tank. Trigger contacts with the handled tags report the hit kind to
 * the parent's Pz3_Main_scrpt as ammorackHit and start smoke, which spawns on a countdown while
 * the parent is not hit. Setting the public hit flag switches the effect to fire. Flames contacts
 * start smoke without reporting any hit kind.
 */
using UnityEngine;

public class Pz3_AmmorackHit_scrpt : MonoBehaviour {
	public bool hit;
	public GameObject Smoke;
	public GameObject Fire;
	private bool smoking;
	/// <summary>
	/// 0.5 s before the first spawn, then smoke every 0.3 s or fire every 0.2 s, with one timer
	/// shared by both.
	/// </summary>
	private float InstantiationTimer = 0.5f;
	// Update is called once per frame
	void Update() 
	{
		if (smoking && !transform.parent.GetComponent< Pz3_Main_scrpt > ().hit) {
			CreateSmoke ();
		}
		
		// Runs after the smoke step, so smoking is cleared in the same frame that hit becomes
		// true.
		if (hit) {
			smoking = false;
			CreateFire ();
		}
	}
	
	void CreateSmoke ()
	{
		InstantiationTimer -= Time.deltaTime;
		
		if (InstantiationTimer <= 0) {
			Instantiate (Smoke, transform.position, Quaternion.identity);
			
			InstantiationTimer = 0.3f;
		}
	}
	
	void CreateFire ()
	{
		InstantiationTimer -= Time.deltaTime;
		
		if (InstantiationTimer <= 0) {
			Instantiate (Fire, transform.position, Quaternion.identity);
			
			InstantiationTimer = 0.2f;
		}
	}
	
	void OnTriggerEnter2D (Collider2D coll)
	{
		if (coll.tag == "DetCol") {
			transform.parent.GetComponent< Pz3_Main_scrpt > ().ammorackHit = "DetCol";
			
			if (!smoking) {
				smoking = true;
			}
			
		}
		
		if (coll.tag == "TankProjectile") {
			transform.parent.GetComponent< Pz3_Main_scrpt > ().ammorackHit = "TankProjectile";
			
			if (!smoking) {
				smoking = true;
			}
		}

		if (coll.tag == "Airstrike") {
			transform.parent.GetComponent< Pz3_Main_scrpt > ().ammorackHit = "Airstrike";
			
			if (!smoking) {
				smoking = true;
			}
		}
		
		if (coll.tag == "Flames") {
			if (!smoking) {
				smoking = true;
			}
		}
		
		// Any tag, whether handled above or not, overwrites the parent's collString.
		if (coll.tag != null) {
			transform.parent.GetComponent< Pz3_Main_scrpt > ().collString = coll.tag;
		}
	}


}
