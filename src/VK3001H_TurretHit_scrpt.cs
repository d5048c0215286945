/*
 * Handles hits on a VK3001H turret and the smoke and fire it then emits. Each trigger reports its
 * tag to the parent VK3001H_Main_scrpt through collString, and a DetCol, a TankProjectile or a low
 * HEShell also sets turretHit and starts the smoking. Once the public hit flag is set, smoke turns
 * to fire.
 */
using UnityEngine;

public class VK3001H_TurretHit_scrpt : MonoBehaviour {
	public bool hit = false;
	public GameObject Smoke;
	public GameObject Fire;
	bool smoking = false;
	/// <summary>
	/// Shared by smoke and fire: the first puff comes 0.5 s after smoking starts and then one every
	/// 0.3 s, while fire repeats every 0.2 s.
	/// </summary>
	private float InstantiationTimer = 0.5f;

	void Update () {
		// Smoke stops while the parent's own hit flag is true.
		if (smoking && !transform.parent.GetComponent<VK3001H_Main_scrpt> ().hit) { //animace kourení
			CreateSmoke ();
		}

		//pokud byla trafena pancéem/detonací
		if (hit) {
			smoking = false;
			CreateFire(); 
		}
	}

	private void CreateSmoke() {
		InstantiationTimer -= Time.deltaTime;
		if (InstantiationTimer <= 0.0f)
		{
			Instantiate(Smoke, transform.position, Quaternion.identity);
			InstantiationTimer = 0.3f;
		}
		
	} 

	private void CreateFire() {
		//hoří
		InstantiationTimer -= Time.deltaTime;
		if (InstantiationTimer <= 0.0f)
		{
			Instantiate(Fire, transform.position, Quaternion.identity);
			InstantiationTimer = 0.2f;
		}
		
	}

	void OnTriggerEnter2D(Collider2D coll){
		if (coll.tag == "DetCol") {
			transform.parent.GetComponent<VK3001H_Main_scrpt>().turretHit = "DetCol";
			if(!smoking){
				smoking = true;
			}
		}
		if (coll.tag == "TankProjectile") {
			transform.parent.GetComponent<VK3001H_Main_scrpt>().turretHit = "TankProjectile";
			if(!smoking){
				smoking = true;
			}
		}
		if (coll.tag == "HEShell") {
			// An HEShell counts only while the turret is below a y of 4.6.
			if(transform.position.y < 4.6){
				transform.parent.GetComponent<VK3001H_Main_scrpt>().turretHit = "HEShell";
				if(!smoking){
					smoking = true;
				}
			}
		}		
		if (coll.tag != null) {
			transform.parent.GetComponent<VK3001H_Main_scrpt>().collString = coll.tag;
		}
	}

}
