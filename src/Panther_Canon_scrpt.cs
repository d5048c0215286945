using UnityEngine;

public class Panther_Canon_scrpt : MonoBehaviour {
		public GameObject Projectile; 		//Fire from canon
		public GameObject fireFlash;		//Flash after fire - fire = flash
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// The canon must be a child of the Panther turret; it fires once per canonFire flag set by
		// the turret.
		Panther_Turret_scrpt turretController = transform.parent.GetComponent<Panther_Turret_scrpt> (); //Initialization component from panther turret

		if (turretController.canonFire == true) {

			//FLASH after fire 
			Instantiate (fireFlash, transform.position, transform.rotation);

			Vector3 TrainPositionDouble = turretController.trainPosition;
			// Z = 1 places the aim point on the layer the projectile uses.
			TrainPositionDouble.z = 1f;
			
			GameObject projectileClone;
			projectileClone = Instantiate (Projectile);
			projectileClone.transform.position = transform.position;
			projectileClone.GetComponent<Tank_Projectile_sc>().prjctlDirection = TrainPositionDouble;
			turretController.canonFire = false;
		}
				
	}
}
