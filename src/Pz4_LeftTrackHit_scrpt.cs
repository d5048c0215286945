/*
 * Records left track hits in the parent's Pz4_Main_scrpt and starts smoke, with no fire stage.
 * Smoke first appears after 0.5 s and then every 0.3 s while the parent is not hit.
 */
using UnityEngine;

public class Pz4_LeftTrackHit_scrpt : MonoBehaviour {

	public GameObject Smoke;
	
	private bool smoking ;
	
	private float InstantiationTimer = 0.5f;
	
	void Update () {
		if (smoking && !transform.parent.GetComponent<Pz4_Main_scrpt>().hit) {
			CreateSmoke();
		}
	}

	void CreateSmoke() {
		InstantiationTimer -= Time.deltaTime;
		if(InstantiationTimer <= 0) {
			Instantiate(Smoke, transform.position, Quaternion.identity);
			InstantiationTimer = 0.3f;
		}
	}

	void OnTriggerEnter2D(Collider2D coll) {
		
		if(coll.tag == "DetCol") {
			var y = transform.parent.GetComponent<Pz4_Main_scrpt>(); y.leftTracktHit = "DetCol" ;
			
			if(!smoking) {
				smoking = true;
			}
		}
		
		if(coll.tag == "TankProjectile") {
			var y = transform.parent.GetComponent<Pz4_Main_scrpt>(); y.leftTracktHit = "TankProjectile" ;
			if(!smoking) {
				smoking = true;
			}
		}
		
		// HE shells count only while the track is below y 4.6 and left of x 2.3.
		if(coll.tag == "HEShell") {
			if(transform.position.y < 4.6) {
				if(transform.position.x < 2.3) {
					var y = transform.parent.GetComponent<Pz4_Main_scrpt>(); y.leftTracktHit = "HEShell" ;
					if(!smoking) {
						smoking = true;
					}
				}
			}
		}

		// AP20 is recorded but does not start smoke.
		if(coll.tag == "AP20") {
			var y = transform.parent.GetComponent<Pz4_Main_scrpt>(); y.leftTracktHit = "AP20" ;
		}

		// Every tag overwrites collString.
		if(coll.tag != null) {
			var z = transform.parent.GetComponent<Pz4_Main_scrpt>() ; z.collString = coll.tag;
		}
	}
}
