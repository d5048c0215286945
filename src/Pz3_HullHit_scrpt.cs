/*
 * Hull hit zone for a Pz3 tank. Tagged trigger contacts report the hit kind to the parent's
 * Pz3_Main_scrpt as hullHit and start smoke, which spawns while the parent is not hit. Setting the
 * public hit flag switches the effect to fire. AP20 hits also spawn an aPHit effect at this point.
 */
using UnityEngine;

public class Pz3_HullHit_scrpt : MonoBehaviour {
	public GameObject aPHit;
	public bool hit;
	public GameObject Smoke;
	public GameObject Fire;
	private bool smoking;
	/// <summary>
	/// 0.5 s until the first spawn, then smoke every 0.3 s or fire every 0.2 s, with one timer
	/// shared by both.
	/// </summary>
	private float InstantiationTimer = 0.5f;


	// Update is called once per frame
	void Update() 
	{
		if (smoking && !transform.parent.GetComponent< Pz3_Main_scrpt > ().hit) {
			CreateSmoke ();
		}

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
			transform.parent.GetComponent< Pz3_Main_scrpt > ().hullHit = "DetCol";

			if (!smoking) {
				smoking = true;
			}

		}

		if (coll.tag == "TankProjectile") {
			transform.parent.GetComponent< Pz3_Main_scrpt > ().hullHit = "TankProjectile";

			if (!smoking) {
				smoking = true;
			}
		}

		if (coll.tag == "AP20") {
			transform.parent.GetComponent< Pz3_Main_scrpt > ().hullHit = "AP20";
			// Only AP20 spawns an impact effect here.
			Instantiate (aPHit, transform.position, Quaternion.identity);

			if (!smoking) {
				smoking = true;
			}
		}


		// Any tag overwrites the parent's collString, including tags ignored above.
		if (coll.tag != null) {
			transform.parent.GetComponent< Pz3_Main_scrpt > ().collString = coll.tag;
		}
	}


}
