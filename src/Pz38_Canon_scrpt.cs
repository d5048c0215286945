/*
 * Fires one shot each time the parent Pz38_Turret_scrpt raises canonFire: a muzzle flash and a
 * projectile spawn here, the projectile gets the turret's trainPosition as its direction, and the
 * flag is cleared.
 */
using UnityEngine;

public class Pz38_Canon_scrpt : MonoBehaviour {

    public GameObject Projectile;
    public GameObject fireFlash;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
      
        Pz38_Turret_scrpt tankTurretScrpt = transform.parent.GetComponent<Pz38_Turret_scrpt>();
        if (tankTurretScrpt.canonFire == true)
        {
            Instantiate(fireFlash, transform.position, transform.rotation);
            Vector3 tankFireDirection = tankTurretScrpt.trainPosition;
            // z is forced to 1 whatever the turret supplied.
            tankFireDirection.z = 1;
            GameObject taProjectile = Instantiate(Projectile);
            taProjectile.transform.position = transform.position;
            taProjectile.GetComponent<Tank_Projectile_sc>().prjctlDirection = tankFireDirection;
            tankTurretScrpt.canonFire = false;
        }
    }
}
