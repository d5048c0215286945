/*
 * Drives one Panzer IV enemy from its spawn point toward the bottom of the field, tracks damage to
 * six parts and turns it into a burning wreck. Child hit-zone scripts write collider tags into
 * this component's public fields, such as motorHit or collString. Update calls HitDetect first
 * each frame to turn those tags into HP loss, speed loss, score and damage text, then resets each
 * field to "nope". Movement goes through ZigZag's jittered waypoints only while hit is false, the
 * tank is moving, tankAhead is false and the train still has hitpoints; otherwise SlowStop decays
 * the speed. Once hit is set, OnFire runs a nine-second countdown to the wreck, the crate and the
 * kill report to GameController.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Pz4_Main_scrpt : MonoBehaviour {


	public GameObject locIndikator;
	/// <summary>
	/// Last collider tag reported by a child hit zone; HitDetect acts only on the value "mine", and
	/// the field is not cleared afterwards.
	/// </summary>
	public string collString;
	private Create_tank_sc tankConstructor;
	/// <summary>
	/// "Left" for a tank spawned at x = 5, "Right" for one at x = -5; it is set to null when the
	/// tank starts turning toward the bottom, and justRotate carries the side from then on.
	/// </summary>
	private string whichSide;
	private Quaternion tankNeededRotation;
	/// <summary>
	/// Non-empty while a side-entry tank turns in place toward the bottom edge; it holds the side
	/// name and blocks forward movement until the turn ends.
	/// </summary>
	private string justRotate = string.Empty;
	/// <summary>
	/// True only for tanks spawned exactly at x = 5 or x = -5, which enter from a side.
	/// </summary>
	private bool bottomStart;
	private string vehicle = "Pz4";
	/// <summary>
	/// Destruction causes built as vehicle + part + cause, e.g. "Pz4motorFlames", passed to
	/// GameController.TanksDestroyed; every add is guarded by hit == false, so at most one entry is
	/// added.
	/// </summary>
	private List<string> listOfDestruction = new List<string>();
	public GameObject wreck;
	public GameObject hull;
	public GameObject wreckHull;
	public GameObject turret;
	public GameObject wreckTurret;
	public GameObject wreckHeat;
	/// <summary>
	/// "rare" or "common"; rolled when keepCrate goes false and read by OnFire to spawn the
	/// matching crate.
	/// </summary>
	private string kindOfCrate;
	public GameObject greenCrateIndicator;
	public GameObject greenCrate;
	public GameObject crateGreen;
	public GameObject redCrateIndicator;
	public GameObject redCrate;
	public GameObject crateRed;
	/// <summary>
	/// Stays true until a crate has been rolled for this tank, so the roll happens at most once.
	/// </summary>
	private bool keepCrate = true;
	public bool tankOnMove = true;
	/// <summary>
	/// Heading in degrees computed by ZigZag that the tank slerps toward.
	/// </summary>
	private float whereToGoNow;
	public bool hit;
	private string destructedTo = string.Empty;
	public GameObject Detonation;
	public GameObject detonationAirstrike;
	private Vector3 Right_Track_Dust;
	private Vector3 Left_Track_Dust;
	private string stringHitText = string.Empty;
	private float slowStopTimer = 0.05f;
	public bool _ImOnFire;
	/// <summary>
	/// Drive speed in units per second; hits scale it down, and a value under 0.05 counts as
	/// stopped.
	/// </summary>
	public float tankSpeed;
	/// <summary>
	/// Speed snapshot taken when the tank stops, then decayed by SlowStop so the tank coasts.
	/// </summary>
	public float actualSpeed;
	private float directionChangeTimer = 1f;
	private float rotationChangeTimer = 0.1f;
	public string destructedBy;
	public bool hEShellDamage;
	private bool heReported;
	public bool deathInFlames;
	private bool slowdown;
	public Vector3 tankDestination;
	/// <summary>
	/// Short-term waypoint: tankDestination with random x jitter, renewed by ZigZag.
	/// </summary>
	private Vector2 momentalTankDestination;
	public bool airStrike;
	/// <summary>
	/// Set while overlapping a Trap or another Tank; it blocks forward movement but not turning.
	/// </summary>
	private bool tankTrap;
	private GameController gameController;
	public bool tankAhead;
	public int tanksDestroyed;

	//apc crew endurance
	public int aPEndurance = 7;

	//Vlastnosti jednotlivych pocistacu
	public int ammorackHP = 1;
	/// <summary>
	/// Each part's hit field holds a collider tag written by a child hit zone until HitDetect reads
	/// it; the PTS values are awarded only for DetCol hits made before the tank is hit.
	/// </summary>
	public string ammorackHit = "nope";
	private int ammorackPTS = 20;
	public int turretHP = 2;
	public string turretHit = "nope";
	private int turretPTS = 10;
	public int hullHP = 3;
	public string hullHit = "nope";
	private int hullPTS = 6;
	public int motorHP = 2;
	public string motorHit = "nope";
	private int motorPTS = 10;
	public int leftTrackHP = 2;
	public string leftTracktHit = "nope";
	private int leftTrackPTS = 5;
	public int rightTrackHP = 2;
	public string rightTrackHit = "nope";
	private int rightTrackPTS = 5;
	/// <summary>
	/// Time.time at which OnFire destroys the tank; set to nine seconds after hit.
	/// </summary>
	private float destructionTimer;
	/// <summary>
	/// Limits the retarget of a top-entry tank near y = 2 to a single time.
	/// </summary>
	private bool directionChanged;
	private float randomRotate;
	private int randomRotateDice;


	void Start () {

		//Pripojeni k Game Controlleru
		GameObject GC = GameObject.FindWithTag("GameController");
		if (GC != null) {
		gameController = GC.GetComponent<GameController>();
		}
		if (GC == null) {
			Debug.Log("Nemuzu najit objekt Game Controller!");
		}

		// Pripojeni k tank konstruktoru
		GameObject TC = GameObject.FindGameObjectWithTag("tankconstructor");
		if (TC != null) {
			tankConstructor = TC.GetComponent<Create_tank_sc>();
		}
		if (TC == null) {
			Debug.Log("Nemuzu najit objekt Tank Constructor!");
		}

		//ZigZagu
		if (transform.position.x == 5 || transform.position.x == -5) {
			bottomStart = true;
			if (transform.position.x == 5) {
				whichSide = "Left";
			} else {
				whichSide = "Right";
			}
			Instantiate(locIndikator,transform);
			Vector2 buttomTankDestination;
			if (whichSide == "Left") {
				// A tank entering at x = 5 heads for an x between 0.5 and 2 on its own row, so it
				// stops short of the centre.
				buttomTankDestination = new Vector2(Random.Range(2f, 0.5f), transform.position.y);
			} else  {
				buttomTankDestination = new Vector2(Random.Range(-2f, -0.5f), transform.position.y);
			}
			tankDestination = buttomTankDestination;
		} else {
			// Top-entry tanks aim at a random x within ±2.3 on y = -7.
			tankDestination = new Vector2(Random.Range(-2.3f, 2.3f), -7);
		}

		transform.rotation = Quaternion.identity;
		// Angle is atan2 of spawn minus destination, in degrees, less 90. Example: spawn (0, 7) to
		// (0, -7) gives atan2(14, 0) = 90, so 0°; spawn (5, 3) to (1, 3) gives atan2(0, 4) = 0, so
		// -90°.
		transform.Rotate(Vector3.forward, Mathf.Atan2(transform.position.y - tankDestination.y, transform.position.x - tankDestination.x) * 180.0f / Mathf.PI - 90);

	}

	// Update is called once per frame
	void Update () {
		
		// Runs first so damage written by the hit zones' trigger callbacks is applied before this
		// frame's movement.
		HitDetect();
		 
		//Pokud pancir nemuze jet rychleji nez 0,05, da se rict, ze stoji
		if (tankSpeed < 0.05) {
			tankOnMove = false;
		}

		//Pokud vlak nema hp, vsechny tanky se zastavi
		if (GameObject.Find("Armored Train").GetComponent<Train_Move_sc>().hitpoints <= 0) {
			SlowStop();
		}

		// slowdown is cleared while driving so that a later stop takes a fresh speed snapshot.
		if (!hit && tankOnMove == true && tankAhead == false && GameObject.Find("Armored Train").GetComponent<Train_Move_sc>().hitpoints > 0) {

			slowdown = false;
			ZigZag();

			if (bottomStart == true) {
				if (justRotate == string.Empty) {
					Quaternion newRotation = Quaternion.AngleAxis(whereToGoNow, Vector3.forward);
					// Turn rate scales with speed; the added 0.5 keeps a nearly stopped tank
					// turning.
					transform.rotation = Quaternion.Slerp (transform.rotation, newRotation, (tankSpeed + 0.5f) * Time.deltaTime);
				} else {
					// Turning phase uses atan2(dx, dy) with no offset. Example: tank at (1, 0)
					// with destination (1, -7) gives atan2(0, 7) = 0°, which is why the turn ends
					// near 0/360 below.
					Quaternion newRotation = Quaternion.AngleAxis(Mathf.Atan2(transform.position.x - tankDestination.x, transform.position.y  - tankDestination.y) * 180.0f / Mathf.PI, Vector3.forward);
					transform.rotation = Quaternion.Slerp (transform.rotation, newRotation, (tankSpeed + 0.25f) * Time.deltaTime);
				}
				// No forward movement while trapped or while turning in place.
				if (tankTrap == false && justRotate == string.Empty) {
					transform.position = Vector2.MoveTowards (transform.position, momentalTankDestination, tankSpeed * Time.deltaTime);
				}


				if (justRotate != string.Empty) {
					float zmenaZ = transform.rotation.eulerAngles.z;
					float calcZmenaZ = zmenaZ - tankNeededRotation.eulerAngles.z;
					// eulerAngles.z lies in 0–360, so a left turn ends at 355 or above and a right
					// turn at 5 or below; the tank constructor's flank flag for that side is then
					// cleared and its arrows recoloured.
					if ((justRotate == "Left" && Mathf.Abs(zmenaZ) >= 355) || (justRotate == "Right" && Mathf.Abs(zmenaZ) <= 5)) {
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

				// Turn point: within 0.5 of the destination x on the approach side. The
				// destination drops to y = -7, justRotate takes the side, and clearing whichSide
				// makes this fire once.
				if ((whichSide == "Left" && transform.position.x <= tankDestination.x + 0.5f) || (whichSide == "Right" && transform.position.x >= tankDestination.x - 0.5f)) {
					tankDestination.y = -7;
					Vector3 moveDirection = (tankDestination - transform.position).normalized;
					tankNeededRotation = Quaternion.LookRotation(moveDirection);
					print ("Do justRotate jde: " + whichSide);
					justRotate = whichSide;
					whichSide = default (string);
				}
			} else {
				Quaternion newRotation = Quaternion.AngleAxis(whereToGoNow, Vector3.forward);
				transform.rotation = Quaternion.Slerp (transform.rotation, newRotation, (tankSpeed + 1) * Time.deltaTime);
				if (tankTrap == false) {
					transform.position = Vector2.MoveTowards(transform.position, momentalTankDestination, tankSpeed * Time.deltaTime);
					// Below y = 2 a top-entry tank picks one new bottom target; tanks beyond ±2
					// get a narrower ±1.5 range.
					if (transform.position.y < 2 && directionChanged != true) {
						directionChanged = true;
						tankDestination = new Vector2(Random.Range(-2.3f, 2.3f), -7);
						if (transform.position.x > 2.0f || transform.position.x < -2.0f) {
							tankDestination = new Vector2(Random.Range(-1.5f, 1.5f), -7);
							Debug.Log ("Tank prilis u okraje! Cilovy bod adekvatne zmenen na " + tankDestination.x);
						}
					}
				}
			}
		}

		// On the first frame the tank counts as stopped, its speed is copied to actualSpeed for
		// SlowStop to decay.
		if (tankOnMove == false && slowdown == false) {
			slowdown = true;
			actualSpeed = tankSpeed;
		}
		if (slowdown == true && actualSpeed > 0) {
			SlowStop();

		}

		// Starts the burn once: destructionTimer becomes now + 9 s, and slowdown makes SlowStop
		// coast the tank.
		if (hit == true && _ImOnFire == false) {
			slowdown = true;
			_ImOnFire = true;
			destructionTimer = Time.time + 9;
		}
		// OnFire and Remover run every frame, whatever the movement state.
		OnFire();

		Remover();
				
	}

	/// <summary>
	/// Each part block reads its field, applies HP, speed and score changes, and resets the field
	/// to "nope" so one collision counts once. The first part to reach 0 HP sets hit, records the
	/// cause and sets the matching child's hit flag.
	/// </summary>
	void HitDetect() {
		
		//Pokud na pancir z miny dopadne detonace, pancir se znici
		if (collString == "mine" && hit == false) {
			hit = true;
			destructedBy = collString;
			destructedTo = vehicle + "hull" + collString;
			listOfDestruction.Add(destructedTo);
			destructedTo = string.Empty;
			// A mine destroys the tank at once and starts the turret zone's hit effect.
			gameObject.GetComponentInChildren<Pz4_TurretHit_scrpt>().hit = true;
			Instantiate(Detonation,transform.position,Quaternion.identity);
			keepCrate = false;
			// Random.Range(1, 5) on ints yields 1–4, so a rare crate has a one-in-four chance.
			int kindOfActualCrate = Random.Range(1,5); 
			if (kindOfActualCrate == 4) {
				kindOfCrate = "rare";
				Instantiate(redCrateIndicator, transform.position,Quaternion.identity);
			} else {
				kindOfCrate = "common";
				Instantiate(greenCrateIndicator, transform.position,Quaternion.identity);
			}
		}

		//Pokud primo na pancir dopadne granat nebo byl detonovan na neprate v okoli
		if (ammorackHit == "DetCol" || ammorackHit == "TankProjectile" || ammorackHit == "Airstrike") {

			// Points are paid only before the tank is hit; an airstrike gives a flat 10 and spawns
			// its own explosion.
			if (ammorackHit == "DetCol" && hit == false) {
				gameController.AddScore(ammorackPTS);
				stringHitText = stringHitText + "Ammorack +" + ammorackPTS + "pts.\n";
			} else if (ammorackHit == "Airstrike" && hit == false) {
				Instantiate(detonationAirstrike,transform.position,transform.rotation);
				gameController.AddScore(10);
			}
			ammorackHP = ammorackHP - 1;
			// Every ammorack hit halves the speed, e.g. 0.4 to 0.2; with the default 1 HP the
			// first hit destroys the tank.
			tankSpeed = tankSpeed - (tankSpeed / 2);
			if (ammorackHP <= 0) {
				if (hit == false) {
					hit = true;
					destructedBy = ammorackHit;
					destructedTo = vehicle + "ammorack" + ammorackHit;
					listOfDestruction.Add(destructedTo);
					destructedTo = string.Empty;
					gameObject.GetComponentInChildren<Pz4_AmmorackHit_scrpt>().hit = true;
				}
			} 
			ammorackHit = "nope";
		}

		if (turretHit == "DetCol" || turretHit == "TankProjectile") {
			if (turretHit == "DetCol" && hit == false) {
				gameController.AddScore(turretPTS);
				stringHitText = stringHitText + "Turret +" + turretPTS + "pts.\n";
			}
			turretHP = turretHP - 1;
			// Each turret hit also halves the traverse speed on the child Pz4_Turret_scrpt.
			gameObject.GetComponentInChildren<Pz4_Turret_scrpt>().turretSpeed = gameObject.GetComponentInChildren<Pz4_Turret_scrpt>().turretSpeed/2;
			if (turretHP <= 0) {
				if (hit == false) {
					hit = true;
					destructedBy = turretHit;
					destructedTo = vehicle + "turret" + turretHit;
					listOfDestruction.Add(destructedTo);
					destructedTo = string.Empty;
					gameObject.GetComponentInChildren<Pz4_TurretHit_scrpt>().hit = true;
				}
			} 
			turretHit = "nope";
		}

		// Pokud dopadl HE Shell na vez, snizuj pocitadlo HP az do zniceni
		if (turretHit == "HEShell") {
			hEShellDamage = true;
			// HE shells wear the turret down to 1 HP but never destroy it; speed drops to about
			// 23% (1 - 1/1.3), e.g. 1.0 to 0.23.
			if (turretHP > 1) {
				turretHP -= 1;
			}
			tankSpeed = tankSpeed - (tankSpeed/1.3f);
			gameObject.GetComponentInChildren<Pz4_Turret_scrpt>().turretSpeed = gameObject.GetComponentInChildren<Pz4_Turret_scrpt>().turretSpeed/2;
			turretHit = "nope";
		}

		if (motorHit == "DetCol" || motorHit == "TankProjectile" || motorHit == "AP20" || motorHit == "Flames") {
			if (motorHit == "DetCol" && hit == false) {
				gameController.AddScore(motorPTS);
				stringHitText = stringHitText + "Motor +" + motorPTS + "pts.\n";
			}
			// AP20 and Flames skip the normal HP loss: AP20 wears the shared endurance and keeps
			// 90% of the speed, while Flames zeroes the motor outright.
			if (motorHit == "AP20" || motorHit == "Flames") {
				if (motorHit == "AP20") {
					aPEndurance -= 1;
					tankSpeed = tankSpeed * 0.9f;
					if (aPEndurance <= 0) {
						motorHP = 0;
					}
				} else {
					if (motorHit == "Flames") {
						motorHP = 0;
						if (deathInFlames == false && hit == false) {
							// Flame-kill bonus is the sum of all part points: 20 + 10 + 6 + 10 + 5
							// + 5 = 56. It is checked before hit is set below, so it is paid once
							// per tank.
							int bonusPoints = ammorackPTS + motorPTS + hullPTS + turretPTS + leftTrackPTS + rightTrackPTS;
							gameController.AddScore(bonusPoints);
							stringHitText += "Bonus +" + bonusPoints + "pts.\n";
							deathInFlames = true;
							gameController.Counter("flamesdeath", 1);
						}
					}
				}
			} else {
				motorHP -= 1;
				tankSpeed = tankSpeed - (tankSpeed/2);
			}
			if (motorHP <= 0) {
				if (hit == false) {
					hit = true;
					destructedBy = motorHit;
					destructedTo = vehicle + "motor" + motorHit;
					print (destructedTo);
					listOfDestruction.Add(destructedTo);
					destructedTo = string.Empty;
					gameObject.GetComponentInChildren<Pz4_MotorHit_scrpt>().hit = true;
				}
			}
			motorHit = "nope";
		}

		if (hullHit == "DetCol" || hullHit == "TankProjectile" || hullHit == "AP20") {
			if (hullHit == "DetCol" && hit == false) {
				gameController.AddScore(hullPTS);
				stringHitText = stringHitText + "Hull +" + hullPTS + "pts.\n";
			}
			// An AP20 hit before destruction wears endurance, keeps 90% of the speed and pays 2
			// points; every other case, including AP20 after hit, costs one hull HP and halves the
			// speed.
			if (hullHit == "AP20" && hit == false) {
				aPEndurance -= 1;
				tankSpeed = tankSpeed * 0.9f;
				gameController.AddScore(2);
				stringHitText +="2pts.\n";
				if (aPEndurance <= 0) {
					hullHP = 0;
				}
			} else {
				hullHP -= 1;
				tankSpeed = tankSpeed - (tankSpeed/2);
			}
			if (hullHP <= 0) {
				if (hit == false) {
					hit = true;
					destructedBy = hullHit;
					destructedTo = vehicle + "hull" + hullHit;
					print (destructedTo);
					listOfDestruction.Add(destructedTo);
					destructedTo = string.Empty;
					gameObject.GetComponentInChildren<Pz4_HullHit_scrpt>().hit = true;
				}
			}
			hullHit = "nope";
		}

		//Pokud pancir odpali levy pas, snizi mu to rychlost
		if (leftTracktHit == "DetCol" || leftTracktHit == "TankProjectile" || leftTracktHit == "AP20") {
			if (leftTracktHit == "DetCol" && hit == false) {
				gameController.AddScore(leftTrackPTS);
				stringHitText = stringHitText + "Left Track +" + leftTrackPTS + "pts.\n";
			}
			// AP20 on a track cuts speed to 70% per hit, e.g. 0.5 to 0.35, and adds a
			// track-damaged line.
			if (leftTracktHit == "AP20") {
				aPEndurance -= 1;
				if (aPEndurance <= 0) {
					leftTrackHP = 0;
				}
				tankSpeed = tankSpeed * 0.7f;
				print (tankSpeed);
				stringHitText = stringHitText + "Track damaged!\n";
			}
			else {
				leftTrackHP -= 1;
				tankSpeed = tankSpeed - (tankSpeed/2);
			}
			// A dead track sets speed to 0, which makes Update mark the tank as stopped, but hit
			// stays false, so the tank sits still instead of burning.
			if (leftTrackHP <= 0) {
				if (hit == false) {
					tankSpeed = 0;
				}
			}
			leftTracktHit = "nope";
		}

		// Pokud dopadl HE Shell na levy pas, snizuj pocitadlo HP az do 1
		if (leftTracktHit == "HEShell") {
			hEShellDamage = true;
			// An HE shell sets the track to 1 HP rather than subtracting, leaving it one hit from
			// failure without destroying it.
			leftTrackHP = 1;
			tankSpeed = tankSpeed - (tankSpeed/2);
			leftTracktHit = "nope";
		}

		//Pokud pancir odpali pravy pas, snizi mu to rychlost
		if (rightTrackHit == "DetCol" || rightTrackHit == "TankProjectile" || rightTrackHit == "AP20") {
			if (rightTrackHit == "DetCol" && hit == false) {
				gameController.AddScore(rightTrackPTS);
				stringHitText = stringHitText + "Right Track +" + rightTrackPTS + "pts.\n";
			}
			if (rightTrackHit == "AP20") {
				aPEndurance -= 1;
				if (aPEndurance <= 0) {
					rightTrackHP = 0;
				}
				tankSpeed = tankSpeed * 0.7f;
				print (tankSpeed);
				stringHitText = stringHitText + "Track damaged!\n";
			}
			else {
				rightTrackHP -= 1;
				tankSpeed = tankSpeed - (tankSpeed/2);
			}
			if (rightTrackHP <= 0) {
				if (hit == false) {
					tankSpeed = 0;
				}
			}
			rightTrackHit = "nope";
		}

		// Pokud dopadl HE Shell na pravy pas, snizuj pocitadlo HP az do 1
		if (rightTrackHit == "HEShell") {
			hEShellDamage = true;
			rightTrackHP = 1;
			tankSpeed = tankSpeed - (tankSpeed/2);
			rightTrackHit = "nope";
		}

		//Pokud pouzil HE Shell, pancir zapne itezni kourani
		if (hEShellDamage == true) {
			// Any HE damage stops the tank and rolls a crate if the tank is not already burning;
			// GameController is told about HE damage once per tank.
			tankOnMove = false;
			if (keepCrate == true && _ImOnFire == false) {
				keepCrate = false;
				int kindOfActualCrate = Random.Range(1,5); 
				if (kindOfActualCrate == 4) {
					kindOfCrate = "rare";
					Instantiate(redCrateIndicator, transform.position,Quaternion.identity);
				} else {
					kindOfCrate = "common";
					Instantiate(greenCrateIndicator, transform.position,Quaternion.identity);
				}
			}
			hEShellDamage = false;
			if (heReported == false) {
				gameController.DamagedByHE("Pz4","HEShell");
				heReported = true;
			}
		}

		// A flame kill also stops the tank and rolls the crate if none was rolled yet.
		if (deathInFlames == true) {
			tankOnMove = false;
			if (keepCrate == true) {
				keepCrate = false;
				int kindOfActualCrate = Random.Range(1,5); 
				if (kindOfActualCrate == 4) {
					kindOfCrate = "rare";
					Instantiate(redCrateIndicator, transform.position,Quaternion.identity);
				} else {
					kindOfCrate = "common";
					Instantiate(greenCrateIndicator, transform.position,Quaternion.identity);
				}
			}
		}

		//Vypise stringHitText
		if (stringHitText != string.Empty) {
			BattlefieldInfoManager.Instance.CreteDamageText(stringHitText, transform.position);
			stringHitText = string.Empty;
		}


	}

	void Remover() {
		//Pokud pancir prejde pres remover, smaz ho a nastav, ze tanky prekonaly obranu vlaku
		var tankRemover = GameObject.Find("Tank Remover").transform;
		// Only y is compared; x plays no part.
		if (gameObject.transform.position.y < tankRemover.position.y) {
			Train_Move_sc armoredTrain = GameObject.Find ("Armored Train").GetComponent<Train_Move_sc>();
			armoredTrain.tankBreached = true;
			Destroy(gameObject);
		}
	}

	void OnFire() {
		//V pripade, ze zacne pancir horet, do 5 sekund nastav vzhled na vrak
		//A po 9 sekundach vozidlo znici
		if (_ImOnFire == true) {
			// destructionTimer - 5 falls 4 s after the hit, and the inactive wreckHeat check makes
			// the sprite swap run once.
			if (Time.time > destructionTimer - 5 && wreckHeat.activeSelf == false) {
				Instantiate(Detonation,transform.position,Quaternion.identity);
				wreckHeat.SetActive(true);
				wreckHull.SetActive(true);
				wreckTurret.SetActive(true);
				hull.GetComponent<Renderer>().enabled = false;
				turret.GetComponent<Renderer>().enabled = false;
				gameObject.GetComponentInChildren<Pz4_TurretHit_scrpt>().hit = false;
				gameObject.GetComponentInChildren<Pz4_AmmorackHit_scrpt>().hit = false;
				gameObject.GetComponentInChildren<Pz4_HullHit_scrpt>().hit = false;
				gameObject.GetComponentInChildren<Pz4_MotorHit_scrpt>().hit = false;

				// Clears the tank constructor's flank flag for the side this tank entered from; a
				// side tank that has finished its turn has neither field set and clears nothing.
				if (whichSide == "Right" || justRotate == "Right") {
					tankConstructor.rightFlank = false;
					tankConstructor.RecolorArrows ();
				} else if (whichSide == "Left" || justRotate == "Left") {
					tankConstructor.leftFlank = false;
					tankConstructor.RecolorArrows ();
				}
			} 
			if (Time.time > destructionTimer) {
				Instantiate (Detonation, transform.position, Quaternion.identity);
				BattlefieldInfoManager.Instance.CreteDamageText("Panzer IV\n Destroyed!", transform.position);
				gameController.TanksDestroyed("Pz4",destructedBy, listOfDestruction);
				gameController.GetComponent<CameraShake>().Shake (0.01f, 0.2f);
				// A crate exists only if keepCrate went false; its vehicle field is set to "Pz4".
				if (keepCrate == false) {
					if (kindOfCrate == "rare") {
						crateRed = Instantiate (redCrate, transform.position, Quaternion.identity);
						crateRed.GetComponent<bonus_crate_rare>().vehicle = vehicle;
					} else {
						crateGreen = Instantiate (greenCrate, transform.position, Quaternion.identity);
						crateGreen.GetComponent<bonus_crate>().vehicle = vehicle;
					}
				}
				Instantiate (wreck, transform.position, wreck.transform.rotation);
				Destroy (gameObject);
			}
		}
	}

	/// <summary>
	/// Coasts the tank to a halt: every 0.05 s actualSpeed loses a tenth, e.g. 0.5, 0.45, 0.405,
	/// and the tank moves toward tankDestination at that speed; a tank turning in place is stopped
	/// at once.
	/// </summary>
	void SlowStop() {
		slowStopTimer -= Time.deltaTime;
		if (slowStopTimer <= 0) {
			actualSpeed -= actualSpeed / 10;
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

	/// <summary>
	/// Every 1–2 s picks a new waypoint: tankDestination.x plus up to ±1 in the upper half (y &gt;
	/// 0) or ±0.5 below, on the destination's y, with the heading computed by the same formula as
	/// Start.
	/// </summary>
	void ZigZag() {
		directionChangeTimer -= Time.deltaTime;
		if (directionChangeTimer <= 0) {
			if (transform.position.y > 0) {
				momentalTankDestination.x = tankDestination.x + Random.Range (-1.0f, 1.0f);
			} else {
				momentalTankDestination.x = tankDestination.x + Random.Range (-0.5f, 0.5f);
			}
			momentalTankDestination.y = tankDestination.y;
			whereToGoNow = Mathf.Atan2(transform.position.y - momentalTankDestination.y, transform.position.x - momentalTankDestination.x) * 180.0f / Mathf.PI - 90;
			directionChangeTimer = Random.Range(1.0f, 2.0f);
		}
		rotationChangeTimer -= Time.deltaTime;
		if (rotationChangeTimer <= 0) {
			randomRotateDice = Random.Range (1, 5);
			randomRotate = Random.Range(-0.2f, 0.2f);
			// The wobble interval shrinks as speed rises: at tankSpeed 0.2 it is 0.2–0.3 s, and at
			// 0.5 or more it is zero or negative, so a new wobble is rolled every frame.
			rotationChangeTimer = Random.Range(0.5f-tankSpeed - 0.1f,0.5f-tankSpeed);
		}
		// The dice value 1–4 picks one of four axes, and the tank rotates by the random angle of
		// at most 0.2° on each frame.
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

	//Sbira informace o stavu okolnich tanku
	//Pokud pancir prijede na konec, znici se
	void OnTriggerEnter2D(Collider2D coll) {
		// Touching another tank while still at y >= 6 removes this one.
		if (coll.tag == "Tank") {
			if (transform.position.y >= 6) {
				Destroy (gameObject);
			}
		}
		if (coll.tag == "Trap") {
			tankTrap = true;
		}
		if (coll.tag == "building") {
			// Buildings stop a tank only inside the box -2.6 < x < 2.6, -2.7 < y < 3.95.
			if (transform.position.x < 2.6) {
				if (transform.position.x > - 2.6) {
					if (transform.position.y < 3.95) {
						if (transform.position.y > -2.7) {
							tankOnMove = false;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Runs for each overlapping collider: any collider other than a Trap or Tank clears tankTrap,
	/// so with mixed overlaps the last callback decides.
	/// </summary>
	void OnTriggerStay2D(Collider2D coll) {
		if (coll.tag == "Trap" || coll.tag == "Tank") {
			tankTrap = true;
		} else {
			tankTrap = false;
		}
	}

	void OnTriggerExit2D (Collider2D coll) {
		if (coll.tag == "Trap" || coll.tag == "Tank") {
			tankTrap = false;
		}
	}
}
