/*
 * Turns the parent turret's canonFire request into a shot. It spawns a muzzle flash and a
 * projectile at this point and gives the projectile the turret's trainPosition as its direction.
 * It then clears the flag, so one request yields one shot.
 */
using UnityEngine;

public class SdKfz222_Canon_scrpt : MonoBehaviour {

	public GameObject Projectile;
	public GameObject fireFlash;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		SdKfz222_turret_scrpt thisTurret = transform.parent.GetComponent<SdKfz222_turret_scrpt> ();
		if (thisTurret.canonFire) {
			Instantiate(fireFlash, transform.position, transform.rotation);

			Vector3 trjctDir = thisTurret.trainPosition;
			trjctDir.z = 1;
			GameObject newProjectile = Instantiate(Projectile);
			(newProjectile.GetComponent<MG42Projectile_script> ()).prjctlDirection = trjctDir;

			newProjectile.transform.position = transform.position;

			thisTurret.canonFire = false;
		}
	}
}
