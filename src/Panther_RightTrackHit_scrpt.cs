/*
 * Forwards trigger hits on the right track collider to the parent Panther_Main_scrpt via
 * rightTrackHit and collString, which the parent's HitDetect consumes and resets. DetCol,
 * TankProjectile and qualifying HEShell hits start smoke every 0.3 s until the parent is marked
 * hit.
 */
using UnityEngine;

public class Panther_RightTrackHit_scrpt : MonoBehaviour {

public GameObject Smoke;

//SMOKE
bool smoking = false;
float InstantiationTimer = 0.5f;

	void Update () {
	if(smoking && !transform.parent.GetComponent<Panther_Main_scrpt>().hit){
		CreateSmoke();}
	//SMOKE END
	}

	void CreateSmoke()
	{
		InstantiationTimer -= Time.deltaTime;
		if(InstantiationTimer <= 0)
		{
		Instantiate(Smoke, transform.position, Quaternion.identity);	//SMOKE
		InstantiationTimer = 0.3f;
		}
	}

    void OnTriggerEnter2D(Collider2D coll){

		if(coll.tag == "DetCol"){
			transform.parent.GetComponent<Panther_Main_scrpt>().rightTrackHit = "DetCol";
			if(!smoking){
			smoking = true;
			}
		}	
		if(coll.tag == "TankProjectile"){
		transform.parent.GetComponent<Panther_Main_scrpt>().rightTrackHit = "TankProjectile";
			if(!smoking){
			smoking = true;
			}}
		if(coll.tag == "HEShell"){
			// HE shells count only while this track is below y = 4.6; higher up they reach the
			// parent only through collString.
			if(transform.position.y < 4.6){
		transform.parent.GetComponent<Panther_Main_scrpt>().rightTrackHit = "HEShell";
			if(!smoking){
			smoking = true;
			}}
		}
		if(coll.tag == "AP20"){
		transform.parent.GetComponent<Panther_Main_scrpt>().rightTrackHit = "AP20";
		}
		if(coll.tag != null){
		transform.parent.GetComponent<Panther_Main_scrpt>().collString = coll.tag;	//SCORE COUNT PRO DŮMEK
		}
    }
}
