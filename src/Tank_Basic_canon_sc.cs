/*
 * Polls the parent turret's canonFire flag every frame. When it is set, spawns a muzzle flash and
 * a projectile at this object, aims the projectile at the turret's stored train position, and
 * clears the flag.
 */
using UnityEngine;

public class Tank_Basic_canon_sc : MonoBehaviour {

    public GameObject Projectile;
    public GameObject fireFlash;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        Tank_Basic_Turret_sc Tank_Basic_Turret;
        Tank_Basic_Turret = transform.parent.GetComponent<Tank_Basic_Turret_sc>();
        

        if(Tank_Basic_Turret.canonFire == true)
        {

            Instantiate(fireFlash, transform.position, transform.rotation);

            Vector3 PositionOfTrain = Tank_Basic_Turret.trainPosition;
           
            // Vector3 is a struct, so forcing z to 1 here changes only the local copy. The
            // turret's stored position stays untouched.
            PositionOfTrain.z = 1.0f;

            GameObject firedProjectile = Instantiate (Projectile);
            firedProjectile.transform.position = transform.position;
            firedProjectile.GetComponent<Tank_Projectile_sc>().prjctlDirection = PositionOfTrain;

            // Clearing the flag limits each fire request to one shot. Without this, a projectile
            // would spawn every frame.
            Tank_Basic_Turret.canonFire = false;
        }
    }
}
