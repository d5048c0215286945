/*
 * Cannon muzzle that watches the parent turret's canonFire flag. When the flag is set, it spawns a
 * flash and a projectile aimed at the turret's chosen train point, then clears the flag so each
 * request fires exactly one shot.
 */
using UnityEngine;

public class Pz3_Canon_scrpt : MonoBehaviour {

	public GameObject Projectile;
	public GameObject fireFlash;

	// Use this for initialization
	void Start () {
	
	}

	
	// Update is called once per frame
	void Update () {
		Pz3_Turret_scrpt tankturretscrpt = transform.parent.GetComponent<Pz3_Turret_scrpt>();
		if (tankturretscrpt.canonFire){
			Instantiate (fireFlash,transform.position,transform.rotation);

			Vector3 train = tankturretscrpt.trainPosition;
			// The target point is passed to the projectile with z forced to 1.
			train.z = 1.0f;
			GameObject bullet = Instantiate (Projectile);
			bullet.transform.position = transform.position;
			bullet.GetComponent<Tank_Projectile_sc>().prjctlDirection = train;
			tankturretscrpt.canonFire = false;
		}
	}
}
