/*
 * Drives one enemy Tiger tank. Start picks a destination from the spawn point: spawns at x = ±5
 * drive inward and then turn south, and any other spawn heads straight down to y = -7. Update then
 * runs a fixed order each frame. First HitDetect turns damage codes, written by the child hit-zone
 * scripts, into HP, speed and score changes. Steering and movement run only while the tank is
 * unhit, moving, has no tank ahead and the armored train still has hitpoints. Once hit is set,
 * OnFire runs a 9-second burn that swaps in wreck visuals, then reports the kill, drops any crate
 * and destroys the object.
 */
using System.Collections.Generic;
using UnityEngine;

public class Tiger_Main_scrpt : MonoBehaviour
{

	public GameObject locIndikator;

	/// <summary>
	/// Last collider tag reported by a child hit-zone script; HitDetect acts on it only when it is
	/// "mine".
	/// </summary>
	public string collString;

	private Create_tank_sc tankConstructor;

	/// <summary>
	/// "Left" when spawned at x = 5, "Right" at x = -5, null for other spawns. It is set to null
	/// when the turn south begins, so that switch happens once.
	/// </summary>
	private string whichSide;
	private Quaternion tankNeededRotation;

	/// <summary>
	/// Empty while driving; holds the side name during the turn toward south, and forward movement
	/// is skipped while it is set.
	/// </summary>
	private string justRotate = string.Empty;
	private string vehicle = "Tiger"; // For Damage Report

	public GameObject wreck;
	public GameObject hull;
	public GameObject wreckHull;
	public GameObject turret;
	public GameObject wreckTurret;
	public GameObject wreckHeat;
	/// <summary>
	/// Combat-report entries built as vehicle + part + cause, e.g. "Tigerhullmine". They are passed
	/// to GameController.TanksDestroyed when the tank finally blows up.
	/// </summary>
	private List<string> listOfDestruction = new List<string>();

	/// <summary>
	/// True until a crate has been rolled. The HE and flame paths roll only while it is true, and
	/// OnFire spawns a crate only when it is false.
	/// </summary>
	private bool keepCrate = true;
	private string kindOfCrate;
	public GameObject greenCrateIndicator;
	public GameObject greenCrate;
	public GameObject crateGreen;
	public GameObject redCrateIndicator;
	public GameObject redCrate;
	public GameObject crateRed;

	/// <summary>
	/// Heading in degrees chosen by ZigZag; Update slerps the rotation toward it.
	/// </summary>
	private float whereToGoNow;
	public bool hit;
	/// <summary>
	/// Cleared when speed falls below 0.05, on HE or flame damage, and by SlowStop; once it is
	/// false, Update starts the slowdown.
	/// </summary>
	public bool tankOnMove = true;
	private bool slowdown;


	public GameObject Detonation;
	public GameObject detonationAirstrike;
	private Vector3 Right_Track_Dust;
	private Vector3 Left_Track_Dust;
	public bool _ImOnFire;
	public float tankSpeed;

	/// <summary>
	/// Speed used while coasting to a stop, copied from tankSpeed when the slowdown begins.
	/// </summary>
	public float actualSpeed;
	/// <summary>
	/// SlowStop applies one deceleration step each time this 0.05-second countdown runs out.
	/// </summary>
	private float slowStopTimer = 0.05f;

	private string destructedTo = string.Empty;
	public string destructedBy;

	public bool hEShellDamage;
	private bool heReported;

	private string stringHitText = string.Empty;
	public bool deathInFlames;

	public Vector3 tankDestination;
	/// <summary>
	/// Current zigzag waypoint: tankDestination with a random x offset, refreshed every 1-2 seconds
	/// by ZigZag.
	/// </summary>
	private Vector2 momentalTankDestination;
	private float directionChangeTimer = 1f;
	private float rotationChangeTimer = 0.1f;
	public bool airStrike;

	private bool tankTrap;

	private GameController gameController;

	// tank damage system raw points
	public int aPEndurance = 15;

	/// <summary>
	/// Each part has HP, a hit code and a score. A child hit-zone script writes the code, and
	/// HitDetect resets it to "nope" after handling it. The score is paid for an explosive (DetCol)
	/// hit on that part.
	/// </summary>
	public int ammorackHP = 1;
	public string ammorackHit = "nope";
	private int ammorackPTS = 60;

	public int turretHP = 4;
	public string turretHit = "nope";
	private int turretPTS = 20;

	public int hullHP = 4;
	public string hullHit = "nope";
	private int hullPTS = 20;

	public int motorHP = 3;
	public string motorHit = "nope";
	private int motorPTS = 30;

	public int leftTrackHP = 3;
	public string leftTracktHit = "nope";
	private int leftTrackPTS = 15;

	public int rightTrackHP = 3;
	public string rightTrackHit = "nope";
	private int rightTrackPTS = 15;

	public bool tankAhead;
	/// <summary>
	/// Time at which OnFire does the final explosion: 9 seconds after the first frame with hit set.
	/// </summary>
	private float destructionTimer;

	private float randomRotate;
	private int randomRotateDice;

	public int tanksDestroyed;

	private void Start()
	{

		// Seeds the first waypoint from the inspector value; ZigZag replaces it once
		// directionChangeTimer runs out after one second.
		momentalTankDestination = tankDestination;

		GameObject gameControllerObject = GameObject.FindWithTag("GameController");
		if(gameControllerObject != null)
		{
			gameController = gameControllerObject.GetComponent<GameController>();
		}
		if(gameControllerObject == null)
		{
			Debug.Log("Nemuzu najit objekt Game Controller!");
		}

		GameObject tankConstructorObject = GameObject.FindGameObjectWithTag("tankconstructor");
		if(tankConstructorObject != null)
		{
			tankConstructor = tankConstructorObject.GetComponent<Create_tank_sc>();
		}
		if(tankConstructorObject == null)
		{
			Debug.Log("Nemuzu najit objekt Tank Constructor!");
		}


		// DETEKCE STRANY Z LE

		Vector2 loc = transform.position;	

		// NALADENI  NAVIGACE
		if (loc.x == 5 || loc.x == -5) {
			// Only an exact spawn x of 5 or -5 counts as a side spawn, and x = 5 is labelled Left.
			if (loc.x == 5) {
				whichSide = "Left";
			} else {
				whichSide = "Right";
			}
			// The spawn marker is parented to the tank, so it moves with it.
			Instantiate (locIndikator, transform);
			// Rozhozeni kouli z boku
			if (whichSide == "Left") {
				// Side tanks aim for a point 0.5 to 2 units from centre on their own half, at
				// their spawn height; the turn south happens on arrival.
				loc = new Vector2 (Random.Range (2, 0.5f), transform.position.y);
				tankDestination = loc;
			} else {
				loc = new Vector2 (Random.Range (-2, (-0.5f)), transform.position.y);
				tankDestination = loc;
			}
		}
		else {
			// Other spawns pick an x in -2.3..2.3 and drive straight for y = -7.
			loc = new Vector2 (Random.Range (-2.3f, 2.3f), 0);
			tankDestination = new Vector2 (loc.x, -7f); 
		}

		// Nacteni spravneho cile	

		transform.rotation = Quaternion.identity;
		// Faces the tank at its target. E.g. a tank at (0, 5) heading to (0, -7): atan2(12, 0) is
		// 90°, minus 90 gives 0°, so no turn.
		transform.Rotate (Vector3.forward, Mathf.Atan2 (this.transform.position.y - tankDestination.y, this.transform.position.x - tankDestination.x) * 180 / Mathf.PI - 90);

	}

	private void Update()
	{
		// Damage is processed before movement, so this frame's speed cuts and hit flag already
		// apply below.
		HitDetect ();

		if (tankSpeed < 0.05) {
			tankOnMove = false;
		}

		// ZPOMALENI NA KONCI MISE
		if (GameObject.Find ("Armored Train").GetComponent<Train_Move_sc> ().hitpoints <= 0) {
			// Once the train's hitpoints reach zero, every tank coasts down through SlowStop; the
			// movement block below is also gated on the train having hitpoints.
			SlowStop ();
		}


		// Nastaveni rotace a jizdy


		if (!hit && tankOnMove == true && tankAhead == false && GameObject.Find ("Armored Train").GetComponent<Train_Move_sc> ().hitpoints > 0) {
			slowdown = false;

			// ZigZag refreshes the waypoint and whereToGoNow on its own timers.
			ZigZag ();

			if (justRotate == string.Empty) {
				Quaternion interQuatRot = Quaternion.AngleAxis (whereToGoNow, Vector3.forward);
				// Turn rate grows with speed: at tankSpeed 0.5 the slerp fraction is 1.0 ×
				// deltaTime per frame.
				transform.rotation = Quaternion.Slerp (transform.rotation, interQuatRot, (tankSpeed + 0.5f) * Time.deltaTime);	
			} else {
				// During the turn, the target angle comes from Atan2(dx, dy) toward
				// tankDestination, whose y was set to -7 when the turn began.
				Quaternion interQuatRot = Quaternion.AngleAxis (Mathf.Atan2 (this.transform.position.x - tankDestination.x, this.transform.position.y - tankDestination.y) * 180 / Mathf.PI, Vector3.forward);
				transform.rotation = Quaternion.Slerp (transform.rotation, interQuatRot, (tankSpeed + 0.25f) * Time.deltaTime);	
			} 

			// Samotný pohyb

			if (!tankTrap && justRotate == string.Empty) {
				// No forward motion while a Trap or Tank trigger holds the tank, or while it is
				// turning.
				transform.position = Vector2.MoveTowards (transform.position, momentalTankDestination, tankSpeed * Time.deltaTime);
			}


			if (justRotate != string.Empty) {
				float currentTankZRotation = transform.rotation.eulerAngles.z;
				float tankNeededRotationZ = currentTankZRotation - tankNeededRotation.eulerAngles.z;
				// The turn ends when the z angle is within 5° of straight (≥ 355 from the left, ≤
				// 5 from the right). The constructor's flag for that flank is then cleared and its
				// arrows recoloured.
				if ((justRotate == "Left" && Mathf.Abs (currentTankZRotation) >= 355) | (justRotate == "Right" && Mathf.Abs (currentTankZRotation) <= 5)) {
					if (justRotate == "Right") {
						tankConstructor.rightFlank = false;
						tankConstructor.RecolorArrows ();
					} else {
						tankConstructor.leftFlank = false;
						tankConstructor.RecolorArrows ();
					}
					justRotate = string.Empty;
				}
			}

			// prepnuti na rotaci

			if ((whichSide == "Left" && transform.position.x <= tankDestination.x + 0.5f) || (whichSide == "Right" && transform.position.x >= tankDestination.x - 0.5f)) {
				tankDestination.y = -7f;
				Vector3 direction = (tankDestination - transform.position).normalized;
				tankNeededRotation = Quaternion.LookRotation (direction);			
				print ("Do justRotate jde: " + whichSide);
				justRotate = whichSide;
				whichSide = null;
			}
		}

		// Copies the speed once, so SlowStop decays from the speed the tank had when it stopped.
		if (tankOnMove == false && slowdown == false) {
			slowdown = true;
			actualSpeed = tankSpeed;
		}
		if (slowdown == true && actualSpeed > 0) {
			SlowStop ();
		}
		// The first frame with hit set starts the 9-second burn; _ImOnFire keeps it from
		// restarting.
		if (hit == true && _ImOnFire == false) {
			slowdown = true;
			_ImOnFire = true;
			destructionTimer = Time.time + 9;
		}

		// Run on-fire on destruction;	

		OnFire ();
		// Runs every frame, so any tank, moving or burning, is removed once below the remover
		// line.
		Remover ();

	}


	/// <summary>
	/// Consumes the hit codes that child scripts store here. Each part block applies its HP, speed
	/// and score effects, then resets its code so a hit counts once. The first part to reach zero
	/// HP sets hit, logs a report entry and flags that part's child script. Part points are paid
	/// only for DetCol hits while the tank is still alive.
	/// </summary>
	private void HitDetect()
	{
		// Detonation Hit
		if (collString == "mine" && hit == false) {
			// A mine kills outright and always rolls a crate.
			hit = true;
			// Combat Report Save
			destructedBy = collString;
			destructedTo = vehicle + "hull" + collString;
			listOfDestruction.Add (destructedTo);
			destructedTo = string.Empty;
			// Destroy!!!
			gameObject.GetComponentInChildren<Tiger_TurretHit_scrpt> ().hit = true;
			Instantiate (Detonation, transform.position, Quaternion.identity);
			keepCrate = false;
			// Random.Range with ints excludes the maximum, so coin is 1..4, and only 4 (25%) gives
			// a rare crate.
			int coin = Random.Range (1, 5);// 5 - 1 = 4 (1,2,3,4);
			if (coin == 4) {			
				kindOfCrate = "rare";
				Instantiate (redCrateIndicator, transform.position, Quaternion.identity);
			} else {
				kindOfCrate = "common";
				Instantiate (greenCrateIndicator, transform.position, Quaternion.identity);
			}
		}


		// Ammorack Hit 
		if (ammorackHit == "DetCol" || ammorackHit == "TankProjectile" || ammorackHit == "Airstrike") {
			if (ammorackHit == "DetCol" && hit == false) {
				gameController.AddScore (ammorackPTS);
				stringHitText = stringHitText + "Ammorack +" + ammorackPTS + "pts.\n";
			}
			// Airstrike hits spawn an extra explosion and pay a flat 10 points.
			if (ammorackHit == "Airstrike" && hit == false) {
				Instantiate (detonationAirstrike, transform.position, transform.rotation);
				gameController.AddScore (10);
			}
			ammorackHP = ammorackHP - 1;
			// Each ammorack hit halves speed, e.g. 0.4 to 0.2. With 1 HP, the first qualifying hit
			// destroys the tank.
			tankSpeed = tankSpeed - tankSpeed / 2;
			if (ammorackHP <= 0 && hit == false) {
				hit = true;
				// Combat Report Save
				destructedBy = ammorackHit;
				destructedTo = vehicle + "ammorack" + ammorackHit;
				Debug.Log (destructedTo);
				listOfDestruction.Add (destructedTo);
				destructedTo = string.Empty;
				// Destroy!!!
				gameObject.GetComponentInChildren<Tiger_AmmorackHit_scrpt> ().hit = true;
			}
			ammorackHit = "nope";
		}

		// Turret Hit 
		if (turretHit == "DetCol" || turretHit == "TankProjectile") {
			if (turretHit == "DetCol" && hit == false) {
				gameController.AddScore (turretPTS);
				stringHitText = stringHitText + "Turret +" + turretPTS + "pts.\n";
			}
			turretHP = turretHP - 1;
			// Every turret hit divides traverse speed by 1.5.
			gameObject.GetComponentInChildren<Tiger_Turret_scrpt> ().turretSpeed = gameObject.GetComponentInChildren<Tiger_Turret_scrpt> ().turretSpeed / 1.5f;
			if (turretHP <= 0 && hit == false) {
				hit = true;
				// Combat Report Save
				destructedBy = turretHit;
				destructedTo = vehicle + "turret" + turretHit;
				Debug.Log (destructedTo);
				listOfDestruction.Add (destructedTo);
				destructedTo = string.Empty;
				// Destroy!!!
				gameObject.GetComponentInChildren<Tiger_TurretHit_scrpt> ().hit = true;
			}
			turretHit = "nope";
		}
		// HE shells wear the turret down to 1 HP but never to zero; hEShellDamage then stops the
		// tank further down.
		if (turretHit == "HEShell") {
			hEShellDamage = true;
			if (turretHP > 1) {
				turretHP--;
			}
			gameObject.GetComponentInChildren<Tiger_Turret_scrpt> ().turretSpeed = gameObject.GetComponentInChildren<Tiger_Turret_scrpt> ().turretSpeed / 1.5f;
			turretHit = "nope";
		}

		// Motor Hit 
		if (motorHit == "DetCol" || motorHit == "TankProjectile" || motorHit == "AP20" || motorHit == "Flames") {
			if (motorHit == "DetCol" && hit == false) {
				gameController.AddScore (motorPTS);
				stringHitText = stringHitText + "Motor +" + motorPTS + "pts.\n";
			}
			// AP20 rounds draw on the aPEndurance pool (15), shared by the hull, motor and both
			// tracks; when it runs out, the part struck drops to zero. An AP20 motor hit keeps 90%
			// of speed.
			if (motorHit == "AP20" || motorHit == "Flames") {
				if (motorHit == "AP20") {
					aPEndurance = aPEndurance - 1;
					tankSpeed = tankSpeed * 0.9f;
					if (aPEndurance <= 0) {
						motorHP = 0;
					}
				}
				if (motorHit == "Flames") {
					// Flames kill the motor outright. The first flame kill also pays every part's
					// points, 60 + 30 + 20 + 20 + 15 + 15 = 160, and counts a flames death.
					motorHP = 0;
					if (deathInFlames == false && hit == false) {
						
						int bonusScore = ammorackPTS + motorPTS + hullPTS + turretPTS + leftTrackPTS + rightTrackPTS;
						gameController.AddScore (bonusScore);
						stringHitText = stringHitText + "Bonus +" + bonusScore + "pts.\n";
						deathInFlames = true;
						gameController.Counter("flamesdeath", 1);
					}

				}
			} else {
				motorHP = motorHP - 1;
				// Other motor hits leave a third of the speed, e.g. 0.3 to 0.1.
				tankSpeed = tankSpeed - tankSpeed / 1.5f;
			}

			if (motorHP <= 0 && hit == false) {
				hit = true;
				// Combat Report Save
				destructedBy = motorHit;
				destructedTo = vehicle + "motor" + motorHit;
				Debug.Log (destructedTo);
				listOfDestruction.Add (destructedTo);
				destructedTo = string.Empty;
				// Destroy!!!
				gameObject.GetComponentInChildren<Tiger_MotorHit_scrpt> ().hit = true;
			}
			motorHit = "nope";
		}

		// Hull Hit 
		if (hullHit == "DetCol" || hullHit == "TankProjectile" || hullHit == "AP20") {
			if (hullHit == "DetCol" && hit == false) {
				gameController.AddScore (hullPTS);
				stringHitText = stringHitText + "Hull +" + hullPTS + "pts.\n";
			}
			// An AP20 hit on a live hull pays 2 points and uses endurance instead of HP. Any other
			// code, including AP20 after hit is set, takes the else branch.
			if (hullHit == "AP20" && hit == false) {
				aPEndurance = aPEndurance - 1;
				tankSpeed = tankSpeed * 0.9f;
				gameController.AddScore (2);
				stringHitText = stringHitText + "2pts.\n";
				if (aPEndurance <= 0) {
					hullHP = 0;
				}
			} else {
				hullHP = hullHP - 1;
				// Leaves one sixth of the speed, e.g. 0.6 to 0.1.
				tankSpeed = tankSpeed - tankSpeed / 1.2f;
			}

			if (hullHP <= 0 && hit == false) {
				hit = true;
				// Combat Report Save
				destructedBy = hullHit;
				destructedTo = vehicle + "hull" + hullHit;
				Debug.Log (destructedTo);
				listOfDestruction.Add (destructedTo);
				destructedTo = string.Empty;
				// Destroy!!!
				gameObject.GetComponentInChildren<Tiger_HullHit_scrpt> ().hit = true;
			}

			hullHit = "nope";
		}

		// Left Track Hit 
		if (leftTracktHit == "DetCol" || leftTracktHit == "TankProjectile" || leftTracktHit == "AP20") {
			if (leftTracktHit == "DetCol" && hit == false) {
				gameController.AddScore (leftTrackPTS);
				stringHitText = stringHitText + "Left Track +" + leftTrackPTS + "pts.\n";
			}
			if (leftTracktHit == "AP20") {
				aPEndurance = aPEndurance - 1;
				if (aPEndurance <= 0) {
					leftTrackHP = 0;
				}
				// A track AP20 hit keeps 70% of speed.
				tankSpeed = tankSpeed * 0.7f;
				Debug.Log (tankSpeed);
				stringHitText = stringHitText + "Track damaged!\n";
			} else{
				leftTrackHP = leftTrackHP - 1;
				tankSpeed = tankSpeed - tankSpeed / 1.5f;
			}
			// A dead track stops the tank but does not set hit, so track loss alone never starts
			// the burn.
			if (leftTrackHP <= 0 && hit == false) {
				tankSpeed = 0;
			}
			leftTracktHit = "nope";
		}
		if (leftTracktHit == "HEShell") {
			hEShellDamage = true;
			// HE on a track leaves it at 1 HP and cuts speed to a third.
			leftTrackHP = 1;
			tankSpeed = tankSpeed - tankSpeed / 1.5f;
			leftTracktHit = "nope";
		}

		// Right Track Hit 
		if (rightTrackHit == "DetCol" || rightTrackHit == "TankProjectile" || rightTrackHit == "AP20") {
			if (rightTrackHit == "DetCol" && hit == false) {
				gameController.AddScore (rightTrackPTS);
				stringHitText = stringHitText + "Right Track +" + rightTrackPTS + "pts.\n";
			}
			if (rightTrackHit == "AP20") {
				aPEndurance = aPEndurance - 1;
				if (aPEndurance <= 0) {
					rightTrackHP = 0;
				}
				tankSpeed = tankSpeed * 0.7f;
				Debug.Log (tankSpeed);
				stringHitText = stringHitText + "Track damaged!\n";
			} else {
				rightTrackHP = rightTrackHP - 1;
				tankSpeed = tankSpeed - tankSpeed / 1.5f;
			}
			if (rightTrackHP <= 0 && hit == false) {
				tankSpeed = 0;
			}
			rightTrackHit = "nope";
		}
		if (rightTrackHit == "HEShell") {
			hEShellDamage = true;
			rightTrackHP = 1;
			tankSpeed = tankSpeed - tankSpeed / 1.5f;
			rightTrackHit = "nope";
		}

		// HE damage halts the tank and rolls a crate once, unless the tank is already burning. It
		// reports HE damage to the GameController only the first time.
		if (hEShellDamage == true) {
			tankOnMove = false;
			if (keepCrate == true && _ImOnFire == false) {
				keepCrate = false;

				int coin = Random.Range (1, 5);// 5 - 1 = 4 (1,2,3,4);
				if (coin == 4) {				
					kindOfCrate = "rare";
					Instantiate (redCrateIndicator, transform.position, Quaternion.identity);
				} else {
					kindOfCrate = "common";
					Instantiate (greenCrateIndicator, transform.position, Quaternion.identity);
				}
			}
			hEShellDamage = false;
			if (heReported == false) {
				gameController.DamagedByHE ("Tiger", "HEShell");
				heReported = true;
			}

		}

		// A flame death stops the tank and rolls a crate if none has been rolled yet.
		if (deathInFlames == true) {
			tankOnMove = false;
			if (keepCrate == true) {
				keepCrate = false;

				int coin = Random.Range (1, 5);// 5 - 1 = 4 (1,2,3,4);
				if (coin == 4) {				
					kindOfCrate = "rare";
					Instantiate (redCrateIndicator, transform.position, Quaternion.identity);
				} else {
					kindOfCrate = "common";
					Instantiate (greenCrateIndicator, transform.position, Quaternion.identity);
				}
			}
		}
		// All part messages from this frame appear as one floating text.
		if (stringHitText != string.Empty) {
			BattlefieldInfoManager.Instance.CreteDamageText (stringHitText, transform.position);
			stringHitText = string.Empty;
		}
	}

	/// <summary>
	/// A tank below the Tank Remover's y flags a breach on the armored train and is destroyed.
	/// </summary>
	private void Remover()
	{

		Vector3 tankRemoverY;
		tankRemoverY = GameObject.Find ("Tank Remover").transform.position;
		if (transform.position.y < tankRemoverY.y) {
			Train_Move_sc z;
			z = GameObject.Find ("Armored Train").GetComponent<Train_Move_sc> ();
			z.tankBreached = true;
			Destroy (gameObject);

		}
	}

	/// <summary>
	/// Two stages are timed from destructionTimer. At 4 s after the hit (destructionTimer - 5), the
	/// wreck visuals swap in. At 9 s the tank explodes, reports, drops any crate, leaves a wreck
	/// and is destroyed.
	/// </summary>
	private void OnFire()
	{

		if (_ImOnFire == true) {
			// Checking that wreckHeat is inactive makes the swap run only once.
			if (Time.time > destructionTimer - 5 && wreckHeat.activeSelf == false) {
				Instantiate (Detonation, transform.position, Quaternion.identity);
				wreckHeat.SetActive (true);
				wreckHull.SetActive (true);
				wreckTurret.SetActive (true);
				hull.GetComponent<Renderer> ().enabled = false;
				turret.GetComponent<Renderer> ().enabled = false;

				// Clears the part scripts' hit flags; for the motor script this ends its fire
				// spawning once the wreck shows.
				gameObject.GetComponentInChildren<Tiger_TurretHit_scrpt> ().hit = false;
				gameObject.GetComponentInChildren<Tiger_AmmorackHit_scrpt> ().hit = false;
				gameObject.GetComponentInChildren<Tiger_HullHit_scrpt> ().hit = false;
				gameObject.GetComponentInChildren<Tiger_MotorHit_scrpt> ().hit = false;
				// Frees the constructor's flank flag for the side this tank was still approaching
				// or turning from.
				if (whichSide == "Right" | justRotate == "Right") {tankConstructor.rightFlank = false; tankConstructor.RecolorArrows ();}
				else {
					if (whichSide == "Left" | justRotate == "Left") { tankConstructor.leftFlank = false; tankConstructor.RecolorArrows (); }
				}
			}

			if (Time.time > destructionTimer) {

				Instantiate (Detonation, transform.position, Quaternion.identity);
				BattlefieldInfoManager.Instance.CreteDamageText ("Tiger\n Destroyed!" , transform.position);
				gameController.TanksDestroyed ("Tiger", destructedBy, listOfDestruction);
				gameController.GetComponent<CameraShake> ().Shake (0.01f, 0.2f);

				// A crate spawns only if one was rolled; kindOfCrate picks red or green.
				if (keepCrate == false) {
					if (kindOfCrate == "rare") { 
						crateRed = Instantiate (redCrate, transform.position, Quaternion.identity);
						crateRed.GetComponent<bonus_crate_rare> ().vehicle = vehicle;
					} else {
						crateGreen = Instantiate (greenCrate, transform.position, Quaternion.identity);
						crateGreen.GetComponent<bonus_crate> ().vehicle = vehicle;
					}
				}
				Instantiate (wreck, transform.position, wreck.transform.rotation);
				Destroy (gameObject);
			}
		}
	}

	private void SlowStop()
	{
		// Every 0.05 s removes a tenth of actualSpeed, e.g. 0.5, 0.45, 0.405. A tank mid-turn
		// stops at once. It moves toward tankDestination, not the zigzag waypoint.
		slowStopTimer = slowStopTimer - Time.deltaTime;
		if (slowStopTimer <= 0) {
			actualSpeed = actualSpeed - actualSpeed / 10f;
			// ZPOMALENI
			if (justRotate != string.Empty) {
				actualSpeed = 0;
			}
			transform.position = Vector2.MoveTowards (transform.position, tankDestination, actualSpeed * Time.deltaTime);
			if (actualSpeed <= 0) {
				actualSpeed = 0;
				tankOnMove = false;
			}
			slowStopTimer = 0.05f;
		}
	}

	private void ZigZag()
	{
		directionChangeTimer = directionChangeTimer - Time.deltaTime;
		// The waypoint x jitters ±1 above y = 0 and ±0.5 below; the heading is recomputed every
		// 1-2 s with the same angle formula as Start.
		if (directionChangeTimer <= 0) {
			if (transform.position.y > 0) {
				momentalTankDestination.x = tankDestination.x + Random.Range (-1f, 1f);
			} else {
				momentalTankDestination.x = tankDestination.x + Random.Range (-0.5f, 0.5f);
			}
			momentalTankDestination.y = tankDestination.y;
			whereToGoNow = Mathf.Atan2 (this.transform.position.y - momentalTankDestination.y, this.transform.position.x - momentalTankDestination.x) * 180 / Mathf.PI - 90;
			directionChangeTimer = Random.Range (1f, 2f);
		}
		rotationChangeTimer = rotationChangeTimer - Time.deltaTime;
		if (rotationChangeTimer <= 0) {
			// The int dice gives 1..4, picking one of four axes for a small random twist.
			randomRotateDice = Random.Range (1, 5);
			randomRotate = Random.Range (-0.15f, 0.15f);
			// The twist interval shrinks as speed rises, e.g. tankSpeed 0.2 gives 0.2 to 0.3 s.
			rotationChangeTimer = Random.Range (0.5f - tankSpeed - 0.1f, 0.5f - tankSpeed);
		}

		if (randomRotateDice == 1) {
			transform.Rotate (Vector3.up * Time.deltaTime, randomRotate);
		}
		if (randomRotateDice == 2) {
			transform.Rotate (Vector3.down * Time.deltaTime, randomRotate);
		}
		if (randomRotateDice == 3) {
			transform.Rotate (Vector3.left * Time.deltaTime, randomRotate);
		}
		if (randomRotateDice == 4) {
			transform.Rotate (Vector3.right * Time.deltaTime, randomRotate);
		}
	}

	// Colision
	private void OnTriggerEnter2D(Collider2D coll)
	{
		if (coll.tag == "Tank") {
			// Overlapping another tank at y ≥ 6 removes this one.
			if (transform.position.y >= 6) {
				Destroy (gameObject);
			}
		}
		if (coll.tag == "Trap") {
			tankTrap = true;
		}
		if (coll.tag == "building") {
			// Buildings slow the tank to 90% only inside the box x in (-2.6, 2.6), y in (-2.7,
			// 3.95).
			if (transform.position.x < (2.6)) {
				if (transform.position.x > (-2.6)) {
					if (transform.position.y < (3.95f)) {
						if (transform.position.y > (-2.7f)) {
							tankSpeed = tankSpeed * 0.9f; 
						}
					}
				}
			}
		}
	}

	private void OnTriggerStay2D(Collider2D coll)
	{
		// While tankTrap is set, Update skips MoveTowards; each collider still overlapping
		// rewrites it every physics step.
		if (coll.tag == "Trap" || coll.tag == "Tank") {
			tankTrap = true;
		} else {
			tankTrap = false;
		}
	}

	private void OnTriggerExit2D(Collider2D coll)
	{
		if (coll.tag == "Trap" || coll.tag == "Tank") {
			tankTrap = false;
		}
	}

}
