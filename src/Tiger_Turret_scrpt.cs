/*
 * Aims a tank turret. By default it eases toward the parent tank's destination. At random times,
 * inside a screen box and while the armored train has hitpoints, it halts the tank and turns
 * toward the train's position. Within 1 degree it sets canonFire for other code to read. Two
 * seconds later the tank may move again, and the next shot comes 15 seconds after firing.
 */
using UnityEngine;

public class Tiger_Turret_scrpt : MonoBehaviour {

	float whereToShot;
	float whereToGo;
	public Vector2 trainPosition;
	public float turretSpeed = 1f;
	float tankNextFire;
	bool tankFiring;
	public GameObject Projectile;
	float whenCanGo;
	bool waitAfterFire;
	public bool canonFire;

	// Use this for initialization
	void Start () {
		// The first shot is considered 3 to 10 seconds after start.
		tankNextFire = Time.time + Random.Range (3f, 10f);
	}

	// Update is called once per frame
	void Update () 
	{
		Tiger_Main_scrpt spawnChild = transform.parent.GetComponent<Tiger_Main_scrpt> ();
		bool isOnFire = spawnChild._ImOnFire;
		Vector3 tankDst = spawnChild.tankDestination;
		// Atan2 of the vector from target to turret, minus 90, gives the z rotation. For example,
		// a target straight below yields 90 - 90 = 0, so the turret's local down axis faces the
		// target.
		whereToGo = Mathf.Atan2 (transform.position.y - tankDst.y, transform.position.x - tankDst.x) * 180 / Mathf.PI - 90;
		if (Time.time > tankNextFire && tankFiring == false && GameObject.Find("Armored Train").GetComponent<Train_Move_sc>().hitpoints > 0) {
			// These nested checks allow firing only for x in (-2.6, 2.6) and y in (-2.7, 3.95).
			if (transform.position.x < 2.6) {
				if (transform.position.x > -2.6) {
					if (transform.position.y < 3.95) {
						if (transform.position.y > -2.7) {
							// Integer Random.Range excludes its upper bound, so search is 1 to 6.
							// A moving tank stops to fire with odds 3 in 6, and a stopped tank
							// always fires.
							int search = Random.Range (1, 7);
							if (search > 3 || spawnChild.tankOnMove == false) {
								tankFiring = true;
								Tiger_Main_scrpt spawnChild1 = transform.parent.GetComponent<Tiger_Main_scrpt> ();
								spawnChild1.tankOnMove = false;
								// The train's position is taken once, so the shot aims where the
								// train was at this moment.
								trainPosition = GameObject.Find ("Armored Train").transform.position;
								whereToShot = Mathf.Atan2 (transform.position.y - trainPosition.y, transform.position.x - trainPosition.x) * 180 / Mathf.PI - 90;
							} else {
								// A declined chance delays the next try by 10 seconds.
								tankNextFire = Time.time + 10;
							}
						}
					}
				}
			}
		}
		// While the parent is on fire, the turret does not turn at all.
		if (tankFiring == false && isOnFire == false) {
			whereToGo = Mathf.Atan2 (transform.position.y - tankDst.y, transform.position.x - tankDst.x) * 180 / Mathf.PI - 90;
			Quaternion desiredRotation = Quaternion.AngleAxis(whereToGo, Vector3.forward);
			// The Slerp factor turretSpeed * deltaTime moves a fixed fraction of the remaining
			// angle each frame, so turning slows near the target.
			transform.rotation = Quaternion.Slerp (transform.rotation, desiredRotation, (turretSpeed * Time.deltaTime));
		}
		if (tankFiring == true && isOnFire == false && waitAfterFire == false)
		{
			Quaternion desiredRotation = Quaternion.AngleAxis (whereToShot, Vector3.forward);
			transform.rotation = Quaternion.Slerp (transform.rotation, desiredRotation, (turretSpeed * Time.deltaTime));
			// Euler angles lie in 0 to 360, so the difference is taken as the shortest signed
			// angle, which also holds near the wrap point.
			float deltaAngle = Mathf.DeltaAngle(desiredRotation.eulerAngles.z, transform.rotation.eulerAngles.z);
			// A 1 degree tolerance counts as aligned. Setting waitAfterFire stops this block from
			// firing again before the release below.
			if (Mathf.Abs (deltaAngle) <= 1) {
				canonFire = true;
				whenCanGo = Time.time + 2;
				waitAfterFire = true;
				tankNextFire = Time.time + 15;
			}
		}
		// After the 2 second wait, the tank moves and the turret returns to tracking its
		// destination.
		if (whenCanGo < Time.time && waitAfterFire == true) {
			Tiger_Main_scrpt spawnChild2 = transform.parent.GetComponent<Tiger_Main_scrpt> ();
			spawnChild2.tankOnMove = true;
			waitAfterFire = false;
			tankFiring = false;
		}
	}
}
