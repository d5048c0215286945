/*
 * Flags the tank's ammo rack as struck when a DetCol, TankProjectile or Airstrike trigger enters
 * it. It writes that tag into the parent Blitz_Main_scrpt's ammorackHit, which that script reads
 * and resets each frame. It then starts a smoke trail of Smoke clones every 0.3 s after a first
 * 0.5 s delay. Once the parent sets hit, Fire clones spawn every 0.2 s on the same countdown.
 */
using UnityEngine;

public class Blitz_AmmorackHit_scrpt : MonoBehaviour {
	public bool hit;
	public GameObject Smoke;
	public GameObject Fire;
	private bool smoking;
	private float InstantiationTimer = 0.5f;
	
	void Start () {
	}
	
	void Update () {
		if (smoking){CreateSmoke();}
		if (hit){
			// Clearing smoking hands the shared countdown to fire, so after this frame only Fire
			// clones spawn until a new trigger sets smoking again.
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
			transform.parent.GetComponent<Blitz_Main_scrpt>().ammorackHit = "DetCol";
			if (!smoking){smoking = true;}}
		if (coll.tag == "TankProjectile"){
			transform.parent.GetComponent<Blitz_Main_scrpt>().ammorackHit = "TankProjectile";
			if (!smoking){smoking = true;}}
		if (coll.tag == "Airstrike")
		{
			print("AIRSTRIKE HIT TO AMMO RACK!");
			transform.parent.GetComponent<Blitz_Main_scrpt>().ammorackHit = "Airstrike";
			if (!smoking){smoking = true;}}
		}
}
