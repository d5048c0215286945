/*
 * Handles trigger hits on a tank hull. DetCol, TankProjectile and AP20 hits are written to the
 * parent's VK3001H_Main_scrpt as hullHit and start smoke puffs. An AP20 hit also spawns an impact
 * effect. Once the public hit flag is set, fire puffs replace the smoke, sharing one countdown
 * timer.
 */
using UnityEngine;

public class VK3001H_HullHit_scrpt : MonoBehaviour {

	public bool hit;
	public GameObject Smoke;
	public GameObject Fire;
	public GameObject aPHit;
	bool smoking;
	float InstantiationTimer = 0.5f;

	// Update is called once per frame
	void Update () 
	{
		// Smoke pauses while the parent reports a hit, though smoking stays set.
		if (smoking == true && transform.parent.GetComponent<VK3001H_Main_scrpt> ().hit == false) {
			CreateSmoke ();
		}
		if (hit == true) {
			// Clearing smoking each frame keeps fire the only effect while hit is set.
			smoking = false;
			CreateFire ();
		}
	}
	
	void CreateSmoke(){
		
		InstantiationTimer -= Time.deltaTime;
		if (InstantiationTimer <= 0) {
			Instantiate (Smoke, transform.position, Quaternion.identity);
			// The first puff takes 0.5 seconds, then one comes every 0.3 seconds.
			InstantiationTimer = 0.3f;
		}
	}
	
	void CreateFire(){
		InstantiationTimer -= Time.deltaTime;
		if (InstantiationTimer <= 0) {
			Instantiate (Fire, transform.position, Quaternion.identity);
			InstantiationTimer = 0.2f;
		}
	}
	
	void OnTriggerEnter2D(Collider2D coll){
		if (coll.tag == "DetCol") {
			transform.parent.GetComponent<VK3001H_Main_scrpt> ().hullHit = "DetCol";
			if (smoking == false) {
				smoking = true;
			}
		}
		if (coll.tag == "TankProjectile") {
			transform.parent.GetComponent<VK3001H_Main_scrpt> ().hullHit = "TankProjectile";
			if (smoking == false) {
				smoking = true;
			}
		}
		if (coll.tag == "AP20") {
			transform.parent.GetComponent<VK3001H_Main_scrpt> ().hullHit = "AP20";
			// The AP20 impact effect spawns on every such hit, not just the first.
			Instantiate(aPHit,transform.position,Quaternion.identity);
			if (smoking == false) {
				smoking = true;
			}
		}
		// Any tag reaching here is kept as the parent's collString.
		if (coll.tag != null) {
			transform.parent.GetComponent<VK3001H_Main_scrpt>().collString = coll.tag;
		}
	}
}
