using UnityEngine;

/// <summary>
/// The turret aims toward the tank's destination until a firing roll succeeds, then stops the tank,
/// turns to the train and fires once.
/// </summary>
public class Tank_Basic_Turret_sc : MonoBehaviour {

	public float turretSpeed = 1f;				//effector for turret speed - like for tank changing his direction
	private float whereToShot; 					// rotation angle to train
	private float whereToGo;							// basic rotation angle to - turret will return to basic rotation
	public Vector2 trainPosition;					// I need to know train position
	private float tankNextFire;					// when can fire (random numbers)
	private bool tankFiring;							// tank is firing and this will stop basic rotation to tank destionation
	public GameObject Projectile;				// this opject is fired 
	private float whenCanGo; 						// when turret can go to basic rotation again
	private bool waitAfterFire;						// waiting befor turret return to basic rotation

	public bool canonFire;							// initialize canon fire

	// Use this for initialization
	void Start () {
		// The first firing roll comes 3 to 10 s after spawn, so clones do not fire together.
		tankNextFire = (Time.time + Random.Range(3f,10f)); // starting fire :)
	}
	
	// Update is called once per frame
	void Update () {

		//Turret is set as tank child, so parent is the tank
		Tank_Basic_sc parentTank = transform.parent.GetComponent<Tank_Basic_sc>();

		bool tankFireImon = parentTank._ImOnFire;											//Tank on fire variable
		Vector2 basicWhereToGo = parentTank.tankDestination;		//Position where tank goes
		
		// The same angle rule as the hull: Atan2 away from the target, minus 90 degrees.
		whereToGo = (Mathf.Atan2 (transform.position.y - basicWhereToGo.y, transform.position.x - basicWhereToGo.x) * 180 / Mathf.PI)-90;  //Turret position to go

		// Battle rotation
		if (Time.time > tankNextFire && tankFiring == false && GameObject.Find("Armored Train").GetComponent<Train_Move_sc> ().hitpoints > 0) { // tank can start firing
			int tankFiringDice;
			// A roll of 4 to 6 starts firing, a 50% chance; otherwise the next roll waits 10 s.
			tankFiringDice = Random.Range (1, 7);
			//Tank wont start fire in every time and after that fire he has later chance
			if (tankFiringDice == 6 || tankFiringDice == 5 || tankFiringDice == 4) {
				tankFiring = true;
				Tank_Basic_sc tankControl = transform.parent.GetComponent<Tank_Basic_sc> ();
				tankControl.tankOnMove = false;
				// The train position is taken once when aiming starts, so the shot goes where the
				// train was then.
				trainPosition = GameObject.Find ("Armored Train").transform.position;

				whereToShot = (Mathf.Atan2 (transform.position.y - trainPosition.y, transform.position.x - trainPosition.x) * 180 / Mathf.PI)-90;
			} else
				tankNextFire = (Time.time + 10f); // try it later
		}

		// Basic rotation - if turret is not firing and tank is not on fire, go to the basic rotation.
		if (tankFiring == false && tankFireImon == false) {
			whereToGo = (Mathf.Atan2 (transform.position.y - basicWhereToGo.y, transform.position.x - basicWhereToGo.x) * 180 / Mathf.PI)-90;
			Quaternion destRotation = Quaternion.AngleAxis (whereToGo, Vector3.forward);
			transform.rotation = Quaternion.Slerp (transform.rotation, destRotation, turretSpeed * Time.deltaTime);
		}
		
		
		if (tankFiring == true && tankFireImon == false && waitAfterFire == false) {
			//turret firing and set canon into right position for each bot in different time
			Quaternion destRotation = Quaternion.AngleAxis (whereToShot, Vector3.forward);
			transform.rotation = Quaternion.Slerp (transform.rotation, destRotation, turretSpeed * Time.deltaTime);

			//angle between turret and player train and if is enough law => FIRE
			float angle = Mathf.DeltaAngle(destRotation.eulerAngles.z, transform.rotation.eulerAngles.z);
			if (Mathf.Abs (angle) <= 1f) {
				//make fire
				canonFire = true;
				whenCanGo = Time.time + 2;			//wait 2 second after fire and turret can go back to basic rotation (process it with basic rotation and big brother :P)
				waitAfterFire = true;
				// After a shot the next firing roll comes 15 s later.
				tankNextFire = Time.time + 15;
			}
		}
		//Waiting after fire.
		if (whenCanGo < Time.time && waitAfterFire == true) {
			Tank_Basic_sc tankControl = transform.parent.GetComponent<Tank_Basic_sc> ();
			// Gives movement back to the tank 2 s after the shot.
			tankControl.tankOnMove = true;
			waitAfterFire = false;
			tankFiring = false;

		}
		// END BATTLE ROTATION
	}

}
