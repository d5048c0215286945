/*
 * Turns trigger hits on the turret into smoke and fire effects and reports them to the parent's
 * Panther_Main_scrpt. OnTriggerEnter2D records the tag and sets smoking. Update spawns Smoke while
 * the parent is not hit, and switches to Fire once this component's own hit flag is true.
 */
using UnityEngine;

public class Panther_TurretHit_scrpt : MonoBehaviour {

	public bool hit ;
	public GameObject Smoke;
	public GameObject Fire;

	private bool smoking ;
	
	/// <summary>
	/// Smoke and fire share this timer. The first effect appears 0.5 s after smoking starts, and
	/// later ones every 0.3 s for smoke or 0.2 s for fire.
	/// </summary>
	private float InstantiationTimer = 0.5f;

	void Update () {
		if (smoking && !transform.parent.GetComponent<Panther_Main_scrpt>().hit) {
			CreateSmoke();
		}

		// Fire takes precedence, because smoking is cleared on every frame while hit is true.
		if (hit) {
			smoking = false ;
			CreateFire();
		}
	}

	void CreateSmoke() {
		InstantiationTimer -= Time.deltaTime;
		if(InstantiationTimer <= 0) {
			Instantiate(Smoke, transform.position, Quaternion.identity);
			InstantiationTimer = 0.3f;
		}
	}

	void CreateFire() {
		InstantiationTimer -= Time.deltaTime;
		if(InstantiationTimer <= 0) {
			Instantiate(Fire, transform.position, Quaternion.identity);
			InstantiationTimer = 0.2f;
		}
	}

	void OnTriggerEnter2D(Collider2D coll) {
		
		if(coll.tag == "DetCol") {
			var y = transform.parent.GetComponent<Panther_Main_scrpt>(); y.turretHit = "DetCol" ;
			
			if(!smoking) {
				smoking = true;
			}
		}

		if(coll.tag == "TankProjectile") {
			var y = transform.parent.GetComponent<Panther_Main_scrpt>(); y.turretHit = "TankProjectile" ;
			if(!smoking) {
				smoking = true;
			}
		}

		if(coll.tag == "HEShell") {
			// HE shells count only while the turret is below y 4.6.
			if(transform.position.y < 4.6) {
				var y = transform.parent.GetComponent<Panther_Main_scrpt>(); y.turretHit = "HEShell" ;
				if(!smoking) {
					smoking = true;
				}
			}
		}

		// Every tag, including the ones ignored above, overwrites collString.
		if(coll.tag != null) {
			var z = transform.parent.GetComponent<Panther_Main_scrpt>() ; z.collString = coll.tag;
		}
	}

}
