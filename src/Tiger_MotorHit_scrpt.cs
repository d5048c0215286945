/*
 * Runs on the motor hit zone. Its trigger writes DetCol, TankProjectile or Flames into the
 * parent's motorHit, and every tag into collString, for HitDetect to consume. It smokes every 0.3
 * s after such a hit while the parent is not destroyed. When the parent sets hit here, it spawns
 * fire every 0.2 s until OnFire clears the flag.
 */
using UnityEngine;

public class Tiger_MotorHit_scrpt : MonoBehaviour
{
	public bool hit;

	public GameObject Smoke;
	public GameObject Fire;
	private bool smoking;
	/// <summary>
	/// The first smoke or fire appears 0.5 s after it starts; smoke and fire share this timer.
	/// </summary>
	private float InstantiationTimer = 0.5f;

	private void Update()
	{
		if (smoking == true && transform.parent.GetComponent<Tiger_Main_scrpt>().hit == false) {
			CreateSmoke ();
		}
		if (hit == true) {
			smoking = false;
			CreateFire ();
		}
	}

	private void CreateSmoke()
	{
		InstantiationTimer = InstantiationTimer - Time.deltaTime;
		if (InstantiationTimer <= 0) {
			Instantiate (Smoke, transform.position, Quaternion.identity);
			InstantiationTimer = 0.3f;
		}
	}

	private void CreateFire()
	{
		InstantiationTimer = InstantiationTimer - Time.deltaTime;
		if (InstantiationTimer <= 0) {
			Instantiate (Fire, transform.position, Quaternion.identity);
			InstantiationTimer = 0.2f;
		}
	}

	private void OnTriggerEnter2D(Collider2D coll)
	{
		if (coll.tag == "DetCol") {
			transform.parent.GetComponent<Tiger_Main_scrpt> ().motorHit = "DetCol";
			if (smoking == false) {
				smoking = true;
			}
		}
		if (coll.tag == "TankProjectile") {
			transform.parent.GetComponent<Tiger_Main_scrpt> ().motorHit = "TankProjectile";
			if (smoking == false) {
				smoking = true;
			}
		}
		if (coll.tag == "Flames") {
			transform.parent.GetComponent<Tiger_Main_scrpt> ().motorHit = "Flames";
			if (smoking == false) {
				smoking = true;
			}
		}
		// Any tag is forwarded, so a mine touching this zone reaches HitDetect.
		if (coll.tag != null) {
			transform.parent.GetComponent<Tiger_Main_scrpt> ().collString = coll.tag;
		}
	}
}
