using UnityEngine;

/// <summary>
/// Marks the turret for the basic bot and shows smoke after a hit, then fire once the parent sets
/// hit.
/// </summary>
public class TurretHit : MonoBehaviour {

	public bool hit = false;
	public GameObject Smoke;
	public GameObject Fire;
	private bool smoking;
	/// <summary>
	/// The first puff comes 0.5 s after a hit; later smoke comes every 0.3 s and fire every 0.2 s.
	/// </summary>
	private float InstantiationTimer = 0.5f;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		if (smoking == true) {
			CreateSmoke (); 
		}
		
		if (hit == true) { //When turret is destroyed this will create a Fire above tank
			smoking = false;
			CreateFire ();
			
		}	
	}
	//Smoke and Fire partices is showing over a turret detail if tank is hit in this detail
	void CreateSmoke(){
		InstantiationTimer -= Time.deltaTime;
		if (InstantiationTimer <= 0){
			Instantiate (Smoke, transform.position, Quaternion.identity);
			InstantiationTimer = 0.3f;
		}
	}
	void CreateFire(){
		InstantiationTimer -= Time.deltaTime;
		if (InstantiationTimer <= 0){
			Instantiate (Fire, transform.position, Quaternion.identity);
			InstantiationTimer = 0.2f;
		}	
	}

	void OnTriggerEnter2D(Collider2D coll) { //Detonation, canon, 1x until fully destroyed
		
		// Hit from Mine - it has to be mine and detail can't be broken :) 
		//( Mine can't destroy detail, but every detail is send a message from parent of yourHit)
		if (coll.tag == "DetCol") { 		//Detonation
			transform.parent.GetComponent<Tank_Basic_sc>().turretHit = "DetCol";
			if (!smoking)
				smoking = true;
		}
		
		
		//Hit from projectile - projectile from cannon has to hit this detail...
		if (coll.tag == "TankProjectile") {
			transform.parent.GetComponent<Tank_Basic_sc>().turretHit = "TankProjectile";
			if (!smoking)
				smoking = true;
		}
		
		//Every tank is hit from HEShell, so more options and allocation of hit is needed in Tank_Basic_sc.. cose radius is more than are detail
		if (coll.tag == "HEShell") {
			// An "HEShell" counts only below Y = 4.6, so shells do not hit tanks near the spawn
			// area.
			if (transform.position.y < 4.6) { // Y point from which the turret can be hit
				transform.parent.GetComponent<Tank_Basic_sc>().turretHit = "HEShell";
				if (!smoking)
					smoking = true;
			}
		}

	}
}
