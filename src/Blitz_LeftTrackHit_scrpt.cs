/*
 * Reports hits on the left track to the parent Blitz_Main_scrpt through leftTracktHit and starts a
 * smoke trail of Smoke clones every 0.3 s after 0.5 s. DetCol and TankProjectile always report.
 * HEShell reports only while this track is below y 4.6, and the parent then sets the track's HP to
 * 1 rather than subtracting.
 */
using UnityEngine;

public class Blitz_LeftTrackHit_scrpt : MonoBehaviour {
	public GameObject Smoke;
	
	private bool smoking;
	private float InstantiationTimer = 0.5f;
	
	void Start () {
	}
	
	void Update () {
		if (smoking){CreateSmoke();}
	}
	
	
	private void CreateSmoke(){
		InstantiationTimer -= Time.deltaTime;
		if (InstantiationTimer <= 0){
			Instantiate (Smoke, transform.position, Quaternion.identity);
			InstantiationTimer = 0.3f;
		}
	}
	
	void OnTriggerEnter2D(Collider2D coll){
		if (coll.tag == "DetCol"){
			transform.parent.GetComponent<Blitz_Main_scrpt>().leftTracktHit = "DetCol";
			if (!smoking){smoking = true;}}
		if (coll.tag == "TankProjectile"){
			transform.parent.GetComponent<Blitz_Main_scrpt>().leftTracktHit = "TankProjectile";
			if (!smoking){smoking = true;}}
		if (coll.tag == "HEShell"){
			// HE shells landing at or above y 4.6 are ignored completely: no report and no smoke.
			if (transform.position.y < 4.6){
			transform.parent.GetComponent<Blitz_Main_scrpt>().leftTracktHit = "HEShell";
			if (!smoking){smoking = true;}}}
		}
}
