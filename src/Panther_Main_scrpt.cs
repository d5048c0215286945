using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Drives one Panther toward the train, turns hit tags written by child colliders into part damage,
/// score and slowdown, then burns, leaves a wreck and crate, or reports a breach when it passes the
/// remover.
/// </summary>
public class Panther_Main_scrpt : MonoBehaviour {

public GameObject locIndikator;	//PRO DŮMEK OBA

//SCORE COUNT PRO DŮMEK
public string collString;

GameController gameController;	//SCORE COUNT PRO DŮMEK

//TANK CONSTRUCTOR A ARROWS
Create_tank_sc tankConstructor; //SCORE COUNT PRO DŮMEK
string whichSide;		//PŘIŘÍZENÍ VJEDE A VYJEDE - pamatovat si příjezd tanku
Quaternion tankNeededRotation;	//PŘIŘÍZENÍ VJEDE A VYJEDE
//TANK CONSTRUCTOR A ARROWS

//WRECK
public GameObject wreck;	//WRECK
public GameObject hull;		//WRECK
public GameObject wreckHull;	//WRECK
public GameObject turret;	//WRECK
public GameObject wreckTurret;	//WRECK
public GameObject wreckHeat;	//WRECK

//BONUSOVÁ BEDNA
string kindOfCrate;		//BONUSOVÁ BEDNA
public GameObject greenCrateIndicator;	//BONUSOVÁ BEDNA
public GameObject greenCrate;           //BONUSOVÁ BEDNA	//INSTANTIATION ASSIGNMENT
public GameObject crateGreen;		//BONUSOVÁ BEDNA
public GameObject redCrateIndicator;	//BONUSOVÁ BEDNA
public GameObject redCrate;		//BONUSOVÁ BEDNA	//INSTANTIATION ASSIGNMENT
public GameObject crateRed;		//BONUSOVÁ BEDNA
//BONUSOVÁ BEDNA

//PŘIŘÍZENÍ VJEDE A VYJEDE
float whereToGoNow;
//PŘIŘÍZENÍ VJEDE A VYJEDE



public bool hit;


private bool slowdown;		//POMALÝ CÍLE
public GameObject Detonation;
public GameObject detonationAirstrike;
Vector3 Right_Track_Dust;		//PRO TRACK DUST
Vector3 Left_Track_Dust;		//PRO TRACK DUST
public bool _ImOnFire;
public float tankSpeed;
public float actualSpeed;
public string destructedBy;
public bool hEShellDamage;
bool heReported;		//HE SHELL COUNT PRO DÚMEK

public bool deathInFlames;   //FLAMES DEATH PRO DŮMEK

public Vector3 tankDestination;
Vector2 momentalTankDestination;
public bool airStrike;

bool tankTrap;

//ZIG-ZAG
string justRotate = string.Empty;
//ZIG-ZAG


//KONEC OHLÁSKA
float destructionTimer;
//KONEC OHLÁSKA

//ROTACE ZNIČENÍ
float randomRotate;
int randomRotateDice;


string vehicle = "Panther";
List<string> listOfDestruction = new List<string>();

//ROTACE ZNIČENÍ

//BODY ZA NIČENÍ DÍLŮ

string destructedTo = string.Empty; //ELIMINACE DUPLICIT
public int aPEndurance = 12; //TEMPORÁRNÍ - ŠASK NA HULL!!!

string stringHitText = string.Empty;
bool keepCrate = true;   //OMEZENÍ JEDNOHO SPAWNU BONUSOVÉ BEDNY (NEMĚŇ JAK CHCEŠ VÍCE OHLÁŠEK)

public bool tankOnMove = true;
float slowStopTimer = 0.05f;

public int tanksDestroyed;

//BODY ZA NIČENÍ DÍLŮ

//HP JEDNOTLIVÝCH DÍLŮ TANKU
public int ammorackHP = 1;
public string ammorackHit = "nope";
int ammorackPTS = 40;
public int turretHP = 3;
public string turretHit = "nope";
int turretPTS = 20;
public int hullHP = 4;
public string hullHit = "nope";
int hullPTS = 15;
public int motorHP = 3;
public string motorHit = "nope";
int motorPTS = 20;
public int leftTrackHP = 3;
public string leftTracktHit = "nope";
int leftTrackPTS = 10;
public int rightTrackHP = 3;
public string rightTrackHit = "nope";
int rightTrackPTS = 10;
//HP TANKU KONEC

float directionChangeTimer =1;
float rotationChangeTimer = 0.1f;

public bool tankAhead;

	void Start () {

	momentalTankDestination = tankDestination;	//Panther cíl

		GameObject gameControllerObject = GameObject.FindWithTag ("GameController");
		if (gameControllerObject != null)
		{
			gameController = gameControllerObject.GetComponent <GameController>();
		}
		if (gameControllerObject == null)
		{
			Debug.Log ("Nemuzu najit objekt Game Controller!");
		}


		GameObject tankconstructor = GameObject.FindGameObjectWithTag("tankconstructor");	//SCORE COUNT PRO DŮMEK
		{
			if (tankconstructor != null)
			{
				tankConstructor = tankconstructor.GetComponent <Create_tank_sc>();
			}
			if (tankconstructor == null)
			{
				Debug.Log ("Nemuzu najit objekt Tank Constructor!");
			}

		}	//SCORE COUNT PRO DŮMEK


		//PŘIŘÍZENÍ VJEDE A VYJEDE

		Vector2 tankPosition = transform.position;

		// Exact x of 5 or -5 marks a side entry; such a tank first drives across to an x between
		// 0.5 and 2 from centre, then turns down toward y = -7.
		if(tankPosition.x == 5 || tankPosition.x == -5)		//PRO TĚMI VJEZDY
		{
			if(tankPosition.x == 5){
				whichSide = "Left";
			}
			else{
				whichSide = "Right";	//DŮMEK
			}
		Instantiate(locIndikator, transform);
		Vector2 generedTankPosition;
			if(whichSide == "Left"){
				// Random.Range accepts reversed bounds, so this still yields a value between 0.5
				// and 2.
				generedTankPosition = new Vector2(Random.Range(2f, 0.5f), transform.position.y);
			}
			else{
				generedTankPosition = new Vector2(Random.Range(-2f, -0.5f), transform.position.y);
			}	//DŮMEK
		tankDestination = generedTankPosition;
		}
		else
		{
		Vector2 generedTankPosition = new Vector2(Random.Range(-2.3f, 2.3f), 0);

		tankDestination = new Vector2(generedTankPosition.x, -7);
		}
		transform.rotation = Quaternion.identity;
		// Atan2 of the offset from the destination, minus 90 degrees, points the sprite's up axis
		// at the destination; e.g. a destination straight below gives 90 - 90 = 0.
		transform.Rotate(Vector3.forward, Mathf.Atan2(transform.position.y-tankDestination.y, transform.position.x-tankDestination.x)*180/ Mathf.PI - 90);
		//PŘIŘÍZENÍ VJEDE A VYJEDE


	}


	void Update () {

		HitDetect();


		//POKUD MÁ TANK SPEED Z EJÁBY NULU
		if(tankSpeed < 0.05)
		{
			tankOnMove = false;
		}



		// Once the train has no hitpoints every tank coasts to a stop instead of driving on.
		if(GameObject.Find("Armored Train").GetComponent<Train_Move_sc>().hitpoints <= 0){
			SlowStop();
		}

		//JEDE TO!
		if(!hit && tankOnMove && !tankAhead &&GameObject.Find("Armored Train").GetComponent<Train_Move_sc>().hitpoints > 0)
		{

		slowdown = false;
		ZigZag();

		// While justRotate is set the tank only turns toward tankDestination and does not move;
		// position advances only in the zig-zag branch below.
		if(justRotate == string.Empty){	//ZIG-ZAG
			Quaternion zigZagRot = Quaternion.AngleAxis(whereToGoNow, Vector3.forward);
			transform.rotation = Quaternion.Slerp(transform.rotation, zigZagRot, (tankSpeed + 0.5f) * Time.deltaTime);
		}	//ZIG-ZAG

		else
			{
			Quaternion zigZagRot = Quaternion.AngleAxis(Mathf.Atan2(transform.position.x-tankDestination.x, transform.position.y-tankDestination.y)* 180 / Mathf.PI, Vector3.forward);
			transform.rotation = Quaternion.Slerp(transform.rotation, zigZagRot, (tankSpeed + 0.25f) * Time.deltaTime);
			}

			if(!tankTrap && justRotate == string.Empty)
			{
				transform.position = Vector2.MoveTowards(transform.position, momentalTankDestination, tankSpeed * Time.deltaTime);
			}
			
			if(justRotate != string.Empty){
				float currentRot = transform.rotation.eulerAngles.z;
				float currentNeededRotErr = currentRot - tankNeededRotation.eulerAngles.z;

			// Side entries end their turn when the z angle nears 0 from either side (at least 355
			// or at most 5 degrees); the flank arrow is then cleared on the constructor.
			if( justRotate == "Left" && Mathf.Abs(currentRot) >= 355 || justRotate == "Right" && Mathf.Abs(currentRot) <= 5){
				if(justRotate == "Right"){
					tankConstructor.rightFlank = false;
					tankConstructor.RecolorArrows();
				}
				else{
					tankConstructor.leftFlank = false;
					tankConstructor.RecolorArrows();
				}

				justRotate = string.Empty;
			}
		    }

			// Reaching within 0.5 of the side target x retargets to y = -7 and starts the turn;
			// whichSide is nulled so this fires only once.
			if((whichSide == "Left" && transform.position.x <= tankDestination.x + 0.5f) || (whichSide == "Right" && transform.position.x >= tankDestination.x - 0.5f)){
				tankDestination.y = -7;
				Vector3 directionToTarget = (tankDestination - transform.position).normalized;
    			tankNeededRotation = Quaternion.LookRotation(directionToTarget);

				print("Do justRotate jde: " + whichSide);
				justRotate = whichSide;
				whichSide = null;
			}
		}
		// actualSpeed is captured once when movement stops, so SlowStop decays from the speed the
		// tank had at that moment.
		if(!tankOnMove && !slowdown){
			slowdown = true;
			actualSpeed = tankSpeed;
		}
			
		if(slowdown && actualSpeed > 0)
		{
			SlowStop();
		}
		
		if(hit && !_ImOnFire)
		{
			slowdown = true;
			_ImOnFire = true;	
			// The burn lasts 9 seconds; OnFire swaps to the wreck at 4 seconds and removes the
			// tank at 9.
			destructionTimer = Time.time + 9;
		}

	OnFire();
	Remover();
	}

	void HitDetect()
	{
		
	//INSTANTIATION EXPLOZE VERZE A GET MŊMENTALNÍ POZICE TANKU


	if(collString == "mine" && !hit)
		{
			hit = true;
			destructedBy = collString; //PODRUHÉ PŘED ÚPRAVU VOLÁNÍ DESTRUCTED BY V HLAVNÍM SKRYPTU
			destructedTo = vehicle + "hull" + collString; //VOLÁNÍ DESTRUCTED BY V HLAVNÍM SKRYPTU
			listOfDestruction.Add(destructedTo);	//VOLÁNÍ DESTRUCTED BY V HLAVNÍM SKRYPTU
			destructedTo = string.Empty;	//VOLÁNÍ DESTRUCTED BY V HLAVNÍM SKRYPTU

			gameObject.GetComponentInChildren<Panther_TurretHit_scrpt>().hit = true;
			Instantiate(Detonation, transform.position, Quaternion.identity);

			
			
			keepCrate = false;	//BONUSOVÁ BEDNIČKA
			int crateDice = Random.Range(1, 5); 
			if(crateDice == 4){
				kindOfCrate = "rare";
				Instantiate(redCrateIndicator, transform.position, Quaternion.identity);	//BONUSOVÁ BEDNIČKA
			}
			else{
				kindOfCrate = "common";
				Instantiate(greenCrateIndicator, transform.position, Quaternion.identity);	//BONUSOVÁ BEDNIČKA
			}

		}

	//AMMORACK HIT a AMMORACK HP

	if (ammorackHit == "DetCol" || ammorackHit == "TankProjectile" || ammorackHit == "Airstrike") {

		// Score and hit text are only given for DetCol hits on a tank not yet destroyed; other hit
		// kinds still cost HP and speed.
		if(ammorackHit == "DetCol" && !hit){
			gameController.AddScore(ammorackPTS);	//PTS SCORE A STREJT TEXT COUNT
			stringHitText = stringHitText + "Ammorack +" + ammorackPTS + "pts.\n";	//PTS SCORE A STREJT TEXT COUNT
		}
		if(ammorackHit == "Airstrike" && !hit){
			Instantiate(detonationAirstrike, transform.position, transform.rotation);
			gameController.AddScore(10);	//AIRSTRIKE SCORE
		}

		ammorackHP = ammorackHP - 1;

		// Every ammorack hit halves speed, e.g. 0.4 becomes 0.2.
		tankSpeed = tankSpeed - (tankSpeed / 2);

		if(ammorackHP <= 0 && !hit)
		{
			hit = true;
			destructedBy = ammorackHit; //PODRUHÉ PŘED ÚPRAVU VOLÁNÍ DESTRUCTED BY V HLAVNÍM SKRYPTU
			destructedTo = vehicle + "ammorack" + ammorackHit;	//VOLÁNÍ DESTRUCTED BY V HLAVNÍM SKRYPTU
			Debug.Log(destructedTo);	//VOLÁNÍ DESTRUCTED BY V HLAVNÍM SKRYPTU (dělá divy)
			listOfDestruction.Add(destructedTo);	//VOLÁNÍ DESTRUCTED BY V HLAVNÍM SKRYPTU
			destructedTo = string.Empty;	//VOLÁNÍ DESTRUCTED BY V HLAVNÍM SKRYPTU

			gameObject.GetComponentInChildren<Panther_AmmorackHit_scrpt>().hit = true;
		}

		// Hit fields are reset to "nope" after handling so a single trigger is counted once.
		ammorackHit = "nope";
	}

	//TURRET HIT a TURRET HP

	if (turretHit == "DetCol" || turretHit == "TankProjectile") {

		if(turretHit == "DetCol" && !hit){	//PTS SCORE A STREJT TEXT COUNT
			gameController.AddScore(turretPTS);	//PTS SCORE A STREJT TEXT COUNT
			stringHitText = stringHitText + "Turret +" + turretPTS + "pts.\n";	//PTS SCORE A STREJT TEXT COUNT
		}
		turretHP = turretHP - 1;	
		gameObject.GetComponentInChildren<Panther_Turret_scrpt>().turretSpeed = gameObject.GetComponentInChildren<Panther_Turret_scrpt>().turretSpeed / 1.5f;

		if(turretHP <= 0 && !hit){
			hit = true;
			destructedBy = turretHit; //PODRUHÉ PŘED ÚPRAVU VOLÁNÍ DESTRUCTED BY V HLAVNÍM SKRYPTU
			destructedTo = vehicle + "turret" + turretHit;	//VOLÁNÍ DESTRUCTED BY V HLAVNÍM SKRYPTU
			Debug.Log(destructedTo);	//VOLÁNÍ DESTRUCTED BY V HLAVNÍM SKRYPTU (dělá divy)
			listOfDestruction.Add(destructedTo);	//VOLÁNÍ DESTRUCTED BY V HLAVNÍM SKRYPTU
			destructedTo = string.Empty;	//VOLÁNÍ DESTRUCTED BY V HLAVNÍM SKRYPTU

			gameObject.GetComponentInChildren<Panther_TurretHit_scrpt>().hit = true;
		}
		turretHit = "nope";
	}

	// HE on the turret never drops turretHP below 1, so it cannot destroy the tank; it cuts speed
	// to about 9% (x - x/1.1).
	if (turretHit == "HEShell")
	{
		hEShellDamage = true;
		if(turretHP > 1){
			turretHP--;}
		tankSpeed = tankSpeed - (tankSpeed / 1.1f);
		gameObject.GetComponentInChildren<Panther_Turret_scrpt>().turretSpeed = gameObject.GetComponentInChildren<Panther_Turret_scrpt>().turretSpeed / 2;
		turretHit = "nope";
	}
	//TURRET HP KONEC

	//HEDAMAGE
	if (hEShellDamage && !heReported)
	{
		heReported = true;
		gameController.DamagedByHE("Panther", "HEShell");	//HE SHELL COUNT PRO DÚMEK
	}

	//MOTOR HIT a MOTOR HP

	if (motorHit == "DetCol" || motorHit == "TankProjectile" || motorHit == "AP20" || motorHit == "Flames") {

		if(motorHit == "DetCol" && !hit){
			gameController.AddScore(motorPTS);	//PTS SCORE A STREJT TEXT COUNT
			stringHitText = stringHitText + "Motor +" + motorPTS + "pts.\n";	//PTS SCORE A STREJT TEXT COUNT
		}
		// AP20 hits share one aPEndurance pool of 12 across motor, hull and tracks; the part only
		// dies when the shared pool is spent.
		if(motorHit == "AP20" || motorHit == "Flames")
		{
			if(motorHit == "AP20"){
			aPEndurance = aPEndurance - 1;
			tankSpeed = tankSpeed * 0.9f;		
			
				if(aPEndurance <= 0){motorHP = 0;}
			}
			if(motorHit == "Flames"){
				motorHP = 0;
								if(!deathInFlames && !hit){
					// A flame kill awards the sum of all part points once, 115 with the current
					// values; deathInFlames guards against paying again.
					int _ImOnFireBonus = ammorackPTS + motorPTS + hullPTS + turretPTS + leftTrackPTS + rightTrackPTS;
					gameController.AddScore(_ImOnFireBonus);
					stringHitText = stringHitText + "Bonus +" + _ImOnFireBonus + "pts.\n";
				deathInFlames = true;	//FLAMES DEATH PRO DŮMEK
				gameController.Counter("flamesdeath", 1);
				}
			}
		}else{
		motorHP = motorHP - 1;
		tankSpeed = tankSpeed - (tankSpeed / 2);
		}
		if(motorHP <= 0 && !hit)
		{
			hit = true;
			destructedBy = motorHit; //PODRUHÉ PŘED ÚPRAVU VOLÁNÍ DESTRUCTED BY V HLAVNÍM SKRYPTU
			destructedTo = vehicle + "motor" + motorHit;
			Debug.Log(destructedTo);//VOLÁNÍ DESTRUCTED BY V HLAVNÍM SKRYPTU (dělá divy)
			listOfDestruction.Add(destructedTo);	//VOLÁNÍ DESTRUCTED BY V HLAVNÍM SKRYPTU
			destructedTo = string.Empty;	//VOLÁNÍ DESTRUCTED BY V HLAVNÍM SKRYPTU

			gameObject.GetComponentInChildren<Panther_MotorHit_scrpt>().hit = true;
		}
	motorHit = "nope";
	}


	//HULL HIT a HULL HP

	if (hullHit == "DetCol" || hullHit == "TankProjectile" || hullHit == "AP20") {
		if(hullHit == "DetCol" && !hit){
			gameController.AddScore(hullPTS);	//PTS SCORE A STREJT TEXT COUNT
			stringHitText = stringHitText + "Hull +" + hullPTS + "pts.\n";	//PTS SCORE A STREJT TEXT COUNT
		}
		// An AP20 hit on an already destroyed tank falls into the else branch and costs hullHP and
		// half the speed instead.
		if(hullHit == "AP20" && !hit){
			aPEndurance = aPEndurance - 1;
			tankSpeed = tankSpeed * 0.9f;
			gameController.AddScore(2);	//PTS SCORE A STREJT TEXT COUNT
			stringHitText = stringHitText + "2pts.\n";	//PTS SCORE A STREJT TEXT COUNT

			if(aPEndurance <= 0){hullHP = 0;}
		}
		else{
		hullHP = hullHP - 1;
		tankSpeed = tankSpeed - (tankSpeed / 2);
			}

		
		if(hullHP <= 0 && !hit){
			hit = true;
			destructedBy = hullHit; //PODRUHÉ PŘED ÚPRAVU VOLÁNÍ DESTRUCTED BY V HLAVNÍM SKRYPTU
			destructedTo = vehicle + "hull" + hullHit;
			Debug.Log(destructedTo);	//VOLÁNÍ DESTRUCTED BY V HLAVNÍM SKRYPTU (dělá divy)
			listOfDestruction.Add(destructedTo);	//VOLÁNÍ DESTRUCTED BY V HLAVNÍM SKRYPTU
			destructedTo = string.Empty;	//VOLÁNÍ DESTRUCTED BY V HLAVNÍM SKRYPTU

			gameObject.GetComponentInChildren<Panther_HullHit_scrpt>().hit = true;
		}
	hullHit = "nope";
	}


	//left TRACK HIT a left TRACK HP

	if (leftTracktHit == "DetCol" || leftTracktHit == "TankProjectile" || leftTracktHit == "AP20") {
		if(leftTracktHit == "DetCol" && !hit){
			gameController.AddScore(leftTrackPTS);	//PTS SCORE A STREJT TEXT COUNT
			stringHitText = stringHitText + "Left Track +" + leftTrackPTS + "pts.\n";	//PTS SCORE A STREJT TEXT COUNT
		}
		if(leftTracktHit == "AP20")
		{
		aPEndurance = aPEndurance - 1;
		if(aPEndurance <= 0){leftTrackHP = 0;}
		
		tankSpeed = tankSpeed * 0.7f;
		Debug.Log(tankSpeed);
		stringHitText = stringHitText + "Track damaged!\n";	//PTS SCORE A STREJT TEXT COUNT
		}else{
		leftTrackHP = leftTrackHP - 1;
		tankSpeed = tankSpeed - (tankSpeed / 2);
		}

		// A dead track stops the tank but does not set hit, so it is immobilised rather than
		// destroyed.
		if(leftTrackHP <= 0 && !hit)
		{
			tankSpeed = 0;
		}
	leftTracktHit = "nope";
	}

	if(leftTracktHit == "HEShell")
	{
		hEShellDamage = true;
		// HE on a track leaves it at 1 HP and halves speed.
		leftTrackHP = 1;
		tankSpeed = tankSpeed - (tankSpeed/2);
		leftTracktHit = "nope";
	}

	//right TRACK HIT a right TRACK HP

	if (rightTrackHit == "DetCol" || rightTrackHit == "TankProjectile" || rightTrackHit == "AP20") {
		if(rightTrackHit == "DetCol" && !hit){
			gameController.AddScore(rightTrackPTS);		//PTS SCORE A STREJT TEXT COUNT
			stringHitText = stringHitText + "Right Track +" + rightTrackPTS + "pts.\n";	//PTS SCORE A STREJT TEXT COUNT
		}
		if(rightTrackHit == "AP20")
		{
		aPEndurance = aPEndurance - 1;
		if(aPEndurance <= 0){rightTrackHP = 0;}
		
		tankSpeed = tankSpeed * 0.7f;
		Debug.Log(tankSpeed);
		stringHitText = stringHitText + "Track damaged!\n";	//PTS SCORE A STREJT TEXT COUNT
		}else{
		rightTrackHP = rightTrackHP - 1;
		tankSpeed = tankSpeed - (tankSpeed / 2);}

		if(rightTrackHP <= 0 && !hit)
		{
			tankSpeed = 0;
		}
	rightTrackHit = "nope";
	}
	if(rightTrackHit == "HEShell")
	{
		hEShellDamage = true;
		rightTrackHP = 1;
		tankSpeed = tankSpeed - (tankSpeed/2);
		rightTrackHit = "nope";
	}


	//KONEC hitTestu	//HP VÝPOČET A DĚLENÍ RYCHLOSTI


//HEDAMAGE POSLEDNÍ KODÉ
	if(hEShellDamage)
	{
		tankOnMove = false;

	if(keepCrate && !_ImOnFire) //AKTUÁLNĚ HE
		{
		keepCrate = false;	//BONUSOVÁ BEDNIČKA
		int crateDice = Random.Range(1, 5);
			if(crateDice == 4){
				kindOfCrate = "rare";
				Instantiate(redCrateIndicator, transform.position, Quaternion.identity);	//BONUSOVÁ BEDNIČKA
			}
			else{
				kindOfCrate = "common";
				Instantiate(greenCrateIndicator, transform.position, Quaternion.identity);	//BONUSOVÁ BEDNIČKA
			}
		}

		hEShellDamage = false;
		
		// heReported limits this report to once per tank.
		if(!heReported){
		gameController.DamagedByHE("Panther", "HEShell");//COUNT PRO DŮMEK
		heReported = true;
		}
	}//HEDAMAGE POSLEDNÍ KODÉ

	//KONEC HEDAMAGE

//FLAMESDEATH POSLEDNÍ KODÉ
		if(deathInFlames){

		tankOnMove = false;
		
		if(keepCrate)
		{
		keepCrate = false;	//BONUSOVÁ BEDNIČKA
		int crateDice = Random.Range(1, 5);
			if(crateDice == 4){
				kindOfCrate = "rare";
				Instantiate(redCrateIndicator, transform.position, Quaternion.identity);	//BONUSOVÁ BEDNIČKA
			}
			else{
				kindOfCrate = "common";
				Instantiate(greenCrateIndicator, transform.position, Quaternion.identity);	//BONUSOVÁ BEDNIČKA
			}
		}
		}
//FLAMESDEATH POSLEDNÍ KODÉ


	if(stringHitText != string.Empty)
	{
		BattlefieldInfoManager.Instance.CreteDamageText(stringHitText, transform.position);
		stringHitText = string.Empty;
	}


	}

	void Remover()
	{
	Vector3 tankRemoverPos = GameObject.Find("Tank Remover").transform.position;

	 // Passing below the Tank Remover marks a breach on the train and removes the tank without
	 // wreck or score.
	 if(transform.position.y < tankRemoverPos.y){
		Train_Move_sc trainScript = GameObject.Find("Armored Train").GetComponent<Train_Move_sc>();
		trainScript.tankBreached = true;
		Destroy(gameObject);
		 }
	}


	void OnFire()
 	{
			if(_ImOnFire)
			{
				// The !wreckHeat.activeSelf check makes the wreck swap run once, 5 seconds before
				// final destruction.
				if(Time.time > destructionTimer - 5 && !wreckHeat.activeSelf)
				{
			Instantiate(Detonation, transform.position, Quaternion.identity);
			wreckHeat.SetActive(true);//HEAT
			wreckHull.SetActive(true);//HULL
			wreckTurret.SetActive(true);//TURRET
			hull.GetComponent<Renderer> ().enabled = false;
			turret.GetComponent<Renderer> ().enabled = false;
			gameObject.GetComponentInChildren<Panther_TurretHit_scrpt>().hit = false;
			gameObject.GetComponentInChildren<Panther_AmmorackHit_scrpt>().hit = false;
			gameObject.GetComponentInChildren<Panther_HullHit_scrpt>().hit = false;
			gameObject.GetComponentInChildren<Panther_MotorHit_scrpt>().hit = false;

			if(whichSide == "Right" || justRotate == "Right"){
				tankConstructor.rightFlank = false;
				tankConstructor.RecolorArrows();
			}
			else if(whichSide == "Left" || justRotate == "Left"){
				tankConstructor.leftFlank = false;
				tankConstructor.RecolorArrows();
			}
				}

		if(Time.time > destructionTimer)
		{
			Instantiate(Detonation, transform.position, Quaternion.identity);
			BattlefieldInfoManager.Instance.CreteDamageText("Panther\n Destroyed!", transform.position);
			gameController.TanksDestroyed("Panther", destructedBy, listOfDestruction);

			gameController.GetComponent<CameraShake>().Shake(0.01f, 0.2f);	//CAM SHAKE


			// keepCrate false means a crate was rolled earlier; the indicator's kind decides which
			// crate spawns.
			if(!keepCrate){	//BONUSOVÁ BEDNIČKA
				if(kindOfCrate == "rare"){
					crateRed = Instantiate(redCrate, transform.position, Quaternion.identity);
					crateRed.GetComponent<bonus_crate_rare>().vehicle = vehicle;
				}
				else{
					crateGreen = Instantiate(greenCrate, transform.position, Quaternion.identity);
					crateGreen.GetComponent<bonus_crate>().vehicle = vehicle;
				}
			}	//BONUSOVÁ BEDNIČKA

			Instantiate(wreck, transform.position, wreck.transform.rotation);
			Destroy(gameObject);

		}
			}


	}

	void SlowStop(){
		slowStopTimer -= Time.deltaTime;
		if(slowStopTimer <= 0)
		{
		// Every 0.05 s speed drops by a tenth; this never reaches exactly 0, so the stop relies on
		// later turning logic or float underflow.
		actualSpeed -= actualSpeed / 10;
		if(justRotate != string.Empty){
			actualSpeed = 0;}
		transform.position = Vector2.MoveTowards(transform.position, tankDestination, actualSpeed * Time.deltaTime);

			if(actualSpeed <= 0){
			actualSpeed = 0;
			tankOnMove = false;
			}
			slowStopTimer = 0.05f;
		}	
	}

	void ZigZag(){
		
	directionChangeTimer -= Time.deltaTime;
	
	if(directionChangeTimer <= 0){
	if(transform.position.y > 0){
	momentalTankDestination.x = tankDestination.x + Random.Range(-1f, 1f);
	}
	else{
	momentalTankDestination.x = tankDestination.x + Random.Range(-0.5f, 0.5f);	//Menší stříkání na cíli
	}
	momentalTankDestination.y = tankDestination.y;

	whereToGoNow = Mathf.Atan2(transform.position.y-momentalTankDestination.y, transform.position.x-momentalTankDestination.x)* 180 / Mathf.PI - 90;

	directionChangeTimer = Random.Range(1f, 2f);
	}

	rotationChangeTimer -= Time.deltaTime;
	
	if(rotationChangeTimer <= 0){
	randomRotateDice = Random.Range(1,5);
	randomRotate = Random.Range(-0.15f, 0.15f);
	// Faster tanks change wobble sooner; for speed above 0.4 both bounds go negative and the timer
	// expires every frame.
	rotationChangeTimer = Random.Range(0.5f - tankSpeed - 0.1f, 0.5f - tankSpeed);

	}

	if(randomRotateDice == 1){
	transform.Rotate(Vector3.up * Time.deltaTime, randomRotate);}

	if(randomRotateDice == 2){
	transform.Rotate(Vector3.down * Time.deltaTime, randomRotate);}

	if(randomRotateDice == 3){
	transform.Rotate(Vector3.left * Time.deltaTime, randomRotate);}

	if(randomRotateDice == 4){
	transform.Rotate(Vector3.right * Time.deltaTime, randomRotate);}
	}

	void OnTriggerEnter2D(Collider2D coll){
		if(coll.tag == "Tank"){
			// Tanks overlapping another tank while still at y 6 or above are removed, clearing
			// stacked spawns.
			if(transform.position.y >= 6){
				Destroy(gameObject);
			}
		}

		if(coll.tag == "Trap"){
			tankTrap = true;
		}
		if(coll.tag == "building"){
			// Buildings only slow tanks inside the box x in (-2.6, 2.6), y in (-2.7, 3.95); each
			// entry cuts speed by 20%.
			if(transform.position.x < 2.6){
				if(transform.position.x > -2.6){
					if(transform.position.y < 3.95){
						if(transform.position.y > -2.7){
							tankSpeed = tankSpeed * 0.8f;
						}
					}
				}
			}
		}

		}

		void OnTriggerStay2D(Collider2D coll)
	{
		// Any other overlapping collider clears tankTrap, so with several overlaps the result
		// depends on the last one reported.
		if(coll.tag == "Trap" || coll.tag == "Tank"){
			tankTrap = true;
		}else{
			tankTrap = false;
		}
	}
	void OnTriggerExit2D(Collider2D coll)
	{
		if (coll.tag == "Trap" || coll.tag == "Tank")
		{
			tankTrap = false;
		}
	}


}
