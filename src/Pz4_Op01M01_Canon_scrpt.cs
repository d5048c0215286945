/*
 * Fires one shell each time the parent Pz4_Op01M01_Turret_scrpt raises canonFire. It spawns a
 * muzzle flash and a projectile at this transform and gives the projectile the turret's stored
 * trainPosition as its direction, with z forced to 1. It then clears the flag.
 */
using UnityEngine;

public class Pz4_Op01M01_Canon_scrpt : MonoBehaviour {


    public GameObject Projectile;
    public GameObject fireFlash;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        Pz4_Op01M01_Turret_scrpt fire_sc = transform.parent.GetComponent<Pz4_Op01M01_Turret_scrpt>();
        if (fire_sc.canonFire == true)
        {
            Instantiate(fireFlash, transform.position, transform.rotation);
            Vector3 prjctlDirection = fire_sc.trainPosition;
            prjctlDirection.z = 1;
            
            GameObject shell = Instantiate(Projectile);
            shell.transform.position = transform.position;
            shell.GetComponent<Tank_Projectile_sc>().prjctlDirection = prjctlDirection;
            fire_sc.canonFire = false;
        }
	}
}
