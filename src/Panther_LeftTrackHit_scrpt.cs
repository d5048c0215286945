using UnityEngine;

/// <summary>
/// A track shows smoke only; it has no fire state.
/// </summary>
public class Panther_LeftTrackHit_scrpt : MonoBehaviour {

	public GameObject Smoke;
	private bool smoking;
	private float InstantiationTimer = 0.5f;
	
	// Update is called once per frame
	void Update () {
		//Smoke only while the parent tank is not destroyed yet
		if (smoking == true && transform.parent.GetComponent<Panther_Main_scrpt> ().hit ==false) {
			CreateSmoke();
		}
	}

	//Smoke partices is showing over a track detail if tank is hit in this detail
	void CreateSmoke(){ 
		InstantiationTimer -= Time.deltaTime;
		if (InstantiationTimer <= 0){
			Instantiate (Smoke, transform.position, Quaternion.identity);
			InstantiationTimer = 0.3f;
		}
		
		
	}

	void OnTriggerEnter2D(Collider2D coll) {
		//Detonation, canon, HEShell, AP_20 :D
		
		//Boom from Mine - it has to be mine and detail can't be broken :)
		if (coll.tag == "DetCol") {
			transform.parent.GetComponent<Panther_Main_scrpt>().leftTracktHit = "DetCol";
			if (smoking == false)
				smoking = true;
		}
		
		//Hit from projectile - projectile from shell has to hit this detail
		if (coll.tag == "TankProjectile") {
			transform.parent.GetComponent<Panther_Main_scrpt>().leftTracktHit = "TankProjectile";
			if (smoking == false)
				smoking = true;
		}

		//Every tank is hit from HEShell, so more options and allocation of hit is needed in Panther_Main_scrpt.. cose radius is more than are detail
		if (coll.tag == "HEShell") {
			// Like the turret, an "HEShell" counts only below Y = 4.6.
			if (transform.position.y < 4.6){ // Y point in which left/right tracks are starting to "hit end"
				transform.parent.GetComponent<Panther_Main_scrpt>().leftTracktHit = "HEShell"; //Fatal hit! :)
				if (smoking == false)
					smoking = true;
			}
		}

		//Hit from AP_20
		if (coll.tag == "AP20") {
			// An "AP20" hit on the track records damage but does not start the smoke.
			transform.parent.GetComponent<Panther_Main_scrpt>().leftTracktHit = "AP20";
		}

		//After everything :D
		if (coll.tag != null) {
			transform.parent.GetComponent<Panther_Main_scrpt>().collString = coll.tag;
		}		
	}
}
