/*
 * Turret hit zone for a Pz38 tank. When a trigger collider with one of the handled tags enters, it
 * records the hit kind in the parent's Pz38_Main_scrpt as turretHit and starts smoking. Smoke then
 * spawns periodically, but only while the parent's hit flag is false. Once this component's public
 * hit flag is set, smoke stops and fire spawns instead, on the same countdown.
 */
using UnityEngine;

public class Pz38_TurretHit_scrpt : MonoBehaviour {
	public GameObject aPHit;
	public bool hit;
	public GameObject Smoke;
	public GameObject Fire;
	private bool smoking;
	/// <summary>
	/// Shared countdown for smoke and fire: the first spawn comes 0.5 s after the effect starts,
	/// then smoke repeats every 0.3 s and fire every 0.2 s; switching to fire carries over the time
	/// left.
	/// </summary>
	private float InstantiationTimer = 0.5f;

	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update() 
	{
		// Smoke depends on the parent tank's hit flag, which is separate from this component's own
		// hit flag.
		if (smoking && !transform.parent.GetComponent< Pz38_Main_scrpt > ().hit) {
			CreateSmoke ();
		}

		// Checked after the smoke step, and it clears smoking every frame, so fire always replaces
		// smoke once hit is true.
		if (hit) {
			smoking = false;
			CreateFire ();
		}
	}

	void CreateSmoke ()
	{
		InstantiationTimer -= Time.deltaTime;

		if (InstantiationTimer <= 0) {
			Instantiate (Smoke, transform.position, Quaternion.identity);

			InstantiationTimer = 0.3f;
		}
	}

	void CreateFire ()
	{
		InstantiationTimer -= Time.deltaTime;

		if (InstantiationTimer <= 0) {
			Instantiate (Fire, transform.position, Quaternion.identity);

			InstantiationTimer = 0.2f;
		}
	}

	void OnTriggerEnter2D (Collider2D coll)
	{
		if (coll.tag == "DetCol") {
			transform.parent.GetComponent< Pz38_Main_scrpt > ().turretHit = "DetCol";
			
			if (!smoking) {
				smoking = true;
			}
			
		}
		
		if (coll.tag == "TankProjectile") {
			transform.parent.GetComponent< Pz38_Main_scrpt > ().turretHit = "TankProjectile";
			
			if (!smoking) {
				smoking = true;
			}
		}
		
		if (coll.tag == "HEShell") {
			// HE shells only count while this part sits below y 4.6.
			if (transform.position.y < 4.6) {
				transform.parent.GetComponent< Pz38_Main_scrpt > ().turretHit = "HEShell";
				
				if (!smoking) {
					smoking = true;
				}
			}
		}
		
		if (coll.tag == "AP20") {
			transform.parent.GetComponent< Pz38_Main_scrpt > ().turretHit = "AP20";
			
			if (!smoking) {
				smoking = true;
			}
		}
		
		
		// Any tag, including ones not handled above, overwrites the parent's collString.
		if (coll.tag != null) {
			transform.parent.GetComponent< Pz38_Main_scrpt > ().collString = coll.tag;
		}
	}
}
