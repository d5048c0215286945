/*
 * Turns trigger hits on the hull into smoke and fire effects and reports them to the parent's
 * Pz4_Main_scrpt through hullHit and collString. Update spawns Smoke while the parent is not hit,
 * and spawns Fire once this component's own hit flag is true.
 */
using UnityEngine;

public class Pz4_HullHit_scrpt : MonoBehaviour {

	public GameObject aPHit;
	public bool hit ;
	public GameObject Smoke;
	public GameObject Fire;
	
	private bool smoking ;
	
	/// <summary>
	/// Smoke and fire share this timer. The first effect appears after 0.5 s, then smoke repeats
	/// every 0.3 s and fire every 0.2 s.
	/// </summary>
	private float InstantiationTimer = 0.5f;
	
	void Update () {
		if (smoking && !transform.parent.GetComponent<Pz4_Main_scrpt>().hit) {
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
			var y = transform.parent.GetComponent<Pz4_Main_scrpt>(); y.hullHit = "DetCol" ;
			
			if(!smoking) {
				smoking = true;
			}
		}
		
		if(coll.tag == "TankProjectile") {
			var y = transform.parent.GetComponent<Pz4_Main_scrpt>(); y.hullHit = "TankProjectile" ;
			if(!smoking) {
				smoking = true;
			}
		}

		if(coll.tag == "AP20") {
			var y = transform.parent.GetComponent<Pz4_Main_scrpt>(); y.hullHit = "AP20" ;
			// Only AP20 hits spawn the aPHit effect, once for each entry.
			Instantiate(aPHit, transform.position, Quaternion.identity);
			if(!smoking) {
				smoking = true;
			}
		}
		
		// Every tag overwrites collString.
		if(coll.tag != null) {
			var z = transform.parent.GetComponent<Pz4_Main_scrpt>() ; z.collString = coll.tag;
		}
	}
}
