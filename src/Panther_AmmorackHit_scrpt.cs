using UnityEngine;

/// <summary>
/// Same effect pattern as the turret, but smoke stops once the Panther main script is marked hit.
/// </summary>
public class Panther_AmmorackHit_scrpt : MonoBehaviour {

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

		if (hit == true) { //Ammorack is destroyed - fire instead of smoke
			smoking = false;
			CreateFire();
		}

	}

	//Smoke and Fire partices is showing over an ammorack detail if tank is hit in this detail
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
		//Detonation, canon, airstrike
		
		//Boom from Mine - it has to be mine and detail can't be broken :)
		if (coll.tag == "DetCol") {
						transform.parent.GetComponent<Panther_Main_scrpt> ().ammorackHit = "DetCol";
						if (smoking == false)
								smoking = true;
				}
		
		//Hit from projectile - projectile from shell has to hit this detail
		if (coll.tag == "TankProjectile") {
			transform.parent.GetComponent<Panther_Main_scrpt>().ammorackHit = "TankProjectile";
			if (smoking == false)
				smoking = true;
		}
		
		//Hit from Air strike! Annihilation
		if (coll.tag == "Airstrike") {
			transform.parent.GetComponent<Panther_Main_scrpt>().ammorackHit = "Airstrike";
			if (smoking == false)
				smoking = true;
		}
		
		//Hit from fire (secondary tank explode - chain reaction)
		if (coll.tag == "Flames") {
			if (smoking == false)
				smoking = true;
		}
		//After everything :D
		if (coll.tag != null) {
			transform.parent.GetComponent<Panther_Main_scrpt>().collString = coll.tag;
		}		
	}

}
