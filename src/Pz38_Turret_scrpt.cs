/*
 * Turret aiming and firing cycle for a Pz38 tank. Normally the turret slerps toward the parent's
 * tankDestination. When the fire timer runs out, the turret is inside a fixed area and the
 * "Armored Train" still has hitpoints, it stops the tank, picks a random point on the train's row
 * and turns toward it. Within one degree of that aim it raises canonFire for a cannon script to
 * consume, then waits 2 s before letting the tank move again. Rotation is frozen while the parent
 * reports _ImOnFire.
 */
using UnityEngine;

public class Pz38_Turret_scrpt : MonoBehaviour {

	float whereToShot;
	private float whereToGo;
	public Vector2 trainPosition;
	private float tankNextFire;
    private bool tankFiring;
	public GameObject Projectile;
	private float whenCanGo;
	private bool waitAfterFire;
	public bool canonFire;
	public float turretSpeed = 1.0f;

	void Start () {
		// The first shot attempt comes 3 to 10 s after start.
		tankNextFire = Time.time + Random.Range (3.0f, 10.0f);
	}
		
	void Update () {
		Pz38_Main_scrpt tankMainScrpt = transform.parent.GetComponent< Pz38_Main_scrpt > ();
		bool imOnFire = tankMainScrpt._ImOnFire;
		Vector3 tankDestination = tankMainScrpt.tankDestination;

		// Angle in degrees of the vector from the destination to the turret, minus 90; for
		// example, a destination straight below gives atan2 = 90, so the angle is 0.
		whereToGo = Mathf.Atan2 (transform.position.y - tankDestination.y, transform.position.x - tankDestination.x) * 180 / Mathf.PI - 90;
		// The !tankFiring check keeps an aim already in progress from being re-rolled.
		if (Time.time > tankNextFire && !tankFiring && GameObject.Find ("Armored Train").GetComponent<Train_Move_sc> ().hitpoints > 0) {
			// The turret can only fire while x is within (-2.6, 2.6) and y is within (-2.7, 3.95).
			if (transform.position.x < 2.6) {
				if (transform.position.x > - 2.6) {
					if (transform.position.y < 3.95) {
						if (transform.position.y > - 2.7) {
							// Integer Random.Range excludes its maximum, so this yields 1 to 6; a
							// moving tank fires on 4 to 6 (half the time), and a stopped tank
							// always fires.
							int fireChance = Random.Range (1, 7);
							if (fireChance >= 4 || !tankMainScrpt.tankOnMove) {
								tankFiring = true;
								Pz38_Main_scrpt tankMainScrpt2= transform.parent.GetComponent< Pz38_Main_scrpt > ();
								tankMainScrpt2.tankOnMove = false;
								trainPosition = GameObject.Find ("Armored Train").transform.position;
								// Aims at a random x along the train while keeping the train's y.
								trainPosition.x = Random.Range (-2.3f, 2.3f);
								whereToShot = Mathf.Atan2 (transform.position.y - trainPosition.y, transform.position.x - trainPosition.x) * 180 / Mathf.PI - 90;
							}
							else{
								// A roll that did not fire retries after 10 s.
								tankNextFire = Time.time + 10.0f;
							}
						}
					}
				}
			}
		}

		if (!tankFiring && !imOnFire) {
			whereToGo = Mathf.Atan2 (transform.position.y - tankDestination.y, transform.position.x - tankDestination.x) * 180 / Mathf.PI - 90;
			Quaternion rotation = Quaternion.AngleAxis (whereToGo, Vector3.forward);
			this.transform.rotation = Quaternion.Slerp (this.transform.rotation, rotation, turretSpeed * Time.deltaTime);
		}

		if (tankFiring && !imOnFire && !waitAfterFire) {
			Quaternion rotation = Quaternion.AngleAxis (whereToShot, Vector3.forward);
			this.transform.rotation = Quaternion.Slerp (this.transform.rotation, rotation, turretSpeed * Time.deltaTime);
			float turretZRotation = this.transform.rotation.eulerAngles.z;
			// Fire once the turret is within 1 degree of the aim, taken as the shortest signed angle
			// so it also holds across 0/360.
			float angleCalculation = Mathf.DeltaAngle(rotation.eulerAngles.z, turretZRotation);
			if (Mathf.Abs(angleCalculation) <= 1) {
				canonFire = true;
				// The tank holds still for 2 s after the shot, and the next attempt comes no
				// sooner than 15 s later.
				whenCanGo = Time.time + 2;
				waitAfterFire = true;
				tankNextFire = Time.time + 15;
			}
		}
	
		// waitAfterFire gates this, so the initial zero in whenCanGo has no effect before the
		// first shot.
		if (whenCanGo < Time.time && waitAfterFire) {
			Pz38_Main_scrpt tankMainScrpt2 = transform.parent.GetComponent< Pz38_Main_scrpt > ();
			tankMainScrpt2.tankOnMove = true;
			waitAfterFire = false;
			tankFiring = false;
		}
		
	}
}
