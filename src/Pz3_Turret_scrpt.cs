/*
 * Steers a turret toward its tank's destination and at intervals fires at a random point near the
 * armored train. Each frame it reads the parent Pz3_Main_scrpt. Once the fire time has passed, the
 * train has hitpoints left and the turret is inside x (-2.6, 2.6) and y (-2.7, 3.95), it halts the
 * tank, picks a target and turns toward it. When the turret is aligned it sets canonFire and waits
 * two seconds. It then lets the tank move again and goes back to following the destination.
 */
using UnityEngine;

public class Pz3_Turret_scrpt : MonoBehaviour {

	public float turretSpeed = 1f;
	float whereToShot;
	float whereToGo;
	public Vector2 trainPosition;
	float tankNextFire;
	bool tankFiring;
	public GameObject Projectile;
	float whenCanGo;
	bool waitAfterFire;
	public bool canonFire;
	// Use this for initialization
	void Start () {
		// The first shot becomes possible 2 to 4 seconds after start.
		tankNextFire = Time.time + Random.Range(2f, 4f);
	}
	
	// Update is called once per frame
	void Update () {
		
		//asking main script for values
		Pz3_Main_scrpt mainScript = transform.parent.GetComponent<Pz3_Main_scrpt> ();
		bool burningTank = mainScript._ImOnFire;
		Vector3 tmp = mainScript.tankDestination;

		// Atan2 of the vector from the target to the turret, in degrees, minus 90. For example, a
		// target straight below gives atan2(positive, 0) = 90, so the angle is 0.
		whereToGo = Mathf.Atan2(transform.position.y - tmp.y, transform.position.x - tmp.x) * 180 / Mathf.PI - 90;

		//firing parameters
		if (Time.time > tankNextFire && !tankFiring && GameObject.Find ("Armored Train").GetComponent<Train_Move_sc> ().hitpoints > 0) {
			if (transform.position.x < 2.6) {
				if (transform.position.x > -2.6) {
					if (transform.position.y < 3.95) {
						if (transform.position.y > -2.7) {
							// The int Random.Range excludes its upper bound, so shtChnc is 1..6. A
							// moving tank fires on 3..6, two chances in three, and a halted tank
							// always fires. A failed roll postpones the next try by 10 s.
							int shtChnc = Random.Range (1, 7);
							if (shtChnc > 2 || !mainScript.tankOnMove) {
								tankFiring = true;
								Pz3_Main_scrpt actTank = transform.parent.GetComponent<Pz3_Main_scrpt> ();
								actTank.tankOnMove = false;
								trainPosition = GameObject.Find ("Armored Train").transform.position;
								// Keeps the train's y but aims at a random x within ±2.3, so shots
								// land at different points.
								trainPosition.x = Random.Range (-2.3f, 2.3f);
								whereToShot = Mathf.Atan2 (transform.position.y - trainPosition.y, transform.position.x - trainPosition.x) * 180 / Mathf.PI - 90;

							} else {
								tankNextFire = Time.time + 10f;
							}
						}
					}
				}
			}
		}


		//turret turning control
		if (!tankFiring && !burningTank) {
					whereToGo = Mathf.Atan2 (transform.position.y - tmp.y, transform.position.x - tmp.x) * 180 / Mathf.PI - 90;
					Quaternion whereToLook = Quaternion.AngleAxis (whereToGo, Vector3.forward);
					transform.rotation = Quaternion.Slerp (transform.rotation, whereToLook, turretSpeed * Time.deltaTime);
		}
		if (tankFiring && !burningTank && !waitAfterFire) {
			Quaternion whereToLook = Quaternion.AngleAxis (whereToShot, Vector3.forward);
			transform.rotation = Quaternion.Slerp (transform.rotation, whereToLook, turretSpeed * Time.deltaTime);
			// Euler z lies in 0..360, so the difference is taken as the shortest signed angle,
			// which also holds near the wrap point.
			float diffAngle = Mathf.DeltaAngle(whereToLook.eulerAngles.z, transform.rotation.eulerAngles.z);
			// Shoots once the turret is within a degree of the target. The 15 s cooldown starts
			// here, and waitAfterFire blocks further aiming until the 2 s pause ends.
			if (Mathf.Abs (diffAngle) <= 1) {
				canonFire = true;
				whenCanGo = Time.time + 2f;
				waitAfterFire = true;
				tankNextFire = Time.time + 15f;
			}
		}
		// Runs once the pause is over. Clearing tankFiring hands the rotation back to the
		// destination-following branch.
		if (whenCanGo < Time.time && waitAfterFire) {
			Pz3_Main_scrpt aTank = transform.parent.GetComponent<Pz3_Main_scrpt> ();
			aTank.tankOnMove = true;
			waitAfterFire = false;
			tankFiring = false;
		}
	}
}
