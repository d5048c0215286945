/*
 * Turns the turret toward the tank's destination from the parent's Panther_Main_scrpt. On a random
 * schedule it stops the tank through tankOnMove, turns toward the armored train and raises
 * canonFire once aimed. Each shot cycle runs tankFiring, then waitAfterFire for 2 s, and then
 * restarts the tank.
 */
using UnityEngine;

public class Panther_Turret_scrpt : MonoBehaviour {

	public float turretSpeed = 1.0f;
	private float whereToShot;
	private float whereToGo;
	public Vector2 trainPosition;

	private float tankNextFire ;
	private bool tankFiring ;
	public GameObject Projectile ;
	
	private float whenCanGo;
	private bool waitAfterFire ;
	public bool canonFire ;
	
	void Start() {

		// The first shot attempt comes 3 to 10 s after start.
		tankNextFire = Time.time + Random.Range (3f, 10f);
	}

	void Update() {


		var tankMainScrpt = transform.parent.GetComponent<Panther_Main_scrpt>();
		bool imOnFire = tankMainScrpt._ImOnFire;
		Vector3 dest = tankMainScrpt.tankDestination;
		// This is the angle in degrees from the destination to the turret, minus 90. A destination
		// straight below gives 90 - 90 = 0, the identity rotation.
		whereToGo = Mathf.Atan2(transform.position.y - dest.y, transform.position.x - dest.x)*180/	Mathf.PI - 90;


		// A shot is tried only after the delay, outside a cycle, while the train has hitpoints,
		// and inside x -2.6..2.6, y -2.7..3.95.
		if(Time.time > tankNextFire && !tankFiring && GameObject.Find("Armored Train").GetComponent<Train_Move_sc>().hitpoints > 0) {

			if(transform.position.x < 2.6) {
				if(transform.position.x > -2.6) {
					if(transform.position.y < 3.95) {
						if(transform.position.y > -2.7) {

							// The integer range excludes 7, so a moving tank fires on half the
							// rolls and a stopped tank always fires.
							int dice = Random.Range(1, 7);

							if(dice > 3 || tankMainScrpt.tankOnMove == false) {
								tankFiring = true;

								tankMainScrpt.tankOnMove = false;
								trainPosition = GameObject.Find("Armored Train").transform.position ;
								whereToShot = Mathf.Atan2(transform.position.y - trainPosition.y, transform.position.x - trainPosition.x)*180/	Mathf.PI - 90;
							}
							else {
								tankNextFire = Time.time + 10;
							}
						}
					}
				}
			}
		}

		if (!tankFiring && !imOnFire) {
			whereToGo = Mathf.Atan2(transform.position.y - dest.y, transform.position.x - dest.x)*180/	Mathf.PI - 90;

			Quaternion toRot = Quaternion.AngleAxis (whereToGo, Vector3.forward);
			
			// Slerp by turretSpeed * deltaTime covers a fraction of the remaining turn each frame.
			transform.rotation = Quaternion.Slerp (transform.rotation, toRot, turretSpeed * Time.deltaTime);
		}

		if (tankFiring && !imOnFire && !waitAfterFire) {

			Quaternion toRot = Quaternion.AngleAxis (whereToShot, Vector3.forward);
			
			transform.rotation = Quaternion.Slerp (transform.rotation, toRot, turretSpeed * Time.deltaTime);

			// Euler z lies in 0 to 360, so the difference is taken as the shortest signed angle,
			// which also holds near the wrap (359 against 1).
			float difRot = Mathf.DeltaAngle(toRot.eulerAngles.z, transform.rotation.eulerAngles.z);
			
			// Within 1 degree the shot is flagged just once, since waitAfterFire then skips this
			// block.
			if(Mathf.Abs(difRot) <= 1.0f) {
				
				canonFire = true;
				
				whenCanGo = Time.time + 2 ;
				waitAfterFire = true;
				tankNextFire = Time.time + 15;

			}
		}

		if (whenCanGo < Time.time && waitAfterFire == true) {

			tankMainScrpt.tankOnMove = true;
			waitAfterFire = false;
			tankFiring = false;
		}


	}
}
