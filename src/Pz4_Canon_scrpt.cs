/*
 * Fires whenever the parent's Pz4_Turret_scrpt has canonFire set. It spawns a flash, then a
 * projectile given trainPosition with z 1, and clears the flag so each set gives one shot.
 */
using UnityEngine;

public class Pz4_Canon_scrpt : MonoBehaviour {

	public GameObject Projectile ;
	public GameObject fireFlash ;
	
	void Start() {
		
	}
	

	void Update () {

		var y = transform.parent.GetComponent<Pz4_Turret_scrpt>();

		if(y.canonFire) {
			Instantiate(fireFlash, transform.position, transform.rotation);
			Vector3 dir = y.trainPosition ;
			dir.z = 1;
			
			GameObject go = Instantiate(Projectile)  ;
			go.transform.position = transform.position ; 
			var p = go.GetComponent<Tank_Projectile_sc>();
			p.prjctlDirection = dir;


			
			y.canonFire = false ;

		}

	}
}
