/*
 * Reports DetCol and TankProjectile triggers on the hull by writing the tag into the parent
 * Blitz_Main_scrpt's hullHit, which that script consumes and resets to "nope". Each report also
 * starts smoke: Smoke clones every 0.3 s after an initial 0.5 s. Once the parent sets hit after
 * the hull runs out of HP, Fire clones spawn every 0.2 s on the same countdown instead.
 */
using UnityEngine;

public class Blitz_HullHit_scrpt : MonoBehaviour {
	public bool hit;
	public GameObject Smoke;
	public GameObject Fire;
	private bool smoking;
	private float InstantiationTimer = 0.5f;
	
	void Start () {
	}
	
	void Update () {
		if (smoking){CreateSmoke();}
		// Smoke is switched off for good here unless another trigger re-enables it.
		if (hit){
			smoking = false;
			CreateFire();}
	}
	
	private void CreateSmoke(){
		InstantiationTimer -= Time.deltaTime;
		if (InstantiationTimer <= 0){
			Instantiate (Smoke, transform.position, Quaternion.identity);
			InstantiationTimer = 0.3f;
		}
	}
	
	private void CreateFire(){
		InstantiationTimer -= Time.deltaTime;
		if (InstantiationTimer <= 0){
			Instantiate(Fire, transform.position, Quaternion.identity);
			InstantiationTimer = 0.2f;
		}
	}
	
	void OnTriggerEnter2D(Collider2D coll){
		if (coll.tag == "DetCol"){
			transform.parent.GetComponent<Blitz_Main_scrpt>().hullHit = "DetCol";
			if (!smoking){smoking = true;}}
		if (coll.tag == "TankProjectile"){
			transform.parent.GetComponent<Blitz_Main_scrpt>().hullHit = "TankProjectile";
			if (!smoking){smoking = true;}}
		}
}
