using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Main bot script: part scripts write a tag into the matching "...Hit" field and HitDetect reads
/// and resets it once per frame.
/// </summary>
public class Tank_Basic_sc : MonoBehaviour {

	private string vehicle = "Experimental";						//type of vehicle (for statistics)
	private float whereToGoNow;
	public bool tankOnMove = true;
	private bool hit;
	private bool slowdown;
	public GameObject Detonation;								//object showing when Ammorack is hit!
	private Vector3 Right_Track_Dust;
	private Vector3 Left_Track_Dust;
	public bool _ImOnFire;
	public float tankSpeed;
	public float actualSpeed;
	public string destructedBy = "";
	private float randomRotate;								//tank rotate 
	private int randomRotateDice;
	public Vector2 tankDestination;						//Tank will go there
	private Vector2 momentalTankDestination;				//Tank goes as ZigZag (forward and backward)
	public bool airStrike;
	private bool tankTrap;									//If tank has traps in front of him, he will get stuck	
	private GameController gameController;					//This is GameController
	public bool tankAhead;									//If theres is tank in the way, this will stop actual tank					
	private string destructedTo = "";	//String for statistics
	private List<string> listOfDestruction = new List<string>();	// List will be send to statistics
	private string stringHitText = ""; // Shows a text if points earned for hitting object
	private float slowStopTimer = 0.05f;	//Stops Tanks slowly, no to much speed on stop
	private float destructionTimer;	//Tank will blow up eventualy, after some time this will countdown
	private float directionChangeTimer = 1.0f; // Tank will change its direction
	private float rotationChangeTimer = 0.1f; //Tank cant change direction to fast
	public int tanksDestroyed;

	//Ammorack parameters
	public int ammorackHP = 1;								//HP of detail
	public string ammorackHit = "nope";					//Type of object that hit this detail (static for every details)
	public int ammorackPTS = 50;							//Score when detail is destroyed
	
	//Turret parameters
	public int turretHP = 2;
	public string turretHit = "nope";
	public int turretPTS = 20;
	
	//Hull parameters
	public int hullHP = 3;
	public string hullHit = "nope";
	public int hullPTS = 10;
	
	// Motor parameters
	public int motorHP = 2;
	public string motorHit = "nope";
	public int motorPTS = 20;
	
	// Left track parameters
	public int leftTrackHP = 2;
	public string leftTracktHit = "nope";
	public int leftTrackPTS = 10;
	
	//Right track parameters
	public int rightTrackHP = 2;
	public string rightTrackHit = "nope";
	public int rightTrackPTS = 10;
	
	

	// Use this for initialization
	void Start () {
		// The zigzag target starts as the Inspector destination, but tankDestination is replaced
		// below, so the first ZigZag pass aims at the new X.
		momentalTankDestination = tankDestination; // of course, this is just start destination
		//TIE gameController with Poisition of this clone
		GameObject gameControllerObject = GameObject.FindWithTag("GameController");
		if (gameControllerObject != null)
		{
			gameController = gameControllerObject.GetComponent<GameController>();
		}
		if (gameControllerObject == null)
		{
			Debug.Log("Nemuzu najit objekt Game Controller!");
		}
		
		// The destination gets a random X in -2.3..2.3 and Y = -7, so each clone heads for a
		// different point below the bottom.
		Vector2 clonePosition;
		clonePosition = new Vector2 (Random.Range (-2.3f,2.3f),0);
		tankDestination = new Vector2 (clonePosition.x, -7);
		//Tank is rotating for target
		transform.rotation = Quaternion.identity;
		// Atan2 of (self minus target) gives the angle pointing away from the target; subtracting
		// 90 degrees lines the sprite's facing axis up with the target. Example: target straight
		// below gives 90 - 90 = 0, no rotation.
		transform.Rotate(Vector3.forward, (Mathf.Atan2(transform.position.y - tankDestination.y, transform.position.x - tankDestination.x)*180/Mathf.PI)-90);
	}
	
	// Update is called once per frame
	void Update () {
		// Hits run first so a frame's speed cut and the hit flag already apply to the movement
		// below.
		HitDetect (); //Receiving messages from details when he has been hit by something (projectile, shell, detonate area)


		//Slowing down
		if (tankSpeed < 0.05)
		{
			// Any speed under 0.05, including halving after hits or 0 after a broken track, stops
			// the tank for good through the slowdown branch.
			tankOnMove = false;
		}
		// When trainHP == 0 tank has to stop.
		if (GameObject.Find("Armored Train").GetComponent<Train_Move_sc> ().hitpoints <= 0) {
			// While the train is at zero hitpoints this runs every frame, alongside the slowdown
			// below.
			SlowStop();
		}
		//Tank can move if is not hit, can move, not collide to others, and because tank will not hit the train when train is dead :)
		if (!hit && tankOnMove && !tankAhead && GameObject.Find ("Armored Train").GetComponent<Train_Move_sc> ().hitpoints > 0) {
			slowdown = false;
			
			ZigZag();
			
			Quaternion destRotation = Quaternion.AngleAxis (whereToGoNow, Vector3.forward);
			// A faster tank turns faster; the +1 keeps a slowed tank still turning.
			transform.rotation = Quaternion.Slerp(transform.rotation, destRotation, (tankSpeed+1) * Time.deltaTime);
			

			// A tank sitting in a trap still turns but does not advance.
			if (tankTrap == false) {
				transform.position = Vector2.MoveTowards (transform.position, momentalTankDestination, tankSpeed * Time.deltaTime);
			}
		}
		
		// Tank will stop by himself in Stop destination
		if (tankOnMove == false && slowdown == false) {
			// Captures the speed once when stopping starts; SlowStop then decreases actualSpeed,
			// not tankSpeed.
			slowdown = true;
			actualSpeed = tankSpeed;
		}
		
		if (slowdown == true && actualSpeed >0) {
			SlowStop ();
		}
		//End of slowing down !

		//When ammorack is hit tank is on fire and after random second goes to BOOM!
		if (hit == true && _ImOnFire == false) {
			// Only the first frame after a fatal hit sets the timer, so the tank always explodes 7
			// seconds later.
			slowdown = true;
			_ImOnFire = true;
			destructionTimer = Time.time +7;
		}

		OnFire ();	// Function that show smoke and flame above tank and destroyed him by detonation
		Remover (); // When tank is out of vision, this will remove it from game (don't worry you can't see it away)
	}

	/// <summary>
	/// Each part field is reset to "nope" after handling, so one trigger counts as exactly one hit.
	/// Score and the hit text are given only for "DetCol" and only while the tank is not yet
	/// fatally hit.
	/// </summary>
	void HitDetect(){
		//Message from every detail
		//if detail is hitted by mine and projectile, he has to receive message "yourHit"
		
		//Ammorack HIT
		if (ammorackHit == "DetCol" || ammorackHit == "TankProjectile" || ammorackHit == "Airstrike") {
			if (ammorackHit == "DetCol" && hit == false) {
				gameController.AddScore (ammorackPTS);
				stringHitText += "Ammorack +"+ammorackPTS+"pts.\n";
			}
			if (ammorackHit == "Airstrike" && hit == false){
				Instantiate (Detonation, transform.position, transform.rotation);
				gameController.AddScore (10);
			}
			//one hit less
			ammorackHP = ammorackHP - 1;
			//Speed is half of that we had
			tankSpeed = tankSpeed - (tankSpeed / 2f);

			//This detail cant be broken so we give him random message "hit" for death, after he is on fire and after a while Tank is destroyed in community of BOOM! and he is exploding :o
			if (ammorackHP <= 0 && hit == false) {
				hit = true;
				destructedBy = ammorackHit;
				// The statistics key is the plain concatenation of vehicle, part and cause, with
				// no separator, e.g. "Experimentalammorack" followed by the cause.
				destructedTo = vehicle + "ammorack" + ammorackHit; //format for statistics- 3 - type of tank (for statistics - defence folder), 1 - part of tank which is hit, 3 - what is hit this part
				Debug.Log (destructedTo);
				listOfDestruction.Add (destructedTo); //Inserting this for statistics
				destructedTo = "";
				//We'll give another message to collider under this tank that ammorack is broken and collider for help is not active now
				gameObject.GetComponentInChildren <AmmorackHit> ().hit = true;
			}
			ammorackHit = "nope";
		}
		//--------Ammorack HIT END
		
		//Turret HIT 
		if (turretHit == "DetCol" || turretHit == "TankProjectile") {
			if (turretHit == "DetCol" && hit == false) {
				gameController.AddScore (turretPTS);
				stringHitText += "Turret +"+turretPTS+"pts.\n";
			}
			turretHP = turretHP - 1;
			tankSpeed = tankSpeed - (tankSpeed / 2f);
			if (turretHP <= 0 && hit == false) {
				hit = true;
				destructedBy = turretHit;
				destructedTo = vehicle + "turret" + turretHit; //format for statistics- 3 - type of tank (for statistics - defence folder), 1 - part of tank which is hit, 3 - what is hit this part
				Debug.Log (destructedTo);
				listOfDestruction.Add (destructedTo);
				destructedTo = "";
				gameObject.GetComponentInChildren <TurretHit> ().hit = true;
			}
			turretHit = "nope";
		}
		// An "HEShell" hit leaves the turret at 1 HP and halves speed, but it never sets hit and
		// gives no score.
		if (turretHit == "HEShell") {
			turretHP = 1;
			tankSpeed = tankSpeed - (tankSpeed / 2f);
			turretHit = "nope";
		}
		// --- Turret HIT END

		//Motor HIT
		if (motorHit == "DetCol" || motorHit == "TankProjectile") {
			if (motorHit == "DetCol" && hit == false) {
				gameController.AddScore (motorPTS);
				stringHitText += "Motor +"+motorPTS+"pts.\n";
			}
			motorHP = motorHP - 1;
			tankSpeed = tankSpeed - (tankSpeed / 2f);
			if (motorHP <= 0 && hit == false) {
				hit = true;
				destructedBy = motorHit;
				destructedTo = vehicle + "motor" + motorHit; //format for statistics- 3 - type of tank (for statistics - defence folder), 1 - part of tank which is hit, 3 - what is hit this part
				Debug.Log (destructedTo);
				listOfDestruction.Add (destructedTo);
				destructedTo = "";
				gameObject.GetComponentInChildren <MotorHit> ().hit = true;
			}
			motorHit = "nope";
		}
		//--MOTOR HIT END

		//Hull HIT
		if (hullHit == "DetCol" || hullHit == "TankProjectile") {
			if (hullHit == "DetCol" && hit == false) {
				gameController.AddScore (hullPTS);
				stringHitText += "Hull +"+hullPTS+"pts.\n";
			}
			hullHP = hullHP - 1;
			tankSpeed = tankSpeed - (tankSpeed / 2f);
			if (hullHP <= 0 && hit == false) {
				hit = true;
				destructedBy = hullHit;
				destructedTo = vehicle + "hull" + hullHit; //format for statistics- 3 - type of tank (for statistics - defence folder), 1 - part of tank which is hit, 3 - what is hit this part
				Debug.Log (destructedTo);
				listOfDestruction.Add (destructedTo);
				destructedTo = "";
				gameObject.GetComponentInChildren <HullHit> ().hit = true;
			}
			hullHit = "nope";
		}
		//--Hull HIT END

		//Left Track HIT
		if (leftTracktHit == "DetCol" || leftTracktHit == "TankProjectile") {
			if (leftTracktHit == "DetCol" && hit == false) {
				gameController.AddScore (leftTrackPTS);
				stringHitText += "Left Track +"+leftTrackPTS+"pts.\n";
			}
			leftTrackHP = leftTrackHP - 1;
			tankSpeed = tankSpeed - (tankSpeed / 2f);
			if (leftTrackHP <= 0 && hit == false) {
				// A destroyed track zeroes the speed but does not set hit, so the tank stops
				// without burning.
				tankSpeed = 0; //Left Track can be destroyed, so he can't move far more!
			}
			leftTracktHit = "nope";
		}
		//-LEFT TRACK HIT END

		if (leftTracktHit == "HEShell") {
			leftTrackHP = 1;
			tankSpeed = tankSpeed - (tankSpeed / 2f);
			leftTracktHit = "nope";
		}
		//Right Track HIT
		if (rightTrackHit == "DetCol" || rightTrackHit == "TankProjectile") {
			if (rightTrackHit == "DetCol" && hit == false) {
				gameController.AddScore (rightTrackPTS);
				stringHitText += "Right Track +"+rightTrackPTS+"pts.\n";
			}
			rightTrackHP = rightTrackHP - 1;
			tankSpeed = tankSpeed - (tankSpeed / 2f);
			if (rightTrackHP <= 0 && hit == false) {
				tankSpeed = 0; //This detail can broken - you can't go anywhere
			}
			rightTrackHit = "nope";
		}
		if (rightTrackHit == "HEShell") {
			rightTrackHP = 1;
			tankSpeed = tankSpeed - (tankSpeed / 2f);
			rightTrackHit = "nope";
		}
		//-RIGHT TRACK HIT END


		// Tank hasn't some other thing to do, so he will show score earned by hitting
		if (stringHitText != "") {
			BattlefieldInfoManager.Instance.CreteDamageText(stringHitText, this.transform.position); //PRINT INFORMATION TO DISPLAY
			stringHitText = ""; //Erase string

		}
	}

	void Remover(){
		// The "Tank Remover" object marks the Y line below which a tank counts as having passed
		// the train.
		Vector3 tankRemove = GameObject.Find ("Tank Remover").transform.position;
		if (transform.position.y < tankRemove.y) {
			//This thing is used to continue bot spawning
			Train_Move_sc sc = GameObject.Find("Armored Train").GetComponent<Train_Move_sc>(); 
			// The flag is set just before the tank is destroyed, so the train sees the breach even
			// though the tank is gone.
			sc.tankBreached = true; // This will tell Train_Move script that bot breach the player train and train has to slow down
			Destroy(this.gameObject);
		}
	}

	/// <summary>
	/// Explodes once the 7 second timer runs out. The loss is reported as "Experimental" with the
	/// last fatal cause and every statistics key gathered.
	/// </summary>
	void OnFire(){
		//After FIRE is on tank we must wait for explosion. We must do it random for ALL CLONES. Not one after other!
		if (_ImOnFire == true && Time.time > destructionTimer) {
			Instantiate (Detonation, transform.position, Quaternion.identity);
			gameController.TanksDestroyed("Experimental", destructedBy, listOfDestruction);

			gameController.GetComponent<CameraShake> ().Shake (0.01f, 0.2f); //This is for Shaking with camera
			Destroy(this.gameObject);
		}
	}
	
	/// <summary>
	/// Every 0.05 s actualSpeed drops by 0.005, so a tank moving at 0.5 stops after about 100
	/// steps, about 5 s.
	/// </summary>
	void SlowStop(){
		slowStopTimer -= Time.deltaTime;
		if (slowStopTimer <= 0f) {
			actualSpeed = actualSpeed - 0.005f;
			transform.position = Vector2.MoveTowards (transform.position, tankDestination, actualSpeed * Time.deltaTime);
			if (actualSpeed <= 0) {
				actualSpeed = 0;
				tankOnMove = false; //When tank is stoping, its possible to rotate without moving - initialize stoping
			}		
			slowStopTimer = 0.05f;
		}	
	}
	
	void ZigZag ()
	{
		//ZigZag is how is the Tank moving - front and back, sides from side to side, like "snake" :>
		
		directionChangeTimer -= Time.deltaTime; //Direction
		if (directionChangeTimer <= 0f) {
			// Above Y = 0 the sideways spread is ±1; lower down it is ±0.5.
			if (transform.position.y > 0f) { //Tank going a bit more carefully if he is on battlefield
				momentalTankDestination.x = tankDestination.x + Random.Range (-1f, 1f); // Tank bot will choose the angle to which he go
			} else
				momentalTankDestination.x = tankDestination.x + Random.Range (-0.5f, 0.5f);
			momentalTankDestination.y = tankDestination.y;
			whereToGoNow = (Mathf.Atan2 (transform.position.y - momentalTankDestination.y, transform.position.x - momentalTankDestination.x) * 180 / Mathf.PI) - 90;
			// A new course is chosen every 1 to 2 seconds.
			directionChangeTimer = Random.Range (1f, 2f);
		}
		rotationChangeTimer -= Time.deltaTime; // Rotation
		if (rotationChangeTimer <= 0f) {
			// Random.Range with ints excludes the upper bound, so the dice gives 1 to 4 and one of
			// the four branches below always runs.
			randomRotateDice = Random.Range (1, 5);
			randomRotate = Random.Range (-0.2f, 0.2f);
			Debug.Log (vehicle + " Cas pro rotaci je " + (0.5f - tankSpeed)); //STatistics
			// The next wobble comes sooner on a faster tank. Example: speed 0.2 gives 0.2 to 0.3
			// s. At speed 0.5 or more the range goes below zero and the wobble repeats every
			// frame.
			rotationChangeTimer = Random.Range (0.5f - tankSpeed - 0.1f, 0.5f - tankSpeed);
		}
		
		if (randomRotateDice == 1) { //whatever
			transform.Rotate (Vector3.up * Time.deltaTime, randomRotate);
		}
		
		if (randomRotateDice == 2) { //Random rotation 
			transform.Rotate (Vector3.down * Time.deltaTime, randomRotate);
		}
		
		if (randomRotateDice == 3) {
			transform.Rotate (Vector3.left * Time.deltaTime, randomRotate);
		}
		
		if (randomRotateDice == 4) {
			transform.Rotate (Vector3.right * Time.deltaTime, randomRotate);
		}
		
	}

	void OnTriggerEnter2D(Collider2D coll) {
		if (coll.tag == "Tank") {
						// Overlapping tanks at or above Y = 6, the spawn area, are removed so two
						// spawns never stack.
						if (transform.position.y >= 6) { //When this clone is going over level at start of battlefield (after there are not tank breacher and front tank has to be deleted)
								Destroy (this.gameObject);
						}
		}
	}
	void OnTriggerStay2D(Collider2D coll){
		// Each stay callback overwrites the flag, so any other collider overlapping the tank can
		// clear the trap state.
		if (coll.tag == "Trap") {
			tankTrap = true;
		} else
			tankTrap = false;
	}




}
