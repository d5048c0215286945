/*
 * Drives one enemy armored car that advances on the player, takes part damage from hits its child
 * collider scripts report, and burns out into a wreck. Child scripts write a cause string into a
 * part field such as motorHit, or a tag into collString. Each Update runs HitDetect first, which
 * turns those strings into score, speed loss, part HP loss and the shared hit flag, then resets
 * them to "nope". Movement, coasting and the burn sequence all read the flags HitDetect leaves.
 * Once hit, or after ramming the player, a countdown in OnFire swaps in wreck visuals, reports the
 * kill, drops any rolled crate and destroys the object.
 */
using UnityEngine;
using System.Collections.Generic;

public class SdKfz222_Main_scrpt : MonoBehaviour {

    /// <summary>
    /// Vehicle name placed in each destruction record and passed to the controller and to the
    /// crate.
    /// </summary>
    string vehicle = "SdKfz. 221";
    /// <summary>
    /// Tag of the latest collider that any child hit script touched; HitDetect acts only on "mine",
    /// and because this is never cleared, the hit guard keeps mine handling to a single run.
    /// </summary>
    public string collString;
    /// <summary>
    /// Records built as vehicle + part + cause with no separator, e.g. "SdKfz. 221hullmine", and
    /// handed to GameController.TanksDestroyed at final destruction.
    /// </summary>
    List<string> listOfDestruction = new List<string>();

    public GameObject wreck;
    public GameObject hull;
    public GameObject wreckHull;
    public GameObject turret;
    public GameObject wreckTurret;
    public GameObject wreckHeat;

    /// <summary>
    /// Stays true until a crate indicator is spawned, so the HE path and the flame path can never
    /// roll a second crate.
    /// </summary>
    bool keepCrate = true;
    public bool crateOnBoard = true;
    /// <summary>
    /// Set to "rare" or "common" when the indicator is rolled; any value other than "rare" yields
    /// the green crate at destruction.
    /// </summary>
    string kindOfCrate;

    //CRATE INDICATOR START
    public GameObject greenCrateIndicator;
    public GameObject greenCrate;
    public GameObject crateGreen;

    public GameObject redCrateIndicator;
    public GameObject redCrate;
    public GameObject crateRed;
    //CRATE INDICATOR END

    public bool tankOnMove = true;
    /// <summary>
    /// Z angle in degrees that the hull slerps toward; ZigZag refreshes it.
    /// </summary>
    float whereToGoNow;
    public bool hit;
    /// <summary>
    /// Latched once tankOnMove turns false, so actualSpeed is copied from tankSpeed only at the
    /// moment of stopping.
    /// </summary>
    bool slowdown;


    public GameObject Detonation;
    public GameObject detonationAirstrike;
    Vector3 Right_Track_Dust;
    Vector3 Left_Track_Dust;

    public bool _ImOnFire;
    /// <summary>
    /// Speed in units per second; every damaging hit scales it down, and below 0.05 the vehicle
    /// stops.
    /// </summary>
    public float tankSpeed;
    /// <summary>
    /// Speed that SlowStop decays while the vehicle coasts to a halt.
    /// </summary>
    public float actualSpeed;

    public string destructedBy;

    string destructedTo = string.Empty;

    public bool deathInFlames;

       public bool hEShellDamage;
    /// <summary>
    /// Makes sure the HE report to GameController happens only once per vehicle.
    /// </summary>
    bool heReported;

    /// <summary>
    /// Damage lines gathered during one HitDetect pass and shown together as one popup at its end.
    /// </summary>
    string stringHitText = string.Empty;

    /// <summary>
    /// Point the vehicle heads for; it is overwritten with the player position on each moving
    /// frame, and both turret scripts read it.
    /// </summary>
    public Vector2 tankDestination;
    /// <summary>
    /// Jittered copy of tankDestination, which is the point MoveTowards actually targets.
    /// </summary>
    Vector2 momentalTankDestination;

    public bool airStrike;

    /// <summary>
    /// Seconds between SlowStop decay steps; it restarts at 0.05 after each step.
    /// </summary>
    float slowStopTimer = 0.05f;
    /// <summary>
    /// The first heading change comes one second after spawn, and later ones every 1 to 2 seconds.
    /// </summary>
    float directionChangeTimer = 1f;
    float rotationChangeTimer = 0.1f;

    //TANK THINGS
    bool tankTrap;
    //TANK THINGS
    GameController gameController;

    //COUNTERS
    public int tanksDestroyed;
    //COUNTERS


    //BATTLEFIELD THINGS - AHEAD TANK
    public bool tankAhead;
    //BATTLEFIELD THINGS

    #region tank's PARTS Killing points Bonus

    //DESTRUCTION TIMER
    float destructionTimer;

    /// <summary>
    /// Wobble angle and the die (1 to 4) that picks its axis; ZigZag re-rolls both.
    /// </summary>
    float randomRotate;
    int randomRotateDice;

    //TANK PARTS - ENDURANCE
    public int aPEndurance = 5;
    //TANK PARTS - AMMORACK
    public int ammorackHP = 1;
    public string ammorackHit = "nope";
    /// <summary>
    /// Points per part when a DetCol hit lands before the vehicle is destroyed; the sum of all six,
    /// 205, is the flame bonus.
    /// </summary>
    int ammorackPTS = 70;
    //TANK PARTS - TURRET
    public int turretHP = 1;
    public string turretHit = "nope";
    int turretPTS = 30;
    //TANK PARTS - HULL
    public int hullHP = 1;
    public string hullHit = "nope";
    int hullPTS = 25;
    //TANK PARTS - MOTOR
    public int motorHP = 1;
    public string motorHit = "nope";
    int motorPTS = 40;
    //TANK PARTS - LEFT TRACK
    public int leftTrackHP = 1;
    public string leftTracktHit = "nope";
    int leftTrackPTS = 20;
    //TANK PARTS - RIGHT TRACK
    public int rightTrackHP = 1;
    public string rightTrackHit = "nope";
    int rightTrackPTS = 20;
    #endregion







    // Use this for initialization
    void Start()
    {
        // Copies the Inspector value before tankDestination is replaced by the player position
        // below, so during the first second, before ZigZag first fires, movement heads toward this
        // copied point.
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

        Vector2 localTankDestination = new Vector2(transform.position.x, 0f);

        tankDestination = GameObject.FindGameObjectWithTag("Player").transform.position;

        transform.rotation = Quaternion.identity;
        // Atan2 of self minus target gives the angle from target to self, and subtracting 90 maps
        // a target straight below to 0 degrees, e.g. self (0,5), target (0,0): Atan2(5,0) = 90,
        // minus 90 = 0.
        transform.Rotate(Vector3.forward, Mathf.Atan2(transform.position.y - tankDestination.y, transform.position.x - tankDestination.x) * 180f / Mathf.PI - 90);
    }

    // Update is called once per frame
    void Update()
    {

        // Hits are resolved before movement, so the speed and flags they change already apply this
        // frame.
        HitDetect();

        //STOP!!
        if (tankSpeed < 0.05f)
        {
            // Halving hits take a speed of 0.4 to 0.2, 0.1, 0.05 and then 0.025, which passes this
            // cutoff; a track at zero HP sets speed to 0 directly.
            tankOnMove = false;
        }

        // Once the train has no hitpoints left, every vehicle coasts, whatever its own state.
        if (GameObject.Find("Armored Train").GetComponent<Train_Move_sc>().hitpoints <= 0)
        {
            SlowStop();
        }

        // Active driving needs no fatal hit, movement allowed, no vehicle blocking ahead, and a
        // live train.
        if (!hit && tankOnMove && !tankAhead && GameObject.Find("Armored Train").GetComponent<Train_Move_sc>().hitpoints > 0)
        {
            slowdown = false;

            tankDestination = GameObject.FindGameObjectWithTag("Player").transform.position;

            ZigZag();

            Quaternion qTo3 = Quaternion.AngleAxis(whereToGoNow, Vector3.forward);

            transform.rotation = Quaternion.Slerp(transform.rotation, qTo3, (tankSpeed + 1f) * Time.deltaTime);
            // A trap or an overlapping tank freezes only the position; the hull keeps turning.
            if (!tankTrap)
            {
                transform.position = Vector2.MoveTowards(transform.position, momentalTankDestination, tankSpeed * Time.deltaTime);
            }
        }

        if (!tankOnMove)
        {
            if (!slowdown)
            {
                slowdown = true;
                actualSpeed = tankSpeed;
            }

        }

        if (slowdown)
        {
            if (actualSpeed > 0)
            {
                SlowStop();
            }

        }


        // The first frame after a fatal hit starts the burn countdown; checking _ImOnFire keeps
        // later frames from pushing the timer back.
        if (hit == true && !_ImOnFire)
        {
            slowdown = true;
            _ImOnFire = true;
            // Nine seconds until final destruction; OnFire swaps in the wreck at the four-second
            // mark.
            destructionTimer = Time.time + 9f;
        }

        OnFire();

        Remover();
    }

    /// <summary>
    /// Consumes the cause strings that child scripts leave in the part fields. Each part block
    /// applies its effects and resets its field to "nope", so one collision is handled once. The
    /// hit flag makes the destruction bookkeeping, and most scoring, happen only for the first
    /// fatal hit.
    /// </summary>
    void HitDetect()
    {

        // A mine destroys the vehicle outright through the hull, whatever its HP.
        if (collString == "mine")
        {
            if (hit == false)
            {
                hit = true;
                destructedBy = collString;
                destructedTo = vehicle + "hull" + collString;
                listOfDestruction.Add(destructedTo);
                destructedTo = string.Empty;
                gameObject.GetComponentInChildren<SdKfz222_TurretHit_scrpt>().hit = true;
                Instantiate(Detonation, transform.position, Quaternion.identity);
                keepCrate = false;
                if (crateOnBoard)
                {
                    // Integer Random.Range excludes the upper bound, so this rolls 1 to 4: a 4
                    // gives a rare crate (1 in 4), anything else a common one.
                    int crateKind = UnityEngine.Random.Range(1, 5);
                    if (crateKind == 4)
                    {
                        kindOfCrate = "rare";
                        Instantiate(redCrateIndicator, transform.position, Quaternion.identity);
                    }
                    else
                    {
                        kindOfCrate = "common";
                        Instantiate(greenCrateIndicator, transform.position, Quaternion.identity);
                    }
                }

            }
        }



        if (ammorackHit == "DetCol" || ammorackHit == "TankProjectile" || ammorackHit == "Airstrike")
        {

            if (ammorackHit == "DetCol")
            {
                if (hit == false)
                {

                    gameController.AddScore(ammorackPTS);
                    stringHitText = stringHitText + "Ammorack +" + ammorackPTS + "pts.\n";
                }
            }

            // The airstrike blast and its 10 points come only from a strike that lands before
            // destruction.
            if (ammorackHit == "Airstrike")
            {
                if (hit == false)
                {
                    Instantiate(detonationAirstrike, transform.position, transform.rotation);
                    gameController.AddScore(10);
                }
            }

            // Any accepted hit costs one HP and halves speed, e.g. 2.0 becomes 1.0.
            ammorackHP = ammorackHP - 1;
            tankSpeed = tankSpeed - (tankSpeed / 2f);
            if (ammorackHP <= 0)
            {
                if (hit == false)
                {
                    hit = true;
                    destructedBy = ammorackHit;
                    destructedTo = vehicle + "ammorack" + ammorackHit;
                    listOfDestruction.Add(destructedTo);
                    destructedTo = string.Empty;
                    gameObject.GetComponentInChildren<SdKfz222_AmmorackHit_scrpt>().hit = true;
                }
            }
            // Reset so the same hit is not applied again on the next frame.
            ammorackHit = "nope";
        }



        if (turretHit == "DetCol" || turretHit == "TankProjectile")
        {

            if (turretHit == "DetCol")
            {
                if (hit == false)
                {
                    gameController.AddScore(turretPTS);
                    stringHitText = stringHitText + "Turret +" + turretPTS + "pts.\n";
                }
            }


            turretHP = turretHP - 1;
            tankSpeed = tankSpeed - (tankSpeed / 2f);
            if (turretHP <= 0)
            {
                if (hit == false)
                {
                    hit = true;
                    destructedBy = turretHit;
                    destructedTo = vehicle + "turret" + turretHit;
                    listOfDestruction.Add(destructedTo);
                    destructedTo = string.Empty;
                    gameObject.GetComponentInChildren<SdKfz222_TurretHit_scrpt>().hit = true;
                }
            }

            turretHit = "nope";
        }

        // An HE shell can cripple the turret but not kill it: HP is lowered only while it is above
        // 1.
        if (turretHit == "HEShell")
        {
            hEShellDamage = true;

            if (turretHP > 1)
            {
                turretHP--;
            }

            tankSpeed = tankSpeed - (tankSpeed / 2f);
            turretHit = "nope";
        }





        if (motorHit == "DetCol" || motorHit == "TankProjectile" || motorHit == "AP20" || motorHit == "Flames")
        {

            if (motorHit == "DetCol")
            {
                if (hit == false)
                {
                    gameController.AddScore(motorPTS);
                    stringHitText = stringHitText + "Motor +" + motorPTS + "pts.\n";
                }
            }

            if (motorHit == "AP20" || motorHit == "Flames")
            {
                if (motorHit == "AP20")
                {
                    // aPEndurance is one pool shared by the motor, the hull and both tracks.
                    // Starting from 5, the AP20 hit that brings it to 0 disables whichever part it
                    // struck. Each such motor hit keeps 90% of the speed.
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
                    if (deathInFlames == false && hit == false)
                    {
                        // Bonus worth every part: 70 + 40 + 25 + 30 + 20 + 20 = 205. It is granted
                        // once, because deathInFlames is set here.
                        int extraPoints = ammorackPTS + motorPTS + hullPTS + turretPTS + leftTrackPTS + rightTrackPTS;
                        gameController.AddScore(extraPoints);
                        stringHitText = stringHitText + "Bonus +" + extraPoints + "pts.\n";
                        deathInFlames = true;
                        gameController.Counter("flamesdeath", 1);
                    }
                }

            }
            else
            {
                // DetCol and TankProjectile hits take one HP and halve speed.
                motorHP = motorHP - 1;
                tankSpeed = tankSpeed - (tankSpeed / 2f);
            }
            if (motorHP <= 0)
            {
                if (hit == false)
                {
                    hit = true;
                    destructedBy = motorHit;
                    destructedTo = vehicle + "motor" + motorHit;
                    listOfDestruction.Add(destructedTo);
                    destructedTo = string.Empty;
                    gameObject.GetComponentInChildren<SdKfz222_MotorHit_scrpt>().hit = true;
                }
            }
            motorHit = "nope";
        }



        if (hullHit == "DetCol" || hullHit == "TankProjectile" || hullHit == "AP20")
        {

            if (hullHit == "DetCol")
            {
                if (hit == false)
                {
                    gameController.AddScore(hullPTS);
                    stringHitText = stringHitText + "Hull +" + hullPTS + "pts.\n";
                }
            }

            // An AP20 hit that arrives after the vehicle is marked hit fails this test and falls
            // to the else branch, costing a full hull HP and half the speed.
            if (hullHit == "AP20" && hit == false)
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
                tankSpeed = tankSpeed - (tankSpeed / 2f);
            }
            if (hullHP <= 0)
            {
                if (hit == false)
                {
                    hit = true;
                    destructedBy = hullHit;
                    destructedTo = vehicle + "hull" + hullHit;
                    Debug.Log(destructedTo);
                    listOfDestruction.Add(destructedTo);
                    destructedTo = string.Empty;
                    gameObject.GetComponentInChildren<SdKfz222_HullHit_scrpt>().hit = true;
                }
            }
            hullHit = "nope";
        }




        if (leftTracktHit == "DetCol" || leftTracktHit == "TankProjectile" || leftTracktHit == "AP20")
        {

            if (leftTracktHit == "DetCol")
            {
                if (hit == false)
                {
                    gameController.AddScore(leftTrackPTS);
                    stringHitText = stringHitText + "Left Track +" + leftTrackPTS + "pts.\n";
                }
            }

            // AP20 on a track keeps 70% of speed, e.g. 1.0 becomes 0.7, and draws from the shared
            // endurance pool.
            if (leftTracktHit == "AP20")
            {
                aPEndurance = aPEndurance - 1;
                if (aPEndurance <= 0)
                {
                    leftTrackHP = 0;
                }
                tankSpeed = tankSpeed * 0.7f;
                stringHitText = stringHitText + "Track damaged!\n";
            }
            else
            {
                leftTrackHP = leftTrackHP - 1;
                tankSpeed = tankSpeed - (tankSpeed / 2f);
            }
            // A destroyed track immobilises the vehicle by zeroing its speed but does not mark it
            // hit, so no burn sequence starts.
            if (leftTrackHP <= 0)
            {
                if (hit == false)
                {
                    tankSpeed = 0f;
                }
            }
            leftTracktHit = "nope";
        }

        if (leftTracktHit == "HEShell")
        {
            hEShellDamage = true;
            // An HE shell leaves the track at 1 HP rather than removing it, while still halving
            // speed.
            leftTrackHP = 1;
            tankSpeed = tankSpeed - (tankSpeed / 2f);
            leftTracktHit = "nope";
        }





        if (rightTrackHit == "DetCol" || rightTrackHit == "TankProjectile" || rightTrackHit == "AP20")
        {

            if (rightTrackHit == "DetCol")
            {
                if (hit == false)
                {
                    gameController.AddScore(rightTrackPTS);
                    stringHitText = stringHitText + "Right Track +" + rightTrackPTS + "pts.\n";
                }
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
                tankSpeed = tankSpeed - (tankSpeed / 2f);
            }
            if (rightTrackHP <= 0)
            {
                if (hit == false)
                {
                    tankSpeed = 0f;
                }
            }
            rightTrackHit = "nope";
        }

        if (rightTrackHit == "HEShell")
        {
            hEShellDamage = true;
            rightTrackHP = 1;
            tankSpeed = tankSpeed - (tankSpeed / 2f);
            rightTrackHit = "nope";
        }



        // HE damage halts movement, rolls a crate indicator unless the vehicle is already burning,
        // and reports to GameController only the first time.
        if (hEShellDamage)
        {
            tankOnMove = false;

            if (keepCrate == true)
            {
                if (_ImOnFire == false)
                {
                    keepCrate = false;
                    int crateKind = UnityEngine.Random.Range(1, 5);
                    if (crateKind == 4)
                    {
                        kindOfCrate = "rare";
                        Instantiate(redCrateIndicator, transform.position, Quaternion.identity);
                    }
                    else
                    {
                        kindOfCrate = "common";
                        Instantiate(greenCrateIndicator, transform.position, Quaternion.identity);
                    }
                }
            }

            hEShellDamage = false;
            if (heReported == false)
            {
                gameController.DamagedByHE("SdKfz221", "HEShell");
                heReported = true;
            }
        }





        // A flame kill stops the vehicle and rolls the crate indicator if none has been rolled
        // yet.
        if (deathInFlames)
        {
            tankOnMove = false;
            if (keepCrate == true)
            {
                keepCrate = false;
                int crateKind = UnityEngine.Random.Range(1, 5);
                if (crateKind == 4)
                {
                    kindOfCrate = "rare";
                    Instantiate(redCrateIndicator, transform.position, Quaternion.identity);
                }
                else
                {
                    kindOfCrate = "common";
                    Instantiate(greenCrateIndicator, transform.position, Quaternion.identity);
                }

            }
        }

        // One popup per frame shows every line added above.
        if (stringHitText != string.Empty)
        {

            BattlefieldInfoManager.Instance.CreteDamageText(stringHitText, this.transform.position);
            stringHitText = string.Empty;
        }
    }



    /// <summary>
    /// Removes a vehicle that has driven below the Tank Remover's height and flags the train as
    /// breached; no wreck, score or crate is produced.
    /// </summary>
    void Remover()
    {
        float remover = GameObject.Find("Tank Remover").transform.position.y;

        if (transform.position.y < remover)
        {
            Train_Move_sc trainMOve = GameObject.Find("Armored Train").GetComponent<Train_Move_sc>();
            trainMOve.tankBreached = true;
            Destroy(gameObject);
        }
    }


    /// <summary>
    /// Runs the burn countdown. At destructionTimer minus 5 it swaps the hull and turret renderers
    /// for wreck objects once, guarded by wreckHeat being inactive. At destructionTimer it reports
    /// the kill, shakes the camera, spawns the crate rolled earlier and the wreck, then destroys
    /// the object.
    /// </summary>
    void OnFire()
    {

        if (_ImOnFire)
        {



            if (Time.time > destructionTimer - 5f)
            {
                if (wreckHeat.activeSelf == false)
                {
                    Instantiate(Detonation, transform.position, Quaternion.identity);
                    wreckHeat.SetActive(true);
                    wreckHull.SetActive(true);
                    wreckTurret.SetActive(true);
                    hull.GetComponent<Renderer>().enabled = false;
                    turret.GetComponent<Renderer>().enabled = false;

                    // Clearing these flags stops the children's fire, e.g. MotorHit emits fire
                    // only while its hit is true.
                    gameObject.GetComponentInChildren<SdKfz222_TurretHit_scrpt>().hit = false;
                    gameObject.GetComponentInChildren<SdKfz222_AmmorackHit_scrpt>().hit = false;
                    gameObject.GetComponentInChildren<SdKfz222_HullHit_scrpt>().hit = false;
                    gameObject.GetComponentInChildren<SdKfz222_MotorHit_scrpt>().hit = false;
                }
            }



            if (Time.time > destructionTimer)
            {
                Instantiate(Detonation, transform.position, Quaternion.identity);
                BattlefieldInfoManager.Instance.CreteDamageText("SdKfz. 221\n Destroyed!", this.transform.position);
                gameController.TanksDestroyed(this.vehicle, destructedBy, listOfDestruction);
                gameController.GetComponent<CameraShake>().Shake(0.01f, 0.2f);

                // A crate appears only if an indicator was rolled (keepCrate is false) and the
                // vehicle carries one.
                if (keepCrate == false && crateOnBoard == true)
                {
                    if (kindOfCrate == "rare")
                    {
                        crateRed = Instantiate(redCrate, transform.position, Quaternion.identity);
                        crateRed.GetComponent<bonus_crate_rare>().vehicle = this.vehicle;
                    }
                    else
                    {
                        crateGreen = Instantiate(greenCrate, transform.position, Quaternion.identity);
                        crateGreen.GetComponent<bonus_crate>().vehicle = this.vehicle;
                    }
                }

                Instantiate(wreck, transform.position, wreck.transform.rotation);
                Destroy(gameObject);
            }
        }
    }

    /// <summary>
    /// Coasts toward tankDestination: every 0.05 s actualSpeed keeps 90% of its value, e.g. 1.0,
    /// 0.9, 0.81, and the vehicle moves at that speed for the frame.
    /// </summary>
    void SlowStop()
    {
        slowStopTimer -= Time.deltaTime;

        if (slowStopTimer <= 0)
        {
            actualSpeed -= actualSpeed / 10f;
            transform.position = Vector2.MoveTowards(transform.position, tankDestination, actualSpeed * Time.deltaTime);
            if (actualSpeed <= 0f)
            {
                actualSpeed = 0f;
                tankOnMove = false;
            }
            slowStopTimer = 0.05f;
        }
    }

    /// <summary>
    /// Every 1 to 2 seconds picks a new target x near the player's x, jittered by up to 1 unit when
    /// above y 0 and up to 0.5 below it, and computes the heading to that target. Separately, it
    /// re-rolls a small random wobble that is applied every frame.
    /// </summary>
    void ZigZag()
    {

        directionChangeTimer -= Time.deltaTime;

        if (directionChangeTimer <= 0)
        {
            if (transform.position.y > 0f)
            {
                momentalTankDestination.x = tankDestination.x + Random.Range(-1f, 1f);
            }
            else
            {
                momentalTankDestination.x = tankDestination.x + Random.Range(-0.5f, 0.5f);
            }
            momentalTankDestination.y = tankDestination.y;
            whereToGoNow = Mathf.Atan2(transform.position.y - momentalTankDestination.y, transform.position.x - momentalTankDestination.x) * 180f / Mathf.PI - 90;
            directionChangeTimer = Random.Range(1f, 2f);
        }

        rotationChangeTimer -= Time.deltaTime;

        if (rotationChangeTimer <= 0)
        {

            randomRotateDice = Random.Range(1, 5);
            randomRotate = Random.Range(-(0.2f), 0.2f);
            // Faster vehicles re-roll sooner: speed 0.2 gives 0.2 to 0.3 s, and at speed 0.5 or
            // more the whole range is at or below zero, so the roll repeats every frame.
            rotationChangeTimer = Random.Range((0.5f - tankSpeed - 0.1f), (0.5f - tankSpeed));
        }

        // Die values 1 to 4 each pick one axis; the angle passed is randomRotate, between -0.2 and
        // 0.2.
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
            // Another tank overlapping at y 6 or higher removes this one without a wreck.
            if (base.transform.position.y >= 6f)
            {
                Destroy(gameObject);
            }
        }

        // Ramming the player starts a one-second burn; since destructionTimer minus 5 is already
        // past, the next OnFire call swaps in the wreck.
        if (coll.tag == "Player")
        {

            print("Kamikadze se podarilo!");
            _ImOnFire = true;
            destructionTimer = Time.time + 1f;
        }


        if (coll.tag == "Trap")
        {
            tankTrap = true;
        }

        if (coll.tag == "building")
        {
            // A building stops the vehicle only while the vehicle itself is inside x -2.6 to 2.6
            // and y -2.7 to 3.95.
            if (transform.position.x < 2.6)
            {
                if (transform.position.x > -2.6)
                {
                    if (transform.position.y < 3.95)
                    {
                        if (transform.position.y > -2.7)
                        {
                            tankOnMove = false;
                        }
                    }
                }
            }
        }


    }

    /// <summary>
    /// Recomputed for each overlapping collider, so any other collider clears tankTrap, and the
    /// last callback in a physics step decides its value.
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


    void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.tag == "Trap" || coll.tag == "Tank")
        {
            tankTrap = false;
        }
    }
}
