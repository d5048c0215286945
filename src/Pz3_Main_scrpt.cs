/*
 * Drives one Panzer III enemy down the field and resolves the damage reported by its child hit
 * zones. Start picks a route: flank spawns at x = ±5 first drive sideways toward the centre and
 * then turn south, while all others aim straight for y = -7. Update moves the tank with a zigzag
 * only while it is unharmed, moving and unblocked. Child trigger scripts write cause tags into the
 * per-part hit fields and collString, and HitDetect consumes them each frame, adding score,
 * cutting speed and setting hit once a vital part fails. A hit starts a nine-second burn in OnFire
 * that swaps to wreck visuals, reports the kill, drops any decided crate and removes the tank;
 * passing the remover line instead flags a breach on the train.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class Pz3_Main_scrpt : MonoBehaviour
{

    public GameObject locIndikator;
    /// <summary>
    /// Holds the last collider tag seen by a child hit zone, copied there on each trigger; only the
    /// value "mine" is acted on, in HitDetect.
    /// </summary>
    public string collString = "";

    private Create_tank_sc tankConstructor;
    /// <summary>
    /// Holds the side name ("Left" or "Right") while a flank tank is turning south after its
    /// sideways run, and is empty otherwise. While it is set the tank rotates in place without
    /// translating.
    /// </summary>
    private string justRotate = "";

    /// <summary>
    /// Flank side chosen in Start from the spawn x. It is null for top spawns and is cleared once
    /// the turn south begins, so the turn trigger in Update fires only once.
    /// </summary>
    private string whichSide = null;
    string vehicle = "Pz3";
    private Quaternion tankNeededRotation;
    /// <summary>
    /// Entries of the form vehicle + part + cause, e.g. "Pz3motorFlames", handed to the game
    /// controller when the tank blows up.
    /// </summary>
    List<string> listOfDestruction = new List<string>();
    public GameObject wreck;
    public GameObject hull;
    public GameObject wreckHull;
    public GameObject turret;
    public GameObject wreckTurret;
    public GameObject wreckHeat;

    string kindOfCrate = null;
    public GameObject greenCrateIndicator;
    public GameObject greenCrate;
    public GameObject crateGreen;

    public GameObject redCrateIndicator;
    public GameObject redCrate;
    public GameObject crateRed;

    /// <summary>
    /// True while no bonus crate has been decided. Only a mine, HE damage or death in flames sets
    /// it false and picks kindOfCrate; OnFire drops a crate only when it is false, so kills by
    /// other causes drop none.
    /// </summary>
    bool keepCrate = true;

    float whereToGoNow;
    public bool hit = false;
    private bool slowdown = false;

    public GameObject Detonation;
    public bool tankOnMove = true;
    public GameObject detonationAirstrike;

    private Vector3 Right_Track_Dust;
    private Vector3 Left_Track_Dust;

    public bool _ImOnFire;
    public float tankSpeed;
    public float actualSpeed;
    public string destructedBy;
    string destructedTo = "";
    public bool hEShellDamage = false;
    /// <summary>
    /// Limits DamagedByHE to one report per tank, even though hEShellDamage may be raised many
    /// times.
    /// </summary>
    bool heReported = false;
    public bool deathInFlames = false;
    public Vector3 tankDestination;
    private Vector2 momentalTankDestination;
    public bool airStrike = false;
    bool tankTrap = false;
    private GameController gameController;
    string stringHitText = "";

    public bool tankAhead = false;
    /// <summary>
    /// Time.time at which the burning tank explodes; set nine seconds after the first frame in
    /// which hit is seen.
    /// </summary>
    private float destructionTimer;

    float slowStopTimer = 0.05f;
    float directionChangeTimer = 1;
    float rotationChangeTimer = 0.1f;
    float randomRotate;
    int randomRotateDice;
    /// <summary>
    /// One pool shared by AP20 hits on the motor, hull and both tracks. The hit that takes it to
    /// zero or below zeroes the HP of the part it struck.
    /// </summary>
    public int aPEndurance = 8;
    public int ammorackHP = 1;
    public string ammorackHit = "nope";
    int ammorackPTS = 10;
    public int turretHP = 2;
    public string turretHit = "nope";
    int turretPTS = 6;

    public int hullHP = 3;
    public string hullHit = "nope";
    int hullPTS = 4;
    public int motorHP = 1;
    public string motorHit = "nope";
    int motorPTS = 6;

    public int leftTrackHP = 2;
    public string leftTracktHit = "nope";
    int leftTrackPTS = 4;

    public int rightTrackHP = 2;
    public string rightTrackHit = "nope";
    int rightTrackPTS = 4;

    public int tanksDestroyed = 0;

    // Use this for initialization
    void Start()
    {
        // Copies the Inspector destination before Start overwrites tankDestination; ZigZag
        // replaces this waypoint after its first one-second interval.
        momentalTankDestination = tankDestination;

        GameObject gameControllerObject = GameObject.FindWithTag("GameController");

        if (gameControllerObject != null)
        {
            gameController = gameControllerObject.GetComponent<GameController>();
        }

        if (gameControllerObject == null)
        {
            Debug.Log("Nemuzu najit objekt Game Controller!");
        }

        GameObject constructorObject = GameObject.FindGameObjectWithTag("tankconstructor");

        if (constructorObject != null)
        {
            tankConstructor = constructorObject.GetComponent<Create_tank_sc>();
        }

        if (constructorObject == null)
        {
            Debug.Log("Nemuzu najit objekt Tank Constructor!");
        }

        // Flank spawns sit exactly at x = 5 or x = -5. They get a child location marker and a
        // destination on their own row, 0.5–2.0 units from the centre on the spawn side; Update
        // starts the turn south once that point is nearly reached.
        if (transform.position.x == 5 || transform.position.x == -5)
        {
			
			if (transform.position.x==5) {
				whichSide ="Left";
			} else {
				whichSide ="Right";
			}
			Instantiate(locIndikator, transform);

			if (whichSide == "Left") {
				tankDestination = new Vector2(Random.Range (2.0f, 0.5f), transform.position.y);
			} else {
				tankDestination = new Vector2(Random.Range (-2.0f, -0.5f), transform.position.y);
			}                                     
            
		} else{

			// Top spawns head for a random x within ±2.3 at y = -7; the next line replaces the y
			// of this first assignment.
			tankDestination = new Vector2(Random.Range(-2.3f, 2.3f), 0);

			tankDestination = new Vector2 (tankDestination.x,-7);
		
		}
        transform.rotation = Quaternion.identity;

        // Faces the destination using the angle of the vector from destination to tank, minus 90°.
        // For a tank straight above its target, atan2(dy, 0) = 90°, so the rotation is 0.
        transform.Rotate(Vector3.forward, Mathf.Atan2((this.transform.position.y - tankDestination.y), (this.transform.position.x - tankDestination.x)) * 180 / Mathf.PI - 90);


    }

    // Update is called once per frame
    void Update()
    {
		// Damage is resolved before movement, so a kill this frame already blocks the move branch
		// below.
		HitDetect ();
	
		// Any speed under 0.05 counts as stopped; a destroyed track sets tankSpeed to 0, and
		// movement ends here.
		if (tankSpeed < 0.05) {
			tankOnMove = false;
		}

        // Once the armored train's hitpoints reach zero, this tank coasts to a halt through
        // SlowStop and the move branch below is skipped.
        if (GameObject.Find("Armored Train").GetComponent<Train_Move_sc>().hitpoints <= 0)
        {
            SlowStop();
        }

        // Setting slowdown false while driving lets a later stop take a fresh speed snapshot.
        if (!hit && tankOnMove &&!tankAhead && GameObject.Find("Armored Train").GetComponent<Train_Move_sc>().hitpoints > 0)
        {

            slowdown = false;

            ZigZag();

            // Normal driving steers toward the ZigZag heading, and the turn rate grows with speed:
            // at speed 0.5 the Slerp factor is 1.0 × deltaTime.
            if (justRotate == "")
            {
                var rotationGoal = Quaternion.AngleAxis(whereToGoNow, Vector3.forward);
                this.transform.rotation = Quaternion.Slerp(this.transform.rotation, rotationGoal, (tankSpeed + 0.5f) * Time.deltaTime);
            }
            else {
                // During a flank turn the target is the heading from tank to tankDestination,
                // whose y is now -7. Here atan2 takes dx first, which for a destination straight
                // below also gives 0, matching Start.
                var rotationGoal = Quaternion.AngleAxis(Mathf.Atan2(this.transform.position.x - tankDestination.x, this.transform.position.y - tankDestination.y) * 180 / Mathf.PI, Vector3.forward);
                this.transform.rotation = Quaternion.Slerp(this.transform.rotation, rotationGoal, (tankSpeed + 0.25f) * Time.deltaTime);
            }
            // No translation while tankTrap is set (on a trap or touching another tank) or while
            // turning in place.
            if (!tankTrap && justRotate =="")
            {
                transform.position = Vector2.MoveTowards(transform.position, momentalTankDestination, tankSpeed * Time.deltaTime);

            }
            if (justRotate != "")
            {

                float rotationCheck = this.transform.rotation.eulerAngles.z;
                float rotationCheckToGo = rotationCheck - tankNeededRotation.eulerAngles.z;
                // The turn is finished when the z angle comes within 5° of zero: from above (≥
                // 355) for Left, from below (≤ 5) for Right. The constructor's flank flag for that
                // side is then released and its arrows are recoloured.
                if (justRotate == "Left" && (Mathf.Abs(rotationCheck) >= 355) || justRotate == "Right" && (Mathf.Abs(rotationCheck) <= 5))
                {
                    if (justRotate == "Right")
					{
                        tankConstructor.rightFlank = false;
                        tankConstructor.RecolorArrows();
                    }
                    else {
                        tankConstructor.leftFlank = false;
                        tankConstructor.RecolorArrows();
                    }
                    justRotate = "";

                }
            }



            // && binds tighter than ||, so a Left tank triggers once x ≤ destination x + 0.5 and a
            // Right one once x ≥ destination x − 0.5. For example, a Left tank with destination x
            // 1.2 turns at x 1.7.
            if (whichSide == "Left" && transform.position.x <= tankDestination.x + 0.5f || whichSide == "Right" && transform.position.x >= tankDestination.x - 0.5f)
            {
                tankDestination.y = -7;
                Vector3 targetDir = (tankDestination - transform.position).normalized;
                tankNeededRotation = Quaternion.LookRotation(targetDir);
                print("Do justRotate jde: " + whichSide);
                // Hands the side over to justRotate, which freezes translation until the rotation
                // check above completes.
                justRotate = whichSide;
                whichSide = null;

            }

        }

        // The first frame of stopping snapshots tankSpeed into actualSpeed, so SlowStop can decay
        // that copy.
        if (!tankOnMove && !slowdown)
        {
            slowdown = true;
            actualSpeed = tankSpeed;
        }

        if (slowdown && actualSpeed > 0)
        {
            SlowStop();
        }

        // On the first frame after a kill, the tank is marked burning and its explosion is
        // scheduled nine seconds ahead; OnFire swaps in the wreck visuals four seconds in.
        if (hit && !_ImOnFire)
        {
            slowdown = true;
            _ImOnFire = true;
            destructionTimer = Time.time + 9;

        }

        OnFire();

        Remover();
    }

    /// <summary>
    /// Consumes the cause tags the hit zones wrote since the last frame. Each part block adds
    /// points only for DetCol and only before the kill, lowers HP and slows the tank. When HP runs
    /// out it records the kill and flags that part's child effect. It then resets its field to
    /// "nope" so one collision counts once. Score lines collect in stringHitText and are shown as
    /// one floating text at the end.
    /// </summary>
    void HitDetect()
    {
        // A mine tag kills outright, is logged as a hull loss, and always decides a crate.
        // Random.Range(1, 5) returns 1–4, so a roll of 4 (one in four) makes the crate rare.
        if (collString == "mine" && !hit)
        {
            hit = true;
            destructedBy = collString;
            destructedTo = vehicle + "hull" + collString;
            listOfDestruction.Add(destructedTo);
            destructedTo = "";
            gameObject.GetComponentInChildren<Pz3_TurretHit_scrpt>().hit = true;           
            Instantiate(Detonation, this.transform.position, Quaternion.identity);
            keepCrate = false;
            int randomCrateDice = Random.Range(1, 5);
            if (randomCrateDice == 4)
            {
                kindOfCrate = "rare";
                Instantiate(redCrateIndicator, transform.position, Quaternion.identity);
            }
            else {
                kindOfCrate = "common";
                Instantiate(greenCrateIndicator, transform.position, Quaternion.identity);
            }
        }

        // The ammorack has 1 HP, so any of these hits destroys it on the first strike.
        if (ammorackHit == "DetCol" || ammorackHit == "TankProjectile" || ammorackHit == "Airstrike")

        {
            if (ammorackHit == "DetCol" && !hit)
            {
                gameController.AddScore(ammorackPTS);
                stringHitText = stringHitText + "Ammorack +" + ammorackPTS + "pts.\n";
            }
            // Airstrike hits spawn their own blast and give a flat 10 points instead of
            // ammorackPTS.
            if (ammorackHit == "Airstrike" && !hit)
            {
                Instantiate(detonationAirstrike, transform.position, transform.rotation);
                gameController.AddScore(10);
            }
            ammorackHP = ammorackHP - 1;
            // Each hit halves the remaining speed, e.g. 1.0 → 0.5 → 0.25.
            tankSpeed = tankSpeed - (tankSpeed / 2);
            if (ammorackHP <= 0 && !hit)
            {
                hit = true;
                destructedBy = ammorackHit;
                destructedTo = vehicle + "ammorack" + ammorackHit;
                listOfDestruction.Add(destructedTo);
                destructedTo = "";
                gameObject.GetComponentInChildren<Pz3_AmmorackHit_scrpt>().hit = true;
            }
            ammorackHit = "nope";
        }

        if (turretHit == "DetCol" || turretHit == "TankProjectile")
        {
            if (turretHit == "DetCol" && !hit)
            {
                gameController.AddScore(turretPTS);
                stringHitText = stringHitText + "Turret +" + turretPTS + "pts.\n";
            }
            turretHP = turretHP - 1;
            // Each turret hit also halves the traverse speed of the child Pz3_Turret_scrpt.
            gameObject.GetComponentInChildren<Pz3_Turret_scrpt>().turretSpeed = gameObject.GetComponentInChildren<Pz3_Turret_scrpt>().turretSpeed / 2;
            if (turretHP <= 0 && !hit)
            {
                hit = true;
                destructedBy = turretHit;
                destructedTo = vehicle + "turret" + turretHit;
                listOfDestruction.Add(destructedTo);
                destructedTo = "";
                gameObject.GetComponentInChildren<Pz3_TurretHit_scrpt>().hit = true;
            }
            turretHit = "nope";
        }

        if (turretHit == "HEShell") //HE Shell taky destuje zbran
        {
			hEShellDamage = true;
           	
			// HE lowers turretHP only down to 1, so it never destroys the turret. It cuts speed by
			// 1/1.6, e.g. 1.0 → 0.375.
			if (turretHP > 1) {
				turretHP--;
			}

					tankSpeed = tankSpeed - (tankSpeed / 1.6f);
					gameObject.GetComponentInChildren<Pz3_Turret_scrpt>().turretSpeed = gameObject.GetComponentInChildren<Pz3_Turret_scrpt>().turretSpeed / 2;
           
            turretHit = "nope";
        }

        if (motorHit == "DetCol" || motorHit == "TankProjectile" || motorHit == "AP20" || motorHit == "Flames")
        {
            if (motorHit == "DetCol" && !hit)
            {
                gameController.AddScore(motorPTS);
                stringHitText = stringHitText + "Motor +"+ motorPTS +"pts.\n";
            }
            // AP20 and Flames skip the usual one-HP loss: AP20 draws on the shared aPEndurance and
            // trims 10% of speed, while Flames zero the motor at once.
            if (motorHit == "AP20" || motorHit == "Flames")
            {
                if (motorHit == "AP20")
                {
                    aPEndurance = aPEndurance - 1;
                    tankSpeed = tankSpeed * 0.9f;
                    if (aPEndurance <= 0)
                    {
                        motorHP = 0;
                    }
                }

                if (motorHit == "Flames")
                {
                    motorHP = 0;
                    if (!deathInFlames && !hit)
                    {
                        // The burning-kill bonus is the sum of all six part values, 10 + 6 + 4 + 6
                        // + 4 + 4 = 34, paid once because deathInFlames gates it.
                        int killBonus = ammorackPTS + motorPTS + hullPTS + turretPTS + leftTrackPTS + rightTrackPTS;
                        gameController.AddScore(killBonus);
                        stringHitText = stringHitText + "Bonus +" + killBonus + "pts.\n";
                        deathInFlames = true;
                        gameController.Counter("flamesdeath", 1);
                    }
                }
            }
            else
            {
                motorHP = motorHP - 1;
                tankSpeed = tankSpeed - (tankSpeed / 2);
            }
            // With motor HP at zero the tank is killed and the child Pz3_MotorHit_scrpt starts
            // spawning fire.
            if (motorHP <= 0 && !hit)
            {
                hit = true;
                destructedBy = motorHit;
                destructedTo = vehicle + "motor" + motorHit;
                Debug.Log(destructedTo);
                listOfDestruction.Add(destructedTo);
                destructedTo = "";
                gameObject.GetComponentInChildren<Pz3_MotorHit_scrpt>().hit = true;
            }
            motorHit = "nope";
        }

        // The hull has 3 HP; AP20 hits before the kill give 2 points and draw on aPEndurance
        // instead of HP.
        if (hullHit == "DetCol" || hullHit == "TankProjectile" || hullHit == "AP20")
        {
            if (hullHit == "DetCol" && !hit)
            {
                gameController.AddScore(hullPTS);
                stringHitText = stringHitText + "Hull +" + hullPTS + "pts.\n"; 

            }
            if (hullHit == "AP20" && !hit)
            {
                aPEndurance = aPEndurance - 1;
                tankSpeed = tankSpeed * 0.9f;
                gameController.AddScore(2);
                stringHitText = stringHitText + "2pts.\n";
                if (aPEndurance <= 0)
                {
                    hullHP = 0;
                }
            }
            else
            {
                hullHP = hullHP - 1;
                tankSpeed = tankSpeed - (tankSpeed / 2);

            }
            if (hullHP <= 0 && !hit)
            {
                hit = true;
                destructedBy = hullHit;
                destructedTo = vehicle + "hull" + hullHit;
                Debug.Log(destructedTo);
                listOfDestruction.Add(destructedTo);
                destructedTo = "";
                gameObject.GetComponentInChildren<Pz3_HullHit_scrpt>().hit = true;
            }
            hullHit = "nope";
        }


        // Losing a track does not set hit; it only sets tankSpeed to 0, which stops the tank in
        // Update while it stays a target. AP20 on a track costs 30% of speed, e.g. 1.0 → 0.7.
        if (leftTracktHit == "DetCol" || leftTracktHit == "TankProjectile" || leftTracktHit == "AP20")
        {
            if (leftTracktHit == "DetCol" && !hit)
            {               
                gameController.AddScore(leftTrackPTS);
                stringHitText = stringHitText + "Left Track +" + leftTrackPTS + "pts.\n";
            }

            if (leftTracktHit == "AP20")
            {
                aPEndurance = aPEndurance - 1;
                if (aPEndurance <= 0)
                {
                    leftTrackHP = 0;
                }
                tankSpeed = tankSpeed * 0.7f;
                Debug.Log(tankSpeed);
                stringHitText = stringHitText + "Track damaged!\n";
            }

            else {
                leftTrackHP = leftTrackHP - 1;
                tankSpeed = tankSpeed - (tankSpeed / 2);
            }
            if (leftTrackHP <= 0 && !hit)
            {
                tankSpeed = 0;
            }
            leftTracktHit = "nope";
        }

        // HE leaves the track on 1 HP, whatever it had before, and halves speed; the stop itself
        // comes from hEShellDamage below.
        if (leftTracktHit == "HEShell")
        {
            hEShellDamage = true;
            leftTrackHP = 1;
            tankSpeed = tankSpeed - (tankSpeed / 2);
            leftTracktHit = "nope";
        }

        // Same rules as the left track, applied to rightTrackHP.
        if (rightTrackHit == "DetCol" || rightTrackHit == "TankProjectile" || rightTrackHit == "AP20")
        {
            if (rightTrackHit == "DetCol" && !hit)
            {                
                gameController.AddScore(rightTrackPTS);
                stringHitText = stringHitText + "Right Track +" + rightTrackPTS + "pts.\n";
            }
            if (rightTrackHit == "AP20")
            {
                aPEndurance = aPEndurance - 1;
                if (aPEndurance <= 0)
                {
                    rightTrackHP = 0;
                }
                tankSpeed = tankSpeed * 0.7f;
                Debug.Log(tankSpeed);
                stringHitText = stringHitText + "Track damaged!\n";
            }
            else
            {
                rightTrackHP = rightTrackHP - 1;
                tankSpeed = tankSpeed - (tankSpeed / 2);
            }
            if (rightTrackHP <= 0 && !hit)
            {
                tankSpeed = 0;
            }
            rightTrackHit = "nope";
        }
        if (rightTrackHit == "HEShell")
        {
            hEShellDamage = true;
            rightTrackHP = 1;
            tankSpeed = tankSpeed - (tankSpeed / 2);
            rightTrackHit = "nope";
        }
        // An HE hit this frame stops the tank and decides a crate if none is decided yet and the
        // tank is not burning. It is reported to the game controller once per tank.
        if (hEShellDamage)
        {
            tankOnMove = false;
            if (keepCrate && !_ImOnFire)
            {
                keepCrate = false;
                int randomCrateDice = Random.Range(1, 5);
                if (randomCrateDice == 4)
                {
                    kindOfCrate = "rare";
                    Instantiate(redCrateIndicator, transform.position, Quaternion.identity);
                }
                else {
                    kindOfCrate = "common";
                    Instantiate(greenCrateIndicator, transform.position, Quaternion.identity);
                }
            }
            hEShellDamage = false;
            if (!heReported)
            {             
                gameController.DamagedByHE("Pz3", "HEShell");
                heReported = true;
            }
        }


        // A flame death also stops the tank and decides a crate if none has been decided; the kill
        // itself comes from motorHP reaching 0 above.
        if (deathInFlames)
        {
            tankOnMove = false;
            if (keepCrate)
            {
                keepCrate = false;
                int randomCrateDice = Random.Range(1, 5);
                if (randomCrateDice == 4)
                {
                    kindOfCrate = "rare";
                    Instantiate(redCrateIndicator, transform.position, Quaternion.identity);
                }
                else {
                    kindOfCrate = "common";
                    Instantiate(greenCrateIndicator, transform.position, Quaternion.identity);
                }
            }
        }
        // All score lines of this frame go out as one floating text at the tank's position.
        if (stringHitText != "")
        {
            BattlefieldInfoManager.Instance.CreteDamageText(stringHitText, transform.position);
            stringHitText = "";
        }
    }

    /// <summary>
    /// A tank that passes below the "Tank Remover" object has got through: the train is flagged and
    /// the tank is removed without a kill report or wreck.
    /// </summary>
    void Remover()
    {
        Vector3 removerPosition = GameObject.Find("Tank Remover").transform.position;
        if (transform.position.y < removerPosition.y)
        {
            Train_Move_sc armoredTrain = GameObject.Find("Armored Train").GetComponent<Train_Move_sc>();
            armoredTrain.tankBreached = true;
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// Two-stage destruction driven by the destructionTimer set in Update; does nothing until
    /// _ImOnFire is true.
    /// </summary>
    void OnFire()
    {
        if (_ImOnFire)
        {
            // Stage one, four seconds into the burn, runs once because wreckHeat becomes active.
            // It swaps the hull and turret renderers for wreck children and clears the hit flags
            // of the child zones, which stops their fire spawning.
            if (Time.time > destructionTimer - 5 && !wreckHeat.activeSelf)
            {
                Instantiate(Detonation, this.transform.position, Quaternion.identity);
                wreckHeat.SetActive(true);
                wreckHull.SetActive(true);
                wreckTurret.SetActive(true);
                hull.GetComponent<Renderer>().enabled = false;
                turret.GetComponent<Renderer>().enabled = false;
                gameObject.GetComponentInChildren<Pz3_TurretHit_scrpt>().hit = false;
                gameObject.GetComponentInChildren<Pz3_AmmorackHit_scrpt>().hit = false;
                gameObject.GetComponentInChildren<Pz3_HullHit_scrpt>().hit = false;
                gameObject.GetComponentInChildren<Pz3_MotorHit_scrpt>().hit = false;

                // A flank tank that dies before finishing its turn releases the constructor's
                // flank flag for its side; top spawns match neither branch.
                if (whichSide == "Right" || justRotate == "Right") {
                    tankConstructor.rightFlank = false;
                    tankConstructor.RecolorArrows();

                }
                else if (whichSide == "Left" || justRotate == "Left") {
                    tankConstructor.leftFlank = false;
                    tankConstructor.RecolorArrows();
                }

            }
            // Stage two, at nine seconds: explosion, kill text, a report with the killing cause
            // and the destruction list, and a camera shake.
            if (Time.time > destructionTimer)
            {

                Instantiate(Detonation, this.transform.position, Quaternion.identity);

                BattlefieldInfoManager.Instance.CreteDamageText("Panzer III\n Destroyed!", this.transform.position);

                gameController.TanksDestroyed("Pz3", destructedBy, listOfDestruction);
                gameController.GetComponent<CameraShake>().Shake(0.01f, 0.2f);
                // A crate appears only if one was decided earlier, and it is told which vehicle it
                // came from.
                if (!keepCrate)
                {
                    if (kindOfCrate == "rare")
                    {
                        crateRed = Instantiate(redCrate, transform.position, Quaternion.identity);
                        crateRed.GetComponent<bonus_crate_rare>().vehicle = vehicle;
                    }
                    else {
                        crateGreen = Instantiate(greenCrate, transform.position, Quaternion.identity);
                        crateGreen.GetComponent<bonus_crate>().vehicle = vehicle;
                    }
                }
                // The wreck keeps its prefab rotation rather than the tank's.
                Instantiate(wreck, this.transform.position, wreck.transform.rotation);
                Destroy(gameObject);
            }
        }
    }

    /// <summary>
    /// Coasts to a halt while moving toward tankDestination: every 0.05 s the snapshot speed loses
    /// a tenth, e.g. 1.0 → 0.9 → 0.81. During a flank turn it drops to 0 at once.
    /// </summary>
    void SlowStop()
    {
        slowStopTimer -= Time.deltaTime;
        if (slowStopTimer <= 0)
        {
            actualSpeed -= (actualSpeed / 10);
            if (justRotate != "")
            {
                actualSpeed = 0;
            }
            transform.position = Vector2.MoveTowards(transform.position, tankDestination, actualSpeed * Time.deltaTime);
            if (actualSpeed <= 0)
            {
                actualSpeed = 0;
                tankOnMove = false;
            }
            slowStopTimer = 0.05f;
        }

    }

    /// <summary>
    /// Gives the drive its weave. Every 1–2 s it picks a new waypoint near tankDestination (±1 in x
    /// above y = 0, ±0.5 below) and the heading toward it. On a separate timer it rolls small
    /// random rotations.
    /// </summary>
    void ZigZag()
    {

        directionChangeTimer -= Time.deltaTime;
        if (directionChangeTimer <= 0)
        {
            if (transform.position.y > 0)
            {
                momentalTankDestination.x = (tankDestination.x + Random.Range(-1f, 1f));
            }
            else
            {
                momentalTankDestination.x = (tankDestination.x + Random.Range(-0.5f, 0.5f));
            }
            momentalTankDestination.y = tankDestination.y;
            // Uses the same angle formula as Start, aimed at the waypoint; Update slerps toward
            // this heading.
            whereToGoNow = Mathf.Atan2((this.transform.position.y - momentalTankDestination.y), (this.transform.position.x - momentalTankDestination.x)) * 180 / Mathf.PI - 90;

            directionChangeTimer = Random.Range(1f, 2f);

        }

        rotationChangeTimer -= Time.deltaTime;
        if (rotationChangeTimer <= 0)
        {
            randomRotateDice = Random.Range(1, 5);
            randomRotate = Random.Range(-0.2f, 0.2f);
            // The re-roll interval shrinks as speed rises: speed 0.2 gives 0.2–0.3 s. At speed 0.5
            // or more the range is ≤ 0, so the roll repeats every frame.
            rotationChangeTimer = Random.Range(0.5f - tankSpeed - 0.1f, 0.5f - tankSpeed);
        }
        // The dice run from 1 to 4, so one of these four branches applies every frame, nudging the
        // rotation by randomRotate (within ±0.2) about the chosen axis.
        if (randomRotateDice == 1)
        {
            transform.Rotate(Vector3.up * Time.deltaTime, randomRotate);
        }
        if (randomRotateDice == 2)
        {
            transform.Rotate(Vector3.down * Time.deltaTime, randomRotate);
        }
        if (randomRotateDice == 3)
        {
            transform.Rotate(Vector3.left * Time.deltaTime, randomRotate);
        }
        if (randomRotateDice == 4)
        {
            transform.Rotate(Vector3.right * Time.deltaTime, randomRotate);
        }

    }
    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.tag == "Tank")
        {
            // A tank that touches another tank while still at y ≥ 6 removes itself.
            if (transform.position.y >= 6)
            {
                Destroy(gameObject);
            }
        }
        // A trap sets tankTrap, which stops translation but not steering.
        if (coll.tag == "Trap")
        {
            tankTrap = true;
        }
        // A building stops the tank only inside the box -2.6 < x < 2.6, -2.7 < y < 3.95.
        if (coll.tag == "building") {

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
    /// <summary>
    /// Each overlapping collider rewrites tankTrap every physics step: Trap or Tank sets it and
    /// anything else clears it, so with mixed overlaps the last callback decides.
    /// </summary>
    void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.tag == "Trap" || coll.tag == "Tank")
        {
            tankTrap = true;
        }
        else
        {
            tankTrap = false;
        }
    }

    /// <summary>
    /// Leaving a trap or a tank lets the tank translate again.
    /// </summary>
    void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.tag == "Trap" || coll.tag == "Tank")
        {
            tankTrap = false;
        }
    }
}
