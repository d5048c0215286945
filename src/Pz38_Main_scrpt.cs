/*
 * Drives one Pz38 tank from its spawn point down the field, turns hits reported by its child part
 * colliders into damage, score and slowdown, and plays out its destruction. Child trigger scripts
 * write a hit type into a part's Hit string and the touched tag into collString. Update calls
 * HitDetect first each frame, which consumes those strings, resets them to "nope" and may set hit.
 * Driving (ZigZag plus Slerp and MoveTowards) runs only while the tank is intact, moving,
 * unblocked and the armored train still has hitpoints. Once hit, a nine-second burn starts: OnFire
 * swaps in wreck parts after four seconds, then reports the kill, drops any queued crate and
 * removes the tank at nine.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Pz38_Main_scrpt : MonoBehaviour
{

    public GameObject locIndikator; //takhle to tanku udělá něco co ostatní nedělají, že je tu tank, a je na misi

    /// <summary>
    /// Tag of the last collider any child hit script touched; HitDetect acts on it only when it
    /// equals "mine", and the !hit guard there makes a mine kill count once even though the string
    /// is never cleared here.
    /// </summary>
    public string collString;
    /// <summary>
    /// Found by tag in Start; its flank flags are cleared and its arrows recolored when a flank
    /// tank finishes turning or burns out.
    /// </summary>
    private Create_tank_sc tankConstructor;

    /// <summary>
    /// "Left" for a tank spawned at x = 5 and "Right" for one at x = -5; it stays null for other
    /// spawns and is set to null when the tank reaches its flank x, so the arrival check runs once.
    /// </summary>
    private string whichSide;
    private Quaternion tankNeededRotation;
    /// <summary>
    /// Empty while driving; holds "Left" or "Right" while a flank tank turns in place toward the
    /// bottom, which blocks MoveTowards and makes SlowStop stop the tank dead.
    /// </summary>
    private string justRotate = string.Empty;

    public GameObject wreck;
    public GameObject hull;
    public GameObject wreckHull;
    public GameObject turret;
    public GameObject wreckTurret;
    public GameObject wreckHeat;

    private string vehicle = "Pz38";
    /// <summary>
    /// Destruction keys built as vehicle + part + hit type, e.g. "Pz38ammorackDetCol"; every Add is
    /// guarded by !hit and sets hit, so at most one key is stored before it goes to TanksDestroyed.
    /// </summary>
    private List<String> listOfDestruction = new List<string>();

    /// <summary>
    /// True until a crate is queued; mine, HE shell and flame hits set it false and choose
    /// kindOfCrate, and only then does OnFire spawn a crate.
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
    /// Heading in degrees chosen by ZigZag; the Slerp in Update turns toward it while justRotate is
    /// empty.
    /// </summary>
    private float whereToGoNow;

    /// <summary>
    /// Cleared by low speed, HE damage, flame death or a building; once false, Update takes a speed
    /// snapshot and SlowStop lets the tank coast down.
    /// </summary>
    public bool tankOnMove = true;
    /// <summary>
    /// Set by the first part whose HP reaches zero, or by a mine; it starts the burn timer, halts
    /// normal driving and keeps later DetCol hits from scoring.
    /// </summary>
    public bool hit = false;
    private bool slowdown = false;
    public GameObject Detonation;
    public GameObject detonationAirstrike;

    private Vector3 Right_Track_Dust;
    private Vector3 Left_Track_Dust;
    public bool _ImOnFire = false;
    /// <summary>
    /// Cut by each damage hit: halved, or reduced by 10% (or 30% on a track) for AP20. Below 0.05
    /// the tank stops driving.
    /// </summary>
    public float tankSpeed;
    /// <summary>
    /// Speed snapshot taken when the tank stops, then reduced by a tenth every 0.05 s in SlowStop.
    /// </summary>
    public float actualSpeed;

    private string destructedTo = string.Empty;
    /// <summary>
    /// Hit type that first destroyed the tank, passed to TanksDestroyed.
    /// </summary>
    public string destructedBy;
    private string stringHitText = string.Empty;
    /// <summary>
    /// Raised by an HE shell on the turret or a track and lowered again in the same HitDetect pass
    /// after it has stopped the tank.
    /// </summary>
    public bool hEShellDamage;
    /// <summary>
    /// Makes DamagedByHE be reported once per tank, however many HE shells land.
    /// </summary>
    private bool heReported;
    
    /// <summary>
    /// Set by the first flame hit on an intact tank; it awards the flame bonus once and queues a
    /// crate.
    /// </summary>
    public bool deathInFlames;

    /// <summary>
    /// Pool shared by all parts: each AP20 hit on any part takes one point, and the part hit when
    /// it reaches zero loses all HP. That kills the tank, except on a track, where it only
    /// immobilizes it.
    /// </summary>
    public int aPEndurance = 5;

    /// <summary>
    /// Mission target. For a centre spawn it is (x, -7), straight below. For a flank spawn it is a
    /// random x near the middle at spawn height, until arrival moves its y to -7.
    /// </summary>
    public Vector3 tankDestination;
    /// <summary>
    /// Zig-zag waypoint: tankDestination with a random x offset, redrawn by ZigZag every 1–2 s;
    /// MoveTowards drives toward this point, not toward tankDestination itself.
    /// </summary>
    private Vector2 momentalTankDestination;
    /// <summary>
    /// Interval between SlowStop's speed cuts, reset to 0.05 s after each cut.
    /// </summary>
    private float slowStopTimer = 0.05f;
    private float directionChangeTimer = 1f;
    private float rotationChangeTimer = 0.1f;
    public bool airStrike = false;

    /// <summary>
    /// True while touching a Trap or another Tank; it blocks forward movement but not turning.
    /// </summary>
    private bool tankTrap = false;
    private GameController gameController;
    public int tanksDestroyed;

    /// <summary>
    /// Only read in this file; while true the tank neither drives nor raises track dust.
    /// </summary>
    public bool tankAhead;

    //elementy tanku a jejich ostatky + HP každého z elementů a příslušná proměnná poškození
    public int ammorackHP = 1;
    /// <summary>
    /// Each part has an HP, a pending hit string and a point value. Child trigger scripts write the
    /// hit type into the string, and "nope" means nothing is pending. Points are awarded only for
    /// DetCol hits while the tank is still intact.
    /// </summary>
    public string ammorackHit = "nope";
    private int ammorackPTS = 6;

    public int turretHP = 1;
    public string turretHit = "nope";
    private int turretPTS = 4;

    /// <summary>
    /// The hull starts with 2 HP, so it needs two non-AP20 hits to be destroyed.
    /// </summary>
    public int hullHP = 2;
    public string hullHit = "nope";
    private int hullPTS = 2;

    public int motorHP = 1;
    public string motorHit = "nope";
    private int motorPTS = 4;

    public int leftTrackHP = 1;
    public string leftTracktHit = "nope";
    private int leftTrackPTS = 2;

    public int rightTrackHP = 1;
    public string rightTrackHit = "nope";
    private int rightTrackPTS = 2;

    /// <summary>
    /// Set to Time.time + 9 when the burn starts; the wreck swap happens 5 s before it and removal
    /// happens at it.
    /// </summary>
    private float destructionTimer;
    /// <summary>
    /// Wobble angle (-0.2 to 0.2) and axis dice (1–4), rolled by ZigZag.
    /// </summary>
    private float randomRotate;
    private int randomRotateDice;

    void Start()
    {
        // Seeds the waypoint from the Inspector value of tankDestination, before Start overwrites
        // it. ZigZag replaces the waypoint only after its first 1 s timer, so the first second of
        // driving heads toward that value.
        momentalTankDestination = tankDestination;

        // Both lookups only log when the tagged object is missing; later calls on gameController
        // and tankConstructor rely on them having been found.
        GameObject gameControllerObj = GameObject.FindWithTag("GameController");
        if (gameControllerObj != null)
        {
            gameController = gameControllerObj.GetComponent<GameController>();
        }
        if (gameControllerObj == null)
        {
            Debug.Log("Nemuzu najit objekt Game Controller!");
        }

        GameObject tankConstructorObj = GameObject.FindGameObjectWithTag("tankconstructor");
        if (tankConstructorObj != null)
        {
            tankConstructor = tankConstructorObj.GetComponent<Create_tank_sc>();
        }
        if (tankConstructorObj == null)
        {
            Debug.Log("Nemuzu najit objekt Tank Constructor!");
        }

        //randomní vlevo-vpravo, kam MPz38.t pojede, pokud se tam narodí
        if (transform.position.x == 5 || transform.position.x == -5)
        {
            // Exact float comparison, so only tanks spawned at exactly x = ±5 become flank tanks.
            // A tank at x = 5 drives toward the centre, that is leftward, so its side is "Left".
            if (transform.position.x == 5)
            {
                whichSide = "Left";
            }
            else
            {
                whichSide = "Right";
            }
            //při vyjetí na polickou, objeví se indikátor, který uživatele informuje o vyjetí tanku na bitevní plochu
            Instantiate(locIndikator, transform);


            // Random.Range(2f, 0.5f) yields an x between 0.5 and 2, so a tank from x = 5 stops 3
            // to 4.5 units in; the right-side mirror uses -2 to -0.5. The y stays at spawn height,
            // so the first leg is horizontal.
            if (whichSide == "Left")
            {
                tankDestination = new Vector2(UnityEngine.Random.Range(2f, 0.5f), transform.position.y);
            }
            else
            {
                tankDestination = new Vector2(UnityEngine.Random.Range(-2f, -0.5f), transform.position.y);
            }
            
        }
        else
        {
            // Centre spawns head straight down to y = -7 at their own x; only the second
            // assignment's y survives.
            tankDestination = new Vector2(transform.position.x, 0);
            tankDestination = new Vector2(tankDestination.x, -7);
        }
        //Natočení tanku směrem k cíli mise
        transform.rotation = Quaternion.identity;
        // Faces the tank along its first leg: z angle = atan2(own position − target) in degrees,
        // minus 90. From (0, 6) to (0, -7): atan2(13, 0) = 90°, so the angle is 0° and z = 0 means
        // heading straight down. From (5, 3) to (1.5, 3): atan2(0, 3.5) = 0°, so the angle is
        // −90°.
        transform.Rotate(Vector3.forward,(((Mathf.Atan2(transform.position.y - tankDestination.y, transform.position.x - tankDestination.x)) * 180 / Mathf.PI)-90));
    }

    void Update()
    {
        // Runs first so hit strings written by the child triggers are consumed before this frame's
        // movement and burn checks.
        HitDetect();

        // Repeated halving pushes speed under this threshold; a destroyed track sets it to 0
        // directly. Example: 0.4 halves to 0.2, 0.1 and 0.05, which still drives; a fourth halving
        // gives 0.025 and stops the tank.
        if (tankSpeed < 0.05)
        {
            tankOnMove = false;
        }

       // The armored train is looked up by name every frame; once it has no hitpoints left, this
       // tank coasts to a halt.
       if (GameObject.Find("Armored Train").GetComponent<Train_Move_sc>().hitpoints <= 0)
        {
            SlowStop();
        }

        if (!hit && tankOnMove && !tankAhead && GameObject.Find("Armored Train").GetComponent<Train_Move_sc>().hitpoints > 0)//basic mise tanku mimo boj
        {
            // Clearing slowdown while driving lets a later stop take a fresh actualSpeed snapshot.
            slowdown = false;
            ZigZag();

            if (justRotate == string.Empty)
            {
                // Driving: the tank turns toward the ZigZag heading. The Slerp factor (tankSpeed +
                // 0.5) · deltaTime makes faster tanks turn faster; speed 0.3 at 60 fps closes
                // about 1.3% of the remaining angle per frame.
                Quaternion targetRotation = Quaternion.AngleAxis(whereToGoNow, Vector3.forward);
                transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, ((tankSpeed +0.5f) * Time.deltaTime));
            }
            else
            {
                // Turning in place after a flank leg: the target angle comes from atan2 of the x
                // then y offsets to tankDestination, whose y is already -7. This turn uses a
                // slower factor, tankSpeed + 0.25.
                Quaternion targetRotation = Quaternion.AngleAxis((Mathf.Atan2(transform.position.x - tankDestination.x, transform.position.y - tankDestination.y)*180/Mathf.PI), Vector3.forward);
                transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, ((tankSpeed + 0.25f) * Time.deltaTime));
            }

            // Forward movement stops while trapped or turning, so a flank tank pivots in place
            // before heading down.
            if (!tankTrap && justRotate == string.Empty)
            {
                transform.position = Vector2.MoveTowards(transform.position, momentalTankDestination, tankSpeed * Time.deltaTime);
            }

            if (justRotate != string.Empty)
            {
                // The turn ends when z is within 5° of 0, that is facing straight down: 355° or
                // more for a left-side tank, 5° or less for a right-side one. The constructor's
                // flank flag is then released and justRotate is cleared, so driving resumes.
                float test = transform.rotation.eulerAngles.z;
                float test3 = test - tankNeededRotation.eulerAngles.z;

                if ((justRotate == "Left") && Mathf.Abs(test) >= 355 || (justRotate == "Right") && Mathf.Abs(test) <= 5)
                {
                    if (justRotate == "Right")
                    {
                        tankConstructor.rightFlank = false;
                        tankConstructor.RecolorArrows();
                    }
                    else
                    {
                        tankConstructor.leftFlank = false;
                        tankConstructor.RecolorArrows();
                    }
                    justRotate = string.Empty; 
                }
            }

            // Arrival at the flank x: a left-side tank with target x 1.2 triggers once x ≤ 1.7,
            // and a right-side one with −1.2 once x ≥ −1.7. The target becomes (x, -7), the turn
            // starts, and whichSide is nulled so this runs only once.
            if (whichSide == "Left" && transform.position.x <= (tankDestination.x + 0.5f) || whichSide == "Right" && transform.position.x >= (tankDestination.x -0.5f))
            {
                tankDestination.y = -7;
                var relativePos = (tankDestination - transform.position).normalized;
                tankNeededRotation = Quaternion.LookRotation(relativePos);

                print("Do justRotate jde: " + whichSide);
                justRotate = whichSide;
                whichSide = null;
            }
           
        }

        //funkce pro poškození tanku
        if (!tankOnMove && !slowdown) 
        {
            // The snapshot is taken once per stop, so SlowStop's decay is not reset every frame.
            slowdown = true;
            actualSpeed = tankSpeed;
        }
        if (slowdown && actualSpeed>0)
        {
            SlowStop();
        }

        // The first frame after a lethal hit starts the 9 s burn; _ImOnFire keeps the timer from
        // being restarted.
        if (hit && !_ImOnFire)
        {
            slowdown = true;
            _ImOnFire = true;
            destructionTimer = Time.time + 9;
        }

        // Both run every frame: OnFire does nothing until the burn starts, and Remover handles
        // tanks that reach the bottom.
        OnFire();
        Remover();
        
    }

    // Specifika poškození
    void HitDetect()
    {
        //Destrukce detotnací
        if (collString == "mine" && !hit)
        {
            // A mine kills outright regardless of part HP. It records a "Pz38hullmine" key and
            // queues a crate.
            hit = true;
            destructedBy = collString;

            destructedTo = vehicle + "hull" + collString;
            listOfDestruction.Add(destructedTo);
            destructedTo = string.Empty;

            // Setting the turret child's hit flag gives the mine kill the same child effect that
            // the part kill paths trigger on their own child.
            gameObject.GetComponentInChildren<Pz38_TurretHit_scrpt>().hit = true;
            Instantiate(Detonation, transform.position, Quaternion.identity);
            keepCrate = false;
            // Random.Range(1, 5) on ints returns 1 to 4, so a 4 means a rare crate at 1-in-4 odds.
            // The indicator marks the spot now; the crate itself spawns in OnFire.
            var rndCrate = UnityEngine.Random.Range(1,5);
            if (rndCrate == 4)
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

        //modifikátor pro muniční schránky
        if (ammorackHit == "DetCol" || ammorackHit == "TankProjectile" || ammorackHit == "Airstrike" || ammorackHit == "AP20")
        {
            // DetCol scores only while the tank is intact, so hits on a burning tank earn nothing.
            // Texts are gathered in stringHitText and shown once at the end of HitDetect.
            if (ammorackHit == "DetCol" && !hit)
            {
                gameController.AddScore(ammorackPTS);
                stringHitText = stringHitText + "Ammorack +" + ammorackPTS + "pts.\n";
            }


            // An airstrike on the ammorack of an intact tank adds its own explosion and a flat 10
            // points.
            if (ammorackHit == "Airstrike" && !hit)
            {
                Instantiate(detonationAirstrike, transform.position, transform.rotation);
                gameController.AddScore(10);
            }


            // AP20 draws from the shared aPEndurance and cuts speed by 10% (1.0 becomes 0.9, then
            // 0.81). Every other type takes 1 HP and halves speed.
            if (ammorackHit == "AP20")
            {
                aPEndurance = aPEndurance - 1;
                tankSpeed = tankSpeed * 0.9f;
                if (aPEndurance <= 0)
                {
                    ammorackHP = 0;
                }
            }
            else
            {
                ammorackHP = ammorackHP - 1;
                tankSpeed = tankSpeed - tankSpeed / 2;
            }

            // Only the first part to die sets hit and destructedBy, so a second part reaching zero
            // later adds no key.
            if (ammorackHP <= 0 && !hit)
            {
                
                hit = true;
                destructedBy = ammorackHit;

                destructedTo = vehicle + "ammorack" + ammorackHit;
                listOfDestruction.Add(destructedTo);
                destructedTo = string.Empty;

                gameObject.GetComponentInChildren<Pz38_AmmorackHit_scrpt>().hit = true;
            }
            // Resetting to "nope" makes each trigger count once; another hit needs the child to
            // write the string again.
            ammorackHit = "nope";
        }

        //modifikátor pro turret
        if (turretHit == "DetCol" || turretHit == "TankProjectile" || turretHit == "AP20")
        {
            // A DetCol turret hit on an intact tank also halves the turret's turning speed on
            // Pz38_Turret_scrpt.
            if (turretHit == "DetCol" && !hit)
            {
                gameController.AddScore(turretPTS);
                stringHitText = stringHitText + "Turret +" + turretPTS + "pts.\n";
                gameObject.GetComponentInChildren<Pz38_Turret_scrpt>().turretSpeed = gameObject.GetComponentInChildren<Pz38_Turret_scrpt>().turretSpeed / 2;
            }
        
            if (turretHit == "AP20")
            {
                aPEndurance = aPEndurance - 1;
                tankSpeed = tankSpeed * 0.9f;
                if (aPEndurance <= 0)
                {
                    turretHP = 0;
                }
            }
            else
            {
                turretHP = turretHP - 1;
            }
            if (turretHP <= 0 && !hit)
            {
                hit = true;
                destructedBy = turretHit;

                destructedTo = vehicle + "turret" + turretHit;
                listOfDestruction.Add(destructedTo);
                destructedTo = string.Empty;

                gameObject.GetComponentInChildren<Pz38_TurretHit_scrpt>().hit = true;
            }
            turretHit = "nope";
        }
        // An HE shell damages the turret without destroying it: HP never drops below 1. Both tank
        // speed and turret speed halve, and hEShellDamage stops the tank further down.
        if (turretHit == "HEShell")
        {
            hEShellDamage = true;
            if (turretHP > 1)
            {
                turretHP--;
            }
            tankSpeed = tankSpeed - tankSpeed / 2;
            gameObject.GetComponentInChildren<Pz38_Turret_scrpt>().turretSpeed = gameObject.GetComponentInChildren<Pz38_Turret_scrpt>().turretSpeed / 2;
            turretHit = "nope";
        }

        //modifikátor pro motor
        if (motorHit == "DetCol" || motorHit == "TankProjectile" || motorHit == "AP20" || motorHit == "Flames")
        {
            if (motorHit == "DetCol" && !hit)
            {
                gameController.AddScore(motorPTS);
                stringHitText = stringHitText + "Motor +" + motorPTS + "pts.\n";
            }

            // AP20 and flames bypass the HP-and-halving branch; a flame hit zeroes motor HP
            // directly.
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
                // A flame hit always kills through the motor. The first one on a tank not yet
                // destroyed also awards the sum of all part points as a bonus: 6+4+2+4+2+2 = 20.
                if (motorHit == "Flames")
                {
                    motorHP = 0;
                    if (!deathInFlames && !hit)
                    {
                        int stringScorePtn = ammorackPTS + motorPTS +hullPTS + turretPTS + leftTrackPTS + rightTrackPTS;
                        gameController.AddScore(stringScorePtn);
                        stringHitText = stringHitText + "Bonus +" + stringScorePtn + "pts.\n";
                        deathInFlames = true;
                        gameController.Counter("flamesdeath", 1);
                    }
                }
                
            }
            else
            {
                motorHP = motorHP - 1;
                tankSpeed = tankSpeed - tankSpeed / 2;
            }

            if (motorHP <= 0 && !hit)
            {
                hit = true;
                destructedBy = motorHit;

                destructedTo = vehicle + "motor" + motorHit;
                listOfDestruction.Add(destructedTo);
                destructedTo = string.Empty;

                gameObject.GetComponentInChildren<Pz38_MotorHit_scrpt>().hit = true;
            }
            motorHit = "nope";
        }

        //modifikátor pro hull
        if (hullHit == "DetCol" || hullHit == "TankProjectile" || hullHit == "AP20")
        {
            if (hullHit == "DetCol" && !hit)
            {
                gameController.AddScore(hullPTS);
                stringHitText = stringHitText + "Hull +" + hullPTS + "pts.\n";
            }

            // On an intact tank, an AP20 hull hit also scores 2 points. Once hit is set, an AP20
            // hull hit runs the else branch instead, taking 1 HP and halving speed.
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
                // Two hits destroy the hull, and speed falls from 1.0 to 0.5 to 0.25 on the way.
                hullHP = hullHP - 1;
                tankSpeed = tankSpeed - tankSpeed / 2;
            }

            if (hullHP <= 0 && !hit)
            {
                hit = true;
                destructedBy = hullHit;

                destructedTo = vehicle + "hull" + hullHit;
                Debug.Log(destructedTo);
                listOfDestruction.Add(destructedTo);
                destructedTo = string.Empty;

                gameObject.GetComponentInChildren<Pz38_HullHit_scrpt>().hit = true;
            }
            hullHit = "nope";
        }

        //modifikátor pro levý pás
        if (leftTracktHit == "DetCol" || leftTracktHit == "TankProjectile" || leftTracktHit == "AP20")
        {
            if (leftTracktHit == "DetCol" && !hit)
            {
                gameController.AddScore(leftTrackPTS);
                stringHitText = stringHitText + "Left Track +" + leftTrackPTS + "pts.\n";
            }

            // AP20 on a track cuts speed by 30% per hit: 1.0 becomes 0.7, then 0.49.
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
            else
            {
                leftTrackHP = leftTrackHP - 1;
                tankSpeed = tankSpeed - tankSpeed / 2;
            }
            // A dead track does not set hit: the tank stays alive, but speed 0 makes Update stop
            // it and it coasts to a halt.
            if (leftTrackHP <= 0 && !hit)
            {
                tankSpeed = 0;
            }
            leftTracktHit = "nope";
        }
        // An HE shell keeps the track at 1 HP, halves speed and, through hEShellDamage, stops the
        // tank.
        if (leftTracktHit == "HEShell")
        {
            hEShellDamage = true;
            leftTrackHP = 1;
            tankSpeed = tankSpeed - tankSpeed / 2;
            leftTracktHit = "nope";
        }

        //modifikátor pro pravý pás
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
                tankSpeed = tankSpeed - tankSpeed / 2;
            }
            // As with the left track, a dead right track immobilizes the tank without destroying
            // it.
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
            tankSpeed = tankSpeed - tankSpeed / 2;
            rightTrackHit = "nope";
        }


        //funkce he/death/strict
        if (hEShellDamage)
        {
            // HE damage stops the tank and queues a crate unless the tank is already burning.
            // heReported ensures DamagedByHE is sent once.
            tankOnMove = false;
            if (keepCrate && !_ImOnFire)
            {
                keepCrate = false;
                var rndCrate = UnityEngine.Random.Range(1,5);
                if (rndCrate == 4)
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
            hEShellDamage = false;
            if (!heReported)
            {
                gameController.DamagedByHE("Pz38", "HEShell");
                heReported = true;
            }

        }

        // A flame kill also queues a crate if none is queued yet.
        if (deathInFlames)
        {
            // The crate roll here uses the same 1-in-4 rare odds as the mine and HE paths.
            tankOnMove = false;
            if (keepCrate)
            {
                keepCrate = false;
                var rndCrate = UnityEngine.Random.Range(1,5);
                if (rndCrate == 4)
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
        
        // All damage texts from this pass go out as one floating message, then the buffer is
        // cleared.
        if(stringHitText != string.Empty)
        {
            BattlefieldInfoManager.Instance.CreteDamageText(stringHitText, transform.position);
            stringHitText = string.Empty;
        }
    }

    //odstranovač při neúspěšné misi
    void Remover()
    {
        // A tank below the "Tank Remover" object has broken through: the train is flagged
        // tankBreached and the tank disappears without score, wreck or crate.
        Vector3 remover = GameObject.Find("Tank Remover").transform.position;
        if (transform.position.y < remover.y)
        {
            Train_Move_sc trainEval = GameObject.Find("Armored Train").GetComponent<Train_Move_sc>();
            trainEval.tankBreached = true;
            Destroy(gameObject);
        }
    }

    //Posledních pár vteřin
    void OnFire()
    {
        //exploze v půlce funkce v závěrečných vteřinách
        if (_ImOnFire)
        {
            // Four seconds into the 9 s burn (5 s before destructionTimer), the model is swapped
            // for its wreck parts; the wreckHeat check makes this happen once. Clearing the child
            // hit flags ends their hit effects, such as the motor's fire puffs.
            if (Time.time > destructionTimer - 5 && !wreckHeat.activeSelf)
            {
                Instantiate(Detonation, transform.position, Quaternion.identity);
                wreckHeat.SetActive(true);
                wreckHull.SetActive(true);
                wreckTurret.SetActive(true);
                hull.GetComponent<Renderer>().enabled = false;
                turret.GetComponent<Renderer>().enabled = false;
                gameObject.GetComponentInChildren<Pz38_TurretHit_scrpt>().hit = false;
                gameObject.GetComponentInChildren<Pz38_AmmorackHit_scrpt>().hit = false;
                gameObject.GetComponentInChildren<Pz38_HullHit_scrpt>().hit = false;
                gameObject.GetComponentInChildren<Pz38_MotorHit_scrpt>().hit = false;
                // Frees the flank this tank held: whichSide marks a tank still on its flank leg,
                // justRotate one still turning. A centre tank, or one already heading down, has
                // neither and frees nothing.
                if (whichSide == "Right" || justRotate == "Right" )
                {
                    tankConstructor.rightFlank = false;
                    tankConstructor.RecolorArrows();
                }
                else if (whichSide == "Left" || justRotate == "Left")
                {
                    tankConstructor.leftFlank = false;
                    tankConstructor.RecolorArrows();
                }
            }


            //Destrukce a skill poinst
            if (Time.time > destructionTimer)
            {
                
                // At the end of the burn: explosion, text, the kill report with cause and
                // destruction keys, and a short camera shake. Then any queued crate and the wreck
                // replace the tank.
                Instantiate(Detonation, transform.position, Quaternion.identity);
                BattlefieldInfoManager.Instance.CreteDamageText("Panzer 38(t)\n Destroyed!", transform.position);
                gameController.TanksDestroyed(vehicle, destructedBy, listOfDestruction);
                gameController.GetComponent<CameraShake>().Shake(0.01f, 0.2f);

                // keepCrate is false only when a mine, HE or flame hit queued a crate; the spawned
                // crate is given this vehicle's name.
                if (keepCrate == false)
                {
                if (kindOfCrate == "rare")
                {
                    crateRed = Instantiate(redCrate, transform.position, Quaternion.identity);
                    crateRed.GetComponent<bonus_crate_rare>().vehicle = vehicle;
                }
                else
                {
                    crateGreen = Instantiate(greenCrate, transform.position, Quaternion.identity);
                    crateGreen.GetComponent<bonus_crate>().vehicle = vehicle;
                }

                }
                
                Instantiate(wreck, transform.position, wreck.transform.rotation);
                Destroy(gameObject);
            }
        }
    }

    /// <summary>
    /// Coasting: every 0.05 s actualSpeed loses a tenth (1.0, 0.9, 0.81, …) and the tank moves at
    /// that speed toward tankDestination, not toward the zig-zag waypoint. The move happens only on
    /// frames where the timer expires. A tank that is turning stops dead.
    /// </summary>
    void SlowStop()
    {
        slowStopTimer -= Time.deltaTime;
        if (slowStopTimer <= 0)
        {
            
            actualSpeed -= actualSpeed/10;
            if (justRotate != string.Empty)
            {
                actualSpeed = 0;
            }
            transform.position = Vector2.MoveTowards(transform.position, tankDestination, actualSpeed * Time.deltaTime);
            if (actualSpeed <=0)
            {
                actualSpeed = 0;
                tankOnMove = false;
            }
            slowStopTimer = 0.05f;
        }
    }

    //cik-cak pohyb
    void ZigZag()
    {
        directionChangeTimer -= Time.deltaTime;
        if (directionChangeTimer <= 0)
        {
            // Every 1–2 s a new waypoint is drawn. Its x is jittered by up to ±1 in the upper half
            // (y > 0) and ±0.5 below, and its y equals the target's. The heading uses the same
            // atan2 − 90 formula as Start.
            if (transform.position.y > 0)
            {
                momentalTankDestination.x = tankDestination.x + UnityEngine.Random.Range(-1.0f, 1f);
            }
            else
            {
                momentalTankDestination.x = tankDestination.x + UnityEngine.Random.Range(-0.5f, 0.5f);
            }
            momentalTankDestination.y = tankDestination.y;
            whereToGoNow = (((Mathf.Atan2(transform.position.y - momentalTankDestination.y, transform.position.x - momentalTankDestination.x)) * 180 / Mathf.PI) - 90);
            directionChangeTimer = UnityEngine.Random.Range(1.0f, 2f);
        }

        //rotace

        rotationChangeTimer -= Time.deltaTime;
        if (rotationChangeTimer <= 0)
        {
            // Wobble: the dice picks an axis, and an angle of up to ±0.2 is applied every frame
            // until the next roll. The next roll comes after 0.4 − tankSpeed to 0.5 − tankSpeed
            // seconds, e.g. 0.2–0.3 s at speed 0.2. At speed 0.5 or more that range is not
            // positive, so a new roll happens every frame.
            randomRotateDice = UnityEngine.Random.Range(1, 5);
            randomRotate = UnityEngine.Random.Range(-0.2f, 0.2f);
            rotationChangeTimer = UnityEngine.Random.Range(0.5f - tankSpeed - 0.1f, 0.5f - tankSpeed);
        }

        //rotace nahoru
        if (randomRotateDice == 1)
        {
            // Until the first roll the dice is 0, so none of these branches runs.
            transform.Rotate(Vector3.up * Time.deltaTime, randomRotate);
        }

        //rotace dolů
        if (randomRotateDice == 2)
        {
            transform.Rotate(Vector3.down * Time.deltaTime, randomRotate);
        }

        //rotace vlevo
        if (randomRotateDice == 3)
        {
            transform.Rotate(Vector3.left * Time.deltaTime, randomRotate);
        }

        //rotace vpravo
        if (randomRotateDice == 4)
        {
            transform.Rotate(Vector3.right * Time.deltaTime, randomRotate);
        }
    }

    //modifikátor tankové interakce
    void OnTriggerEnter2D(Collider2D coll)
    {
        // Another tank overlapping this one while it is still at y ≥ 6 removes this one, so tanks
        // spawned on top of each other are thinned out.
        if (coll.tag == "Tank")
        {
            if (transform.position.y >= 6.0f)
            {

                Destroy(gameObject);
            }
        }

        // A trap blocks forward movement; OnTriggerStay2D and OnTriggerExit2D keep the flag up to
        // date.
        if (coll.tag == "Trap")
        {
                tankTrap = true;
        }

        // A building stops the tank only inside the box −2.6 < x < 2.6, −2.7 < y < 3.95.
        if(coll.tag == "building")
        {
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
    /// Runs for each collider still overlapping: a Trap or Tank sets tankTrap, any other collider
    /// clears it, so the result follows whichever contact is reported last.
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
    /// Leaving a trap or another tank lets forward movement resume.
    /// </summary>
    void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.tag == "Trap" || coll.tag == "Tank")
        {
            tankTrap = false;
        }
    }
}
