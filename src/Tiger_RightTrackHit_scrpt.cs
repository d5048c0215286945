/*
 * Runs on the right-track hit zone. Its trigger writes DetCol, TankProjectile, AP20 or HEShell
 * into the parent's rightTrackHit, and every tag into collString. It smokes every 0.3 s after any
 * of these except AP20, while the parent is not destroyed.
 */
using UnityEngine;

public class Tiger_RightTrackHit_scrpt : MonoBehaviour
{

	public GameObject Smoke;
	private bool smoking;
	private float InstantiationTimer = 0.5f;

	private void Update()
	{
		if (smoking == true && transform.parent.GetComponent<Tiger_Main_scrpt>().hit == false) {
			CreateSmoke ();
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
		
	private void OnTriggerEnter2D(Collider2D coll)
	{
		if (coll.tag == "DetCol") {
			transform.parent.GetComponent<Tiger_Main_scrpt> ().rightTrackHit = "DetCol";
			if (smoking == false) {
				smoking = true;
			}
		}
		if (coll.tag == "TankProjectile") {
			transform.parent.GetComponent<Tiger_Main_scrpt> ().rightTrackHit = "TankProjectile";
			if (smoking == false) {
				smoking = true;
			}
		}
		if (coll.tag == "HEShell") {
			// HE shells count only when the zone is below y = 4.6.
			if (transform.position.y < 4.6) {
				transform.parent.GetComponent<Tiger_Main_scrpt> ().rightTrackHit = "HEShell";
				if (smoking == false) {
					smoking = true;
				}
			}
		}
		if (coll.tag == "AP20") {
			transform.parent.GetComponent<Tiger_Main_scrpt> ().rightTrackHit = "AP20";
		}
		if (coll.tag != null) {
			transform.parent.GetComponent<Tiger_Main_scrpt> ().collString = coll.tag;
		}
	}
}
