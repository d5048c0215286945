/*
 * Motor hit zone of a Panzer IV. It writes motor damage tags into the parent Pz4_Main_scrpt,
 * smokes while the motor is damaged, and burns after the parent sets hit here for a motor kill.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Pz4_MotorHit_scrpt : MonoBehaviour {

	public bool hit;
	public GameObject Smoke;
	public GameObject Fire;
	private bool smoking;
	/// <summary>
	/// Shared by smoke and fire, so the first puff comes after 0.5 s; smoke then repeats every 0.3
	/// s and fire every 0.2 s.
	/// </summary>
	private float InstantiationTimer = 0.5f;

	// Update is called once per frame
	void Update () {
		if (smoking == true && transform.parent.GetComponent<Pz4_Main_scrpt>().hit == false) {
			CreateSmoke();
		}
		if (hit == true) {
			smoking = false;
			CreateFire();
		}
	}

	void CreateSmoke() {
		InstantiationTimer -= Time.deltaTime;
		if (InstantiationTimer <= 0) {
			Instantiate(Smoke,transform.position,Quaternion.identity);
			InstantiationTimer = 0.3f;
		}
	}

	void CreateFire() {
		InstantiationTimer -= Time.deltaTime;
		if (InstantiationTimer <= 0) {
			Instantiate(Fire,transform.position,Quaternion.identity);
			InstantiationTimer = 0.2f;
		}
	}

	void OnTriggerEnter2D(Collider2D coll) {

		if (coll.tag == "DetCol") {
			transform.parent.GetComponent<Pz4_Main_scrpt>().motorHit = "DetCol"; 
			if (smoking == false) {
				smoking = true;
			}
		}
		if (coll.tag == "TankProjectile") {
			transform.parent.GetComponent<Pz4_Main_scrpt>().motorHit = "TankProjectile"; 
			if (smoking == false) {
				smoking = true;
			}
		}
		if (coll.tag == "Flames") {
			transform.parent.GetComponent<Pz4_Main_scrpt>().motorHit = "Flames"; 
			if (smoking == false) {
				smoking = true;
			}
		}
		// Every tag is also copied to the parent's collString, which is how a mine is detected.
		if (coll.tag != null) {
			transform.parent.GetComponent<Pz4_Main_scrpt>().collString = coll.tag;
		}

	}
}
