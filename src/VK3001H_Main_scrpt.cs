/*
 * Drives one enemy tank. Start picks a destination and turns the tank toward it. A spawn at x = ±5
 * gets a sideways flank point; any other spawn gets a random x at y = -7. Each Update first
 * applies the damage that child hit scripts queued in the public *Hit strings, then steers and
 * moves the tank unless it is hit, stopped, blocked, or the train is down. A destroying hit sets
 * hit, which starts a nine-second burn in OnFire: wreck visuals appear after four seconds, then
 * the kill is reported, any rolled crate drops and the object is destroyed. A tank that gets below
 * the remover object marks the train as breached.
 */
using System.Collections.Generic;
using UnityEngine;

public class VK3001H_Main_scrpt : MonoBehaviour {
	// Variables //
	string justRotate = string.Empty; 	//prom
	public GameObject locIndikator;

	GameController gameController;
	Create_tank_sc tankConstructor;
	string vehicle = "VK3001H";
	string destructedTo = string.Empty;
	string whichSide;
	/// <summary>
	/// Each entry is vehicle + part + cause; for example, a flame kill adds "VK3001HmotorFlames".
	/// The list goes to TanksDestroyed when the tank burns out.
	/// </summary>
	List<string> listOfDestruction = new List<string>();
	Quaternion tankNeededRotation; // prom
	string stringHitText = string.Empty;

	public string collString;
	/// <summary>
	/// Stays true until a crate is rolled, and it is never rolled twice. Once false, OnFire drops
	/// the kind stored in kindOfCrate.
	/// </summary>
	bool keepCrate = true;
	public GameObject wreck;
	public GameObject hull;
	public GameObject wreckHull;
	public GameObject turret;
	public GameObject wreckTurret;
	public GameObject wreckHeat;
	string kindOfCrate;
	public GameObject greenCrateIndicator, greenCrate, crateGreen, redCrateIndicator, redCrate, crateRed;
	float slowStopTimer = 0.05f, whereToGoNow;
	public bool hit;
	bool slowdown;
	public GameObject Detonation, detonationAirstrike;
	Vector3 Right_Track_Dust;
	Vector3 Left_Track_Dust;
	public bool _ImOnFire;
	float directionChangeTimer = 1f, rotationChangeTimer = 0.1f;

	public float tankSpeed;
	/// <summary>
	/// A snapshot of tankSpeed taken when the tank stops, which SlowStop then decays while the tank
	/// coasts.
	/// </summary>
	public float actualSpeed;
	
	public string destructedBy;
	public bool tankOnMove = true, hEShellDamage;
	bool heReported;
	public bool deathInFlames;
	float destructionTimer;
	public Vector3 tankDestination;
	/// <summary>
	/// The zigzag waypoint: tankDestination with a random x offset, re-picked by ZigZag. Normal
	/// driving moves toward this point, not toward tankDestination.
	/// </summary>
	Vector2 momentalTankDestination;
	
	float randomRotate;
	int randomRotateDice;
	public bool airStrike, tankAhead;
	bool tankTrap;
	public int tanksDestroyed;

	/// <summary>
	/// aPEndurance is shared by AP20 hits on the motor, hull and tracks. The hit that takes it to
	/// zero zeroes the HP of whichever part received it.
	/// </summary>
	public int aPEndurance = 9, ammorackHP = 1;
	/// <summary>
	/// Each *Hit field is "nope" when no hit is pending. Child hit scripts write the cause tag
	/// here; HitDetect applies it and resets it.
	/// </summary>
	public string ammorackHit = "nope";
	/// <summary>
	/// The *PTS values are scored on DetCol hits to that part. Their sum, 30+15+10+15+8+8 = 86, is
	/// the flame-kill bonus.
	/// </summary>
	int ammorackPTS= 30; 
	public int turretHP = 3;
	public string turretHit = "nope";
	int turretPTS= 15;
	public int hullHP = 3;
	public string hullHit = "nope";
	int hullPTS = 10; 
	public int motorHP = 2;
	public string motorHit = "nope";
	int motorPTS = 15;
	public int leftTrackHP = 3;
	public string leftTracktHit = "nope";
	int leftTrackPTS = 8;
	public int rightTrackHP = 3;
	public string rightTrackHit = "nope";
	int rightTrackPTS = 8;

	void Start(){
		// Taken before the destination is re-picked below. Until ZigZag's first direction change,
		// about a second in, the tank heads for this earlier point.
		momentalTankDestination = tankDestination;
		// game controller 
		GameObject gameController_GameObject = GameObject.FindWithTag ("GameController");
		if (gameController_GameObject != null) {
			gameController = gameController_GameObject.GetComponent <GameController>();
		}
		if (gameController_GameObject == null) {
			Debug.Log ("Nemuzu najit objekt Game Controller!");
		}
		//create tank
		GameObject tankConstructor_GameObject = GameObject.FindGameObjectWithTag("tankconstructor");
		if (tankConstructor_GameObject != null) {
			tankConstructor = tankConstructor_GameObject.GetComponent <Create_tank_sc>();
		}
		if (tankConstructor_GameObject == null) {
			Debug.Log ("Nemuzu najit objekt Tank Constructor!");
		}
		// dostran kterou stranou jede
		if (transform.position.x == 5f || transform.position.x == -5f) {
			//zjisti na ktere strane je tank
			if (transform.position.x == 5) {
				whichSide = "Left";

			} else {
				whichSide = "Right";
			}
			// zkontroluj strany
			Instantiate (locIndikator, transform);
			// natoceni na stranu a nato bude otaceni dal
			if (whichSide == "Left") {
				// The flank point is at the same height, with x between 0.5 and 2 (or between -2
				// and -0.5 on the other side).
				tankDestination = new Vector2 (Random.Range (2f, 0.5f), transform.position.y);
			}	 else {
				tankDestination = new Vector2 (Random.Range (-2f, -0.5f), transform.position.y);
			}
		} else {
			// The y of 0 is replaced at once, so a non-flank tank aims at a random x in [-2.3,
			// 2.3] at y = -7.
			tankDestination	= new Vector2 (Random.Range (-2.3f, 2.3f), 0);
			tankDestination = new Vector2 (tankDestination.x, -7f);
		}
		// vypocet rotaci tanku
		transform.rotation = Quaternion.identity;
		// Points the local down axis at the destination. Example: from (0, 7) to (0, -7),
		// Atan2(14, 0) = 90° and minus 90 gives 0°, so the tank stays unrotated.
		transform.Rotate (Vector3.forward, Mathf.Atan2 (transform.position.y - tankDestination.y, transform.position.x - tankDestination.x) * 180 / Mathf.PI - 90);
	}                                               				// Start void end //

	/// <summary>
	/// HitDetect runs first so this frame's damage affects steering, stopping, fire and removal.
	/// </summary>
	void Update(){
		HitDetect ();
		// Hits cut speed by fractions. Below 0.05 the tank counts as stopped and coasts out
		// through SlowStop.
		if (tankSpeed < 0.05) {
			tankOnMove = false;
		}
		if (GameObject.Find ("Armored Train").GetComponent<Train_Move_sc> ().hitpoints <= 0) {
			SlowStop ();
		}

		if (!hit && tankOnMove && !tankAhead && GameObject.Find ("Armored Train").GetComponent<Train_Move_sc> ().hitpoints > 0) {
			slowdown = false;
		
			ZigZag ();

			// Normal driving: rotate toward ZigZag's heading, turning faster at higher speed.
			if (justRotate == string.Empty) {
				Quaternion targetRotation = Quaternion.AngleAxis (whereToGoNow, Vector3.forward);
				transform.rotation = Quaternion.Slerp (transform.rotation, targetRotation, (tankSpeed + 0.5f) * Time.deltaTime);
			} else {
				// Flank turn: aim at tankDestination, which is now at y = -7. Straight above it,
				// Atan2(0, 10) = 0°, the angle the finish check below waits for.
				Quaternion targetRotation = Quaternion.AngleAxis (Mathf.Atan2 (transform.position.x - tankDestination.x, transform.position.y - tankDestination.y) * 180 / Mathf.PI, Vector3.forward);
				transform.rotation = Quaternion.Slerp (transform.rotation, targetRotation, (tankSpeed + 0.25f) * Time.deltaTime);
			}



			//move tank
			if (!tankTrap && justRotate == string.Empty) {
				transform.position = Vector2.MoveTowards (transform.position, momentalTankDestination, tankSpeed * Time.deltaTime);
			}

			if (justRotate != string.Empty) {
				float angle = transform.rotation.eulerAngles.z;
				float angleDif = angle - tankNeededRotation.eulerAngles.z;
				// The turn ends within 5° of 0: at ≥355 coming from Left, or ≤5 from Right. The
				// constructor's flank flag is then cleared and its arrows are recolored.
				if (justRotate == "Left" && Mathf.Abs (angle) >= 355 || justRotate == "Right" && Mathf.Abs (angle) <= 5) {
					if (justRotate == "Right") {

						tankConstructor.rightFlank = false;
						tankConstructor.RecolorArrows ();
					}
					if (justRotate == "Left") {

						tankConstructor.leftFlank = false;
						tankConstructor.RecolorArrows ();
					}
					justRotate = string.Empty;
				}
			}
			//start flanking
			if (whichSide == "Left" && transform.position.x <= tankDestination.x + 0.5f || whichSide == "Right" && transform.position.x >= tankDestination.x - 0.5f) {
				tankDestination.y = -7f;

				Vector3 lookit = (tankDestination - transform.position).normalized;
				tankNeededRotation = Quaternion.LookRotation (lookit);

				print("Do justRotate jde: "+whichSide);
				justRotate = whichSide;
				whichSide = null;
			}
		}

		// Runs on the first stopped frame only, snapshotting speed for SlowStop. The slowdown flag
		// prevents a new snapshot every frame.
		if (!tankOnMove && !slowdown) {
			slowdown = true;
			actualSpeed = tankSpeed;
		}


		if (slowdown && actualSpeed > 0f) {
			SlowStop ();
		}

		// On the first frame after a destroying hit, start the burn; final destruction comes 9 s
		// later.
		if(hit && !_ImOnFire) {
			slowdown = true;
			_ImOnFire = true;
			destructionTimer = Time.time + 9;
		}

		OnFire ();
		Remover ();
	}																	// Update void end //

	/// <summary>
	/// Only the first destroying hit sets hit. Later hits still cost HP and speed, but DetCol
	/// points and the kill record require hit to be false.
	/// </summary>
	void HitDetect(){
		// collString holds the last tag any child trigger saw. A mine destroys the tank outright
		// and records "VK3001Hhullmine".
		if (collString == "mine" && !hit) {
			hit = true;
			destructedBy = collString;
			destructedTo = vehicle + "hull" + collString;
			listOfDestruction.Add (destructedTo);
			destructedTo = string.Empty;
			this.gameObject.GetComponentInChildren<VK3001H_TurretHit_scrpt> ().hit = true;
			Instantiate (Detonation, transform.position, Quaternion.identity);
			keepCrate = false;
			// Integer Random.Range excludes the upper bound, so the roll is 1 to 4 and a rare
			// crate comes one time in four.
			int crateDice = Random.Range (1, 5);
			if (crateDice == 4) {
				kindOfCrate = "rare";
				Instantiate (redCrateIndicator, transform.position, Quaternion.identity);
			} else {
				kindOfCrate = "common";
				Instantiate (greenCrateIndicator, transform.position, Quaternion.identity);
			}
		}
		// AMMORACK
		if (ammorackHit == "DetCol" || ammorackHit == "TankProjectile" || ammorackHit == "Airstrike") {
			if (ammorackHit == "DetCol" && !hit) {
				gameController.AddScore (ammorackPTS);
				stringHitText = stringHitText + "Ammorack +" + ammorackPTS + "pts.\n";
			}
			if (ammorackHit == "Airstrike" && !hit) {
				Instantiate (detonationAirstrike, transform.position, transform.rotation);
				gameController.AddScore (10);
			} 
			ammorackHP--;
			tankSpeed = tankSpeed - (tankSpeed / 2);

			if (ammorackHP <= 0 && !hit) {
				hit = true;
				destructedBy = ammorackHit;
				destructedTo = vehicle + "ammorack" + ammorackHit;
				Debug.Log (destructedTo);
				listOfDestruction.Add (destructedTo);
				destructedTo = string.Empty;
				this.gameObject.GetComponentInChildren<VK3001H_AmmorackHit_scrpt> ().hit = true;
			}
			ammorackHit = "nope";
		}

		//TURRET
		if (turretHit == "DetCol" || turretHit == "TankProjectile") {
			if (turretHit == "DetCol" && !hit) {
				gameController.AddScore (turretPTS);
				stringHitText = stringHitText + "Turret +" + turretPTS + "pts.\n";
			} 
			turretHP -= 1;
				this.gameObject.GetComponentInChildren<VK3001H_Turret_scrpt>().turretSpeed = 
					this.gameObject.GetComponentInChildren<VK3001H_Turret_scrpt>().turretSpeed / 1.8f;

			if (turretHP <= 0 && !hit) {
				hit = true;
				destructedBy = turretHit;
				destructedTo = vehicle + "turret" + turretHit;
				Debug.Log (destructedTo);
				listOfDestruction.Add (destructedTo);
				destructedTo = string.Empty;
				this.gameObject.GetComponentInChildren<VK3001H_TurretHit_scrpt>().hit = true;
			}
			turretHit = "nope";
		}

		// turret he damage
		if(turretHit == "HEShell") {
			hEShellDamage = true;

			if(turretHP > 1) {
				turretHP--;
			}
			tankSpeed = tankSpeed - tankSpeed / 1.3f;
				this.gameObject.GetComponentInChildren<VK3001H_Turret_scrpt>().turretSpeed = 
					this.gameObject.GetComponentInChildren<VK3001H_Turret_scrpt>().turretSpeed / 1.5f;
			turretHit = "nope";
		}

		//MOTOR
		if (motorHit == "DetCol" || motorHit == "TankProjectile" || motorHit == "AP20" || motorHit == "Flames") {
			if (motorHit == "DetCol" && !hit) {
				gameController.AddScore (motorPTS);
				stringHitText = stringHitText + "Motor +" + motorPTS + "pts.\n";
			}
			// AP20 and Flames skip the usual HP loss. AP20 costs one aPEndurance and 10% speed;
			// Flames zeroes motorHP, which destroys the tank.
			if (motorHit == "AP20" || motorHit == "Flames") {
				if (motorHit == "AP20") {
					aPEndurance -= 1;
					tankSpeed *= 0.9f;
					if (aPEndurance <= 0) {
						motorHP = 0;
					}
				}
				if (motorHit == "Flames") {
					motorHP = 0;
					if (!deathInFlames && !hit) {
						// The 86-point flame bonus is given once. deathInFlames also stops the
						// tank and rolls a crate further down.
						int pts = ammorackPTS + motorPTS + hullPTS + turretPTS + leftTrackPTS + rightTrackPTS;
						gameController.AddScore (pts);
						stringHitText = stringHitText + "Bonus +" + pts + "pts.\n";
						deathInFlames = true;
						gameController.Counter("flamesdeath", 1);
					}
				}	
			} else {
				motorHP -= 1;
				tankSpeed = tankSpeed - tankSpeed / 2;
			}
			if (motorHP <= 0 && !hit) {
				hit = true;
				destructedBy = motorHit;
				destructedTo = vehicle + "motor" + motorHit;
				Debug.Log (destructedTo);
				listOfDestruction.Add (destructedTo);
				destructedTo = string.Empty;
				this.gameObject.GetComponentInChildren<VK3001H_MotorHit_scrpt> ().hit = true;
			}
			motorHit = "nope";
		}

		//HULL
		if (hullHit == "DetCol" || hullHit == "TankProjectile" || hullHit == "AP20") {
			if (hullHit == "DetCol" && !hit) {
				gameController.AddScore (hullPTS);
				stringHitText = stringHitText + "Hull +" + hullPTS + "pts.\n";
			}
			// After destruction, an AP20 hit falls to the else branch and costs a full hull HP and
			// half the speed.
			if (hullHit == "AP20" && !hit) {
				aPEndurance -= 1;
				tankSpeed *= 0.9f;
				gameController.AddScore (2);
				stringHitText = stringHitText + "2pts.\n";
				if (aPEndurance <= 0) {
					hullHP = 0;
				}	
			}
			else {
				hullHP -= 1;
				tankSpeed = tankSpeed - tankSpeed / 2;
			}
			if (hullHP <= 0 && !hit) {
				hit = true;
				destructedBy = hullHit;
				destructedTo = vehicle + "hull" + hullHit;
				Debug.Log (destructedTo);
				listOfDestruction.Add (destructedTo);
				destructedTo = string.Empty;
				this.gameObject.GetComponentInChildren<VK3001H_HullHit_scrpt> ().hit = true;
			}
			hullHit = "nope";
		}

		//LEFT TRACK
		if (leftTracktHit == "DetCol" || leftTracktHit == "TankProjectile" || leftTracktHit == "AP20") {
			if (leftTracktHit == "DetCol" && !hit) {
				gameController.AddScore (leftTrackPTS);
				stringHitText = stringHitText + "Left Track +" + leftTrackPTS + "pts.\n";
			}
			if (leftTracktHit == "AP20") {
				aPEndurance -= 1;
				if (aPEndurance <= 0) {
					leftTrackHP = 0;
				}
				tankSpeed *= 0.7f;
				Debug.Log (tankSpeed);
				stringHitText = stringHitText + "Track damaged!\n";
			}
			else {
				leftTrackHP -= 1;
				tankSpeed = tankSpeed - tankSpeed / 2;
			}
			// A broken track only zeroes speed, which Update turns into a stop; it does not set
			// hit.
			if (leftTrackHP <= 0 && !hit) {
				tankSpeed = 0;
			}
			leftTracktHit = "nope";
		}
		// An HE shell leaves the track at exactly 1 HP and halves speed.
		if (leftTracktHit == "HEShell") {
			hEShellDamage = true;
			leftTrackHP = 1;
			tankSpeed = tankSpeed - tankSpeed / 2;
			leftTracktHit = "nope";
		}

		//RIGHT TRACK
		if (rightTrackHit == "DetCol" || rightTrackHit == "TankProjectile" || rightTrackHit == "AP20") {
			if (rightTrackHit == "DetCol" && !hit) {
				gameController.AddScore (rightTrackPTS);
				stringHitText = stringHitText + "Right Track +" + rightTrackPTS + "pts.\n";
			}
			if (rightTrackHit == "AP20") {
				aPEndurance -= 1;
				if (aPEndurance <= 0) {
					rightTrackHP = 0;
				}
				tankSpeed *= 0.7f;
				Debug.Log (tankSpeed);
				stringHitText = stringHitText + "Track damaged!\n";
			}
			else {
				rightTrackHP -= 1;
				tankSpeed = tankSpeed - tankSpeed / 2;
			}
			if (rightTrackHP <= 0 && !hit) {
				tankSpeed = 0;
			}
			rightTrackHit = "nope";
		}
		if (rightTrackHit == "HEShell") {
			hEShellDamage = true;
			rightTrackHP = 1;
			tankSpeed = tankSpeed - tankSpeed / 2;
			rightTrackHit = "nope";
		}
		// he damage stuff
		if(hEShellDamage) {
			tankOnMove = false;
			if(keepCrate && !_ImOnFire) {
				keepCrate = false;
				int crateDice = Random.Range (1, 5);
				if (crateDice == 4) {
					kindOfCrate = "rare";
					Instantiate (redCrateIndicator, transform.position, Quaternion.identity);
				} else {
					kindOfCrate = "common";
					Instantiate (greenCrateIndicator, transform.position, Quaternion.identity);
				}
			}
			hEShellDamage = false;
			if(!heReported) {
				gameController.DamagedByHE("VK3001H", "HEShell");
				heReported = true;
			}
		}

		if(deathInFlames) {
			tankOnMove = false;
			if(keepCrate) {
				keepCrate = false;
				int crateDice = Random.Range (1, 5);
				if (crateDice == 4) {
					kindOfCrate = "rare";
					Instantiate (redCrateIndicator, transform.position, Quaternion.identity);
				} else {
					kindOfCrate = "common";
					Instantiate (greenCrateIndicator, transform.position, Quaternion.identity);
				}
			}
		}

		// All of this frame's damage texts appear as one popup, then the text is cleared.
		if(stringHitText!=string.Empty) {
			BattlefieldInfoManager.Instance.CreteDamageText(stringHitText, transform.position);
			stringHitText = string.Empty;
		}
	}																// Collision Detection void end //

	void Remover(){
		// Below the remover's y, the tank breaches the train and is destroyed without a kill
		// report or wreck.
		Vector3 tankRemover = GameObject.Find ("Tank Remover").transform.position;
		if (transform.position.y < tankRemover.y) {
			Train_Move_sc train = GameObject.Find ("Armored Train").GetComponent<Train_Move_sc>();
			train.tankBreached = true;
			Destroy (this.gameObject);
		}
	} 																	// Remover void end //

	void OnFire(){
		if (_ImOnFire) {

			// Runs once, four seconds after the hit, with the active wreckHeat as the guard. It
			// swaps to wreck visuals and clears the child hit flags, which stops the motor zone's
			// fire spawning.
			if(Time.time > destructionTimer-5f && !wreckHeat.activeSelf) {
				Instantiate (Detonation, transform.position, Quaternion.identity);
				wreckHeat.SetActive (true);
				wreckHull.SetActive (true);
				wreckTurret.SetActive (true);	
				hull.GetComponent<Renderer> ().enabled = false;
				turret.GetComponent<Renderer> ().enabled = false;
				this.gameObject.GetComponentInChildren<VK3001H_TurretHit_scrpt>().hit = false;
				this.gameObject.GetComponentInChildren<VK3001H_AmmorackHit_scrpt>().hit = false;
				this.gameObject.GetComponentInChildren<VK3001H_HullHit_scrpt>().hit = false;
				this.gameObject.GetComponentInChildren<VK3001H_MotorHit_scrpt>().hit = false;
				// Frees the flank slot whether the tank was still driving to its flank point or
				// turning.
				if(whichSide == "Right" || justRotate == "Right") {

					tankConstructor.rightFlank = false;
					tankConstructor.RecolorArrows();
				} else if(whichSide == "Left" || justRotate == "Left") {
					tankConstructor.leftFlank = false;
					tankConstructor.RecolorArrows();
				}
			}

			// Nine seconds after the hit: report the kill with its cause list, shake the camera,
			// drop any rolled crate, leave a wreck and remove the tank.
			if(Time.time > destructionTimer) {
				Instantiate (Detonation, transform.position, Quaternion.identity);
				BattlefieldInfoManager.Instance.CreteDamageText("VK 30.01 (H)\n Destroyed!", transform.position);
				gameController.TanksDestroyed ("VK3001H", destructedBy, listOfDestruction);
				gameController.GetComponent<CameraShake> ().Shake (0.01f, 0.2f);
				if (!keepCrate) {
					if (kindOfCrate == "rare") {
						crateRed = Instantiate (redCrate, transform.position, Quaternion.identity);
						crateRed.GetComponent<bonus_crate_rare> ().vehicle = vehicle;
					} else {
						crateGreen = Instantiate (greenCrate, transform.position, Quaternion.identity);
						crateGreen.GetComponent<bonus_crate> ().vehicle = vehicle;
					}
				}
				Instantiate (wreck, transform.position, wreck.transform.rotation);
				Destroy (this.gameObject);
			}
		}
	}																// OnFire void end //

	/// <summary>
	/// Every 0.05 s this removes a tenth of actualSpeed (0.3, 0.27, 0.243) and moves toward
	/// tankDestination, not the waypoint. Speed is forced to 0 during a flank turn.
	/// </summary>
	void SlowStop() {
		slowStopTimer -= Time.deltaTime;
		if(slowStopTimer <= 0f) {
			actualSpeed -= actualSpeed/10f;
			if(justRotate != string.Empty) {
				actualSpeed = 0;
			}
			transform.position = Vector2.MoveTowards (transform.position, tankDestination, actualSpeed * Time.deltaTime);


			if(actualSpeed <= 0) {
				actualSpeed = 0;
				tankOnMove = false;
			}
			slowStopTimer = 0.05f;
		}
	}																	// SlowStop void end //

	void ZigZag() {

		// direction change
		directionChangeTimer -= Time.deltaTime;
		// Every 1–2 s a new waypoint is picked: x jitters by up to ±1 above y = 0 and ±0.5 below,
		// and the heading uses Start's formula.
		if(directionChangeTimer <= 0) {
			if (transform.position.y > 0) {
				momentalTankDestination.x = tankDestination.x + Random.Range (-1f, 1f);



			} else {
				momentalTankDestination.x = tankDestination.x + Random.Range (-0.5f, 0.5f);
			}
			momentalTankDestination.y = tankDestination.y;
			whereToGoNow = Mathf.Atan2 (transform.position.y - momentalTankDestination.y, transform.position.x - momentalTankDestination.x) * 180 / Mathf.PI - 90;
			directionChangeTimer = Random.Range (1f, 2f);
		}
		// extra shake
		rotationChangeTimer -= Time.deltaTime;
		// The wobble re-rolls every 0.4−speed to 0.5−speed seconds, e.g. 0.2–0.3 s at speed 0.2.
		// Each axis lies in the x–y plane, so the sprite tilts rather than spins.
		if(rotationChangeTimer <= 0) {
			randomRotateDice = Random.Range (1, 5);
			randomRotate = Random.Range (-0.15f, 0.15f);
			rotationChangeTimer = Random.Range (0.5f-tankSpeed-0.1f, 0.5f-tankSpeed);
		}
		if(randomRotateDice == 1) {
			transform.Rotate(Vector3.up*Time.deltaTime, randomRotate);
		}
		if(randomRotateDice == 2) {
			transform.Rotate(Vector3.down*Time.deltaTime, randomRotate);
		}
		if(randomRotateDice == 3) {
			transform.Rotate(Vector3.left*Time.deltaTime, randomRotate);
		}
		if(randomRotateDice == 4) {
			transform.Rotate(Vector3.right*Time.deltaTime, randomRotate);
		}
	}																// ZigZag void end //

	void OnTriggerEnter2D(Collider2D coll) {
		if(coll.tag == "Tank") {
			// Touching another tank at y ≥ 6 removes this one at once.
			if(transform.position.y >= 6) {
				Destroy (this.gameObject);
			}
		}
		if(coll.tag == "Trap") {
			tankTrap = true;
		}
		if(coll.tag == "building") {
			// A building stops the tank only inside -2.6 < x < 2.6 and -2.7 < y < 3.95.
			if (transform.position.x < 2.6) {
				if (transform.position.x > -2.6) {
					if (transform.position.y < 3.95) {
						if (transform.position.y > -2.7) {
							tankOnMove = false;	
						}
					}
				}
			}
		}
	}

	void OnTriggerStay2D(Collider2D coll) {
		// Every overlap reports each physics step, so the last one reported decides; any other tag
		// clears tankTrap.
		if(coll.tag == "Trap" || coll.tag == "Tank") {
			tankTrap = true;
		}else {
			tankTrap = false;
		}
	}

	void OnTriggerExit2D(Collider2D coll) {
		if(coll.tag == "Trap" || coll.tag == "Tank") {
			tankTrap = false;
		}
	}
}
