using UnityEngine;

/// <summary>
/// Hull part of a Panther. The "AP20" hit also spawns its own hit effect.
/// </summary>
public class Panther_HullHit_scrpt : MonoBehaviour {

	public GameObject aPHit;
	public bool hit = false;
	public GameObject Smoke;
	public GameObject Fire;
	private bool smoking;
	private float InstantiationTimer = 0.5f;

	// Update is called once per frame
	void Update () {
		//Smoke only while the parent tank is not destroyed yet
		if (smoking == true && transform.parent.GetComponent<Panther_Main_scrpt> ().hit ==false) {
			CreateSmoke();
		}

		// Fire keeps going after the tank is hit; only smoke stops.
		if (hit == true) { //Hull is destroyed - fire instead of smoke
			smoking = false;
			CreateFire();
		}

	}

	//Smoke and Fire partices is showing over a hull detail if tank is hit in this detail
	void CreateSmoke(){ 
		InstantiationTimer -= Time.deltaTime;
		if (InstantiationTimer <= 0){
			Instantiate (Smoke, transform.position, Quaternion.identity);
			InstantiationTimer = 0.3f;
		}


	}
	void CreateFire(){
		InstantiationTimer -= Time.deltaTime;
		if (InstantiationTimer <= 0){
			Instantiate (Fire, transform.position, Quaternion.identity);
			InstantiationTimer = 0.2f;
		}
		
	}

	void OnTriggerEnter2D(Collider2D coll) {
		//Detonation, canon, AP_20 
		
		//Boom from Mine - it has to be mine and detail can't be broken :)
		if (coll.tag == "DetCol") {
			transform.parent.GetComponent<Panther_Main_scrpt>().hullHit = "DetCol";
			if (smoking == false)
				smoking = true;
		}
		
		//Hit from projectile - projectile from shell has to hit this detail
		if (coll.tag == "TankProjectile") {
			transform.parent.GetComponent<Panther_Main_scrpt>().hullHit = "TankProjectile";
			if (smoking == false)
				smoking = true;
		}

		//Hit from AP_20
		if (coll.tag == "AP20") {
			transform.parent.GetComponent<Panther_Main_scrpt>().hullHit = "AP20";
			Instantiate (aPHit, transform.position, Quaternion.identity);
			if (smoking == false)
				smoking = true;
		}

		//After everything, so everything in this could be initialized :)
		if (coll.tag != null) {
			transform.parent.GetComponent<Panther_Main_scrpt>().collString = coll.tag;
		}		

	}

}
