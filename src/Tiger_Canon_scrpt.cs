/*
 * When the parent Tiger_Turret_scrpt raises canonFire, spawns a muzzle flash and a projectile
 * aimed at the turret's trainPosition, then clears the flag so each request fires once.
 */
using UnityEngine;

public class Tiger_Canon_scrpt : MonoBehaviour {
	public GameObject Projectile;
	public GameObject fireFlash;

	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {
		Tiger_Turret_scrpt turretscrpt = transform.parent.GetComponent<Tiger_Turret_scrpt> ();
		if (turretscrpt.canonFire) {
			Instantiate(fireFlash, transform.position, transform.rotation);
			Vector3 trainPosition = turretscrpt.trainPosition;
			// Matches the projectile's z of 1 so it can reach its target exactly.
			trainPosition.z = 1.0f;
			GameObject cannonProjectile = Instantiate (Projectile);
			cannonProjectile.transform.position = transform.position;
			cannonProjectile.GetComponent<Tank_Projectile_sc>().prjctlDirection = trainPosition;
			turretscrpt.canonFire = false;
		}
	}
}
