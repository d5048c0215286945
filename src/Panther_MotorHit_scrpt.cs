/*
 * Forwards trigger hits on the motor collider to the parent Panther_Main_scrpt via motorHit, which
 * its HitDetect reads and resets to "nope". DetCol, TankProjectile or Flames hits start smoke
 * every 0.3 s while the parent is not hit; once the parent sets hit, smoke stops and fire spawns
 * every 0.2 s on the shared timer.
 */
using UnityEngine;

public class Panther_MotorHit_scrpt : MonoBehaviour {

public bool hit;
public GameObject Smoke;
public GameObject Fire;

bool smoking = false;
float InstantiationTimer = 0.5f;

	void Update () {

	if(smoking && !transform.parent.GetComponent<Panther_Main_scrpt>().hit){
		CreateSmoke();}

	if(hit){
		smoking = false;
		CreateFire();}
	}

	void CreateSmoke()
	{
		InstantiationTimer -= Time.deltaTime;
		
		if(InstantiationTimer <= 0)
		{
		Instantiate(Smoke, transform.position, Quaternion.identity);	//INSTANTIATION KOUŘE
		InstantiationTimer = 0.3f;
		}
	}
	void CreateFire()
	{
		InstantiationTimer -= Time.deltaTime;
		
		if(InstantiationTimer <= 0)
		{
		Instantiate(Fire, transform.position, Quaternion.identity);	//INSTANTIATION OGNĚ
		InstantiationTimer = 0.2f;
		}
	}

    void OnTriggerEnter2D(Collider2D coll){

		if(coll.tag == "DetCol"){
		transform.parent.GetComponent<Panther_Main_scrpt>().motorHit = "DetCol";
			if(!smoking){
			smoking = true;
			}
		}	
		if(coll.tag == "TankProjectile"){
		transform.parent.GetComponent<Panther_Main_scrpt>().motorHit = "TankProjectile";
			if(!smoking){
			smoking = true;
			}
		}
		if(coll.tag == "Flames"){
		transform.parent.GetComponent<Panther_Main_scrpt>().motorHit = "Flames";
			if(!smoking){
			smoking = true;
			}
		}
		// Every tag is copied, so the parent's "mine" check on collString can fire from this
		// collider too.
		if(coll.tag != null){
		transform.parent.GetComponent<Panther_Main_scrpt>().collString = coll.tag;	//SCORE COUNT PRO DŮMEK
		}
    }



}
