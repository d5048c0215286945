/*
 * Controls one tank of this mission. It steers the tank in a jittering path toward a random point
 * on the y 3 line. It halts there, behind another tank, at a building, or when the train dies.
 * Child hitboxes write cause strings into the per-part Hit fields, and HitDetect turns them into
 * score, lost HP, halved speed and, at zero HP, the hit flag. Update then sets the tank burning,
 * and OnFire swaps it for a wreck 7 s later. On an empty magazine the tank retreats toward y 6 and
 * declares victory past y 3.5.
 */
using UnityEngine;
using System.Collections.Generic;

public class Pz4_Op01M01_Main_scrpt : MonoBehaviour
{
    public GameObject wreck;
    /// <summary>
    /// Heading angle used by Update's rotation. ZigZag stores it in degrees, while the retreat
    /// branch stores atan2 divided by π.
    /// </summary>
    private float whereToGoNow;
    private string vehicle = "Pz4_Op01M01";
    private bool hit;
    private bool slowdown;
    /// <summary>
    /// SlowStop lowers actualSpeed by 0.005 once per 0.05 s tick, so a tank at 0.2 stops after 40
    /// ticks, about 2 s.
    /// </summary>
    private float slowStopTimer = 0.05f;
    private float directionChangeTimer = 1f;
    private float rotationChangeTimer = 0.1f;
    public GameObject Detonation;
    private Vector3 Right_Track_Dust;
    private Vector3 Left_Track_Dust;
    public bool _ImOnFire;
    public float tankSpeed;
    public float actualSpeed;
    public string destructedBy;
    public Vector2 tankDestination;
    /// <summary>
    /// Holds the destination plus ZigZag's small random x offset. Only the heading aims at it;
    /// movement still goes to tankDestination.
    /// </summary>
    private Vector2 momentalTankDestination;
    private string destructedTo = string.Empty;
    public bool airStrike;
    private bool tankTrap;
    private GameController gameController;
    private bool victoryOp01M01;
    public bool tankAhead;
    public bool tankGoBack;
    private float destructionTimer;
    private float randomRotate;
    private int randomRotateDice;
    public bool tankOnMove = true;
    /// <summary>
    /// Names of destroyed parts in vehicle + part + cause form, such as Pz4_Op01M01ammorackDetCol.
    /// The list is passed to the game controller when the wreck appears.
    /// </summary>
    private List<string> listOfDestruction = new List<string>();
    public int tanksDestroyed;

    /// <summary>
    /// Each part has HP and a cause string set by its child hitbox, where "nope" means no hit is
    /// pending. Each part's PTS score is awarded only for DetCol hits.
    /// </summary>
    public int ammorackHP = 1;
    public string ammorackHit = "nope";
    private int ammorackPTS = 20;

    public int turretHP = 2;
    public string turretHit = "nope";
    private int turretPTS = 8;

    public int hullHP = 3;
    public string hullHit = "nope";
    private int hullPTS = 5;

    public int motorHP = 2;
    public string motorHit = "nope";
    private int motorPTS = 10;

    public int leftTrackHP = 2;
    public string leftTracktHit = "nope";
    private int leftTrackPTS = 4;

    public int rightTrackHP = 2;
    public string rightTrackHit = "nope";
    private int rightTrackPTS = 4;

    //SYSTEM
/*-----------------------------------------------------------------------------------------------------------------------------------------*/

    // Use this for initialization
    void Start()
    {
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

        // The destination is a random x in −1.3 to 1.3 on the y 3 line, and the tank is snapped to
        // face it. From (0, 8) toward (0.5, 3), atan2(5, −0.5) ≈ 95.7°, minus 90 gives a 5.7° turn
        // about z.
        tankDestination = new Vector2(Random.Range(-1.3f, 1.3f), 3);
        transform.rotation = Quaternion.identity;
        transform.Rotate(Vector3.forward, Mathf.Atan2(transform.position.y - tankDestination.y, transform.position.x - tankDestination.x) * 180 / Mathf.PI - 90);
        
    }

/*-----------------------------------------------------------------------------------------------------------------------------------------*/
    // Update is called once per frame
    void Update()
    {
        // Runs once, because tankGoBack latches. When the turret is out of ammo, the tank cancels
        // any slowdown and resumes moving straight up toward y 6 from its current x.
        if (gameObject.GetComponentInChildren<Pz4_Op01M01_Turret_scrpt>().ammoOp01M01 <= 0 && tankGoBack == false)
        {
            tankOnMove = true;
            slowdown = false;
            tankDestination = new Vector2(transform.position.x, 6);
            whereToGoNow = Mathf.Atan2(transform.position.y - tankDestination.y, transform.position.x - tankDestination.x) / Mathf.PI;
            tankGoBack = true;
        }
        // Hits halve tankSpeed, so 0.4 becomes 0.2, 0.1, 0.05 and then 0.025. Only 0.025 falls
        // under this threshold and stops the tank; 0.05 itself does not.
        if (tankSpeed < 0.05)
        {
            tankOnMove = false;
        }
        if (GameObject.Find("Armored Train").GetComponent<Train_Move_sc>().hitpoints <= 0)
        {
            SlowStop();
        }

        if (tankGoBack == true)
        {
            // Retreat movement runs at half speed, and only while y ≤ 6 and the train lives.
            // victoryOp01M01 limits MissionVictory to a single call per tank once it passes y 3.5.
            if (transform.position.y <= 6 && GameObject.Find("Armored Train").GetComponent<Train_Move_sc>().hitpoints > 0)
            {
                Quaternion tankTurnTarget = Quaternion.AngleAxis(whereToGoNow, Vector3.back);
                transform.rotation = Quaternion.Slerp(transform.rotation, tankTurnTarget, tankSpeed * Time.deltaTime);
                transform.position = Vector2.MoveTowards(transform.position, tankDestination, tankSpeed / 2 * Time.deltaTime);
                if (transform.position.y > 3.5 && victoryOp01M01 == false)
                {
                    victoryOp01M01 = true;
                    gameController.MissionVictory("Op01M01");
                    print("VYHRA");
                }
            }

        }

        // Advancing requires that the tank is not destroyed, is allowed to move, has no tank ahead
        // and the train is alive. The y > 3 test stops the advance once the destination line is
        // reached.
        if (hit == false && tankOnMove == true && tankAhead == false && GameObject.Find("Armored Train").GetComponent<Train_Move_sc>().hitpoints > 0)
        {
            if (transform.position.y > 3 && tankGoBack == false)
            {
                slowdown = false;
                ZigZag();
                Quaternion tankNormalTarget = Quaternion.AngleAxis(whereToGoNow, Vector3.forward);
                // Rotation eases at tankSpeed + 1, so even a badly slowed tank still turns.
                // Position moves straight toward tankDestination at tankSpeed units per second.
                transform.rotation = Quaternion.Slerp(transform.rotation, tankNormalTarget, (tankSpeed + 1) * Time.deltaTime);
                transform.position = Vector2.MoveTowards(transform.position, tankDestination, tankSpeed * Time.deltaTime);
            }
        }
        if (transform.position.y <= 3)
        {
            tankOnMove = false;
        }
        // actualSpeed captures the speed at the moment the tank stops moving, once per slowdown,
        // and SlowStop decays it from there.
        if (tankOnMove == false && slowdown == false)
        {
            slowdown = true;
            actualSpeed = tankSpeed;
        }
        if (slowdown == true && actualSpeed > 0)
        {
            SlowStop();
        }
        // On the first frame of destruction, this latches the fire state and schedules the
        // explosion 7 s ahead for OnFire.
        if (hit == true && _ImOnFire == false)
        {
            slowdown = true;
            _ImOnFire = true;
            destructionTimer = Time.time + 7;
        }

        OnFire();
        Remover();
    
    }

/*-----------------------------------------------------------------------------------------------------------------------------------------*/
/*UNITY METHODS*/

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.tag == "Tank")
        {
            if (transform.position.y >= 6)
            {
                Destroy(gameObject);
            }
        }
        if (coll.tag == "Trap")
        {
            tankTrap = true;
        }
        if (coll.tag == "building")
        {
            tankOnMove = false;
        }
    }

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

/*-----------------------------------------------------------------------------------------------------------------------------------------*/
/*INDEPENDENT METHODS*/
void HitDetect()
{
    //AMMORACK HIT START
    if (ammorackHit == "DetCol" || ammorackHit == "TankProjectile" || ammorackHit == "Airstrike")
    {
        // Handles each part's pending cause and then resets it to "nope", so each reported hit is
        // processed once. For the ammorack, DetCol scores ammorackPTS (20) and Airstrike spawns a
        // Detonation and scores a flat 10. Any valid cause removes 1 HP and halves tankSpeed.
        if (ammorackHit == "DetCol")
        {
            gameController.AddScore(ammorackPTS);
        }
        if (ammorackHit == "Airstrike")
        {
            Instantiate(Detonation, transform.position, transform.rotation);
            gameController.AddScore(10);
        }
        ammorackHP = ammorackHP - 1;

        tankSpeed = tankSpeed - tankSpeed / 2;
        // At zero HP the tank counts as destroyed. The cause is kept for the final report, the
        // part name is logged and appended, and the child hitbox's hit flag turns its smoke into
        // fire.
        if (ammorackHP <= 0)
        {
            hit = true;
            destructedBy = ammorackHit;
            destructedTo = vehicle + "ammorack" + ammorackHit;
            Debug.Log(destructedTo);
            listOfDestruction.Add(destructedTo);
            destructedTo = string.Empty;
            gameObject.GetComponentInChildren<Pz4_Op01M01_AmmorackHit_scrpt>().hit = true;
        }
        ammorackHit = "nope";
    }
    //AMMORACK HIT END
    //TURRET HIT START
    if (turretHit == "DetCol" || turretHit == "TankProjectile")
    {
        if (turretHit == "DetCol")
        {
            gameController.AddScore(turretPTS);
        }
        turretHP = turretHP - 1;
        // Turret hits halve the child turret's turretSpeed, which slows its aiming, for example 1
        // → 0.5 → 0.25.
        gameObject.GetComponentInChildren<Pz4_Op01M01_Turret_scrpt>().turretSpeed = gameObject.GetComponentInChildren<Pz4_Op01M01_Turret_scrpt>().turretSpeed / 2;
        if (turretHP <= 0)
        {
            hit = true;
            destructedBy = turretHit;
            destructedTo = vehicle + "turret" + turretHit;
            Debug.Log(destructedTo);
            listOfDestruction.Add(destructedTo);
            destructedTo = string.Empty;
            gameObject.GetComponentInChildren<Pz4_Op01M01_TurretHit_scrpt>().hit = true;
        }
        turretHit = "nope";
    }

    // An HEShell halves turretSpeed and leaves the turret at 1 HP, so the next DetCol or
    // projectile destroys it. It scores nothing.
    if (turretHit == "HEShell")
    {
        turretHP = 1;
        gameObject.GetComponentInChildren<Pz4_Op01M01_Turret_scrpt>().turretSpeed = gameObject.GetComponentInChildren<Pz4_Op01M01_Turret_scrpt>().turretSpeed / 2;
        turretHit = "nope";
    }
    //TURRET HIT END
    //MOTOR HIT START
    if (motorHit == "DetCol" || motorHit == "TankProjectile")
    {
        if (motorHit == "DetCol")
        {
            gameController.AddScore(motorPTS);
        }
        motorHP = motorHP - 1;

        tankSpeed = tankSpeed - tankSpeed / 2;

        if (motorHP <= 0)
        {
            hit = true;
            destructedBy = motorHit;
            destructedTo = vehicle + "motor" + motorHit;
            Debug.Log(destructedTo);
            listOfDestruction.Add(destructedTo);
            destructedTo = string.Empty;
            gameObject.GetComponentInChildren<Pz4_Op01M01_MotorHit_scrpt>().hit = true;
        }
        motorHit = "nope";
    }
    //MOTOR HIT END
    //HULL HIT START
    if (hullHit == "DetCol" || hullHit == "TankProjectile")
    {
        if (hullHit == "DetCol")
        {
            gameController.AddScore(hullPTS);
        }
        hullHP = hullHP - 1;
        tankSpeed = tankSpeed - tankSpeed / 2;
        if (hullHP <= 0)
        {
            hit = true;
            destructedBy = hullHit;
            destructedTo = vehicle + "hull" + hullHit;
            Debug.Log(destructedTo);
            listOfDestruction.Add(destructedTo);
            destructedTo = string.Empty;
            gameObject.GetComponentInChildren<Pz4_Op01M01_HullHit_scrpt>().hit = true;
        }
        hullHit = "nope";
    }
    //HULL HIT END
    //LEFT TRACK START
    if (leftTracktHit == "DetCol" || leftTracktHit == "TankProjectile")
    {
        if (leftTracktHit == "DetCol")
        {
            gameController.AddScore(leftTrackPTS);
        }
        leftTrackHP = leftTrackHP - 1;
        tankSpeed = tankSpeed - tankSpeed / 2;
        // A track at zero HP immobilises the tank by setting tankSpeed to 0. It does not set hit,
        // so no fire or wreck follows from track damage alone.
        if (leftTrackHP <= 0)
        {
            tankSpeed = 0;
        }
        leftTracktHit = "nope";
    }
    if (leftTracktHit == "HEShell")
    {
        leftTrackHP = 1;
        tankSpeed = tankSpeed - tankSpeed / 2;
        leftTracktHit = "nope";

    }
    //LEFT TRACK END
    //RIGHT TRACK START
    if (rightTrackHit == "DetCol" || rightTrackHit == "TankProjectile")
    {
        if (rightTrackHit == "DetCol")
        {
            gameController.AddScore(rightTrackPTS);
        }
        rightTrackHP = rightTrackHP - 1;
        tankSpeed = tankSpeed - tankSpeed / 2;
        if (rightTrackHP <= 0)
        {
            tankSpeed = 0;
        }
        rightTrackHit = "nope";
    }
    if (rightTrackHit == "HEShell")
    {
        rightTrackHP = 1;
        tankSpeed = tankSpeed - tankSpeed / 2;
        rightTrackHit = "nope";

    }
    //RIGHT TRACK END    
    
}

    void Remover()
    {
        // Passing below the Tank Remover's y marks the train as breached and deletes the tank
        // without a wreck or destruction report.
        Vector3 getRemoverLoc = GameObject.Find("Tank Remover").transform.position;
        if (transform.position.y < getRemoverLoc.y)
        {
        Train_Move_sc train_sc = GameObject.Find("Armored Train").GetComponent<Train_Move_sc>();
        train_sc.tankBreached = true;
        Destroy(gameObject);
        }
    }
    void OnFire()
    {
        // Once destructionTimer passes, the tank explodes and reports its name, cause and
        // destroyed parts. It then shakes the camera and is replaced by a wreck at the prefab's
        // own rotation.
        if (_ImOnFire == true && Time.time > destructionTimer)
        {
            Instantiate(Detonation, transform.position, Quaternion.identity);
            gameController.TanksDestroyed("Pz4_Op01M01", destructedBy, listOfDestruction);
            gameController.GetComponent<CameraShake>().Shake(0.01f, 0.2f);
            Instantiate(wreck, transform.position, wreck.transform.rotation);
            Destroy(gameObject);
        }
    }

    void SlowStop()
    {
        // Speed only changes, and the tank only moves, on ticks every 0.05 s. Between ticks the
        // coasting tank stands still.
        slowStopTimer -= Time.deltaTime;
        if (slowStopTimer <= 0)
        {
            actualSpeed = actualSpeed - 0.005f;
            transform.position = Vector2.MoveTowards(transform.position, tankDestination, actualSpeed * Time.deltaTime);
            if (actualSpeed <= 0)
            {
                actualSpeed = 0;
                tankOnMove = false;
            }
            slowStopTimer = 0.05f;
        }

    }

    void ZigZag()
    {
        // Every 1 to 2 s the heading target is re-rolled to within ±0.05 in x of the destination.
        // From (0, 5) toward (0.03, 3), atan2(2, −0.03) ≈ 90.9°, minus 90 gives a heading of about
        // 0.9°.
        directionChangeTimer -= Time.deltaTime;
        if (directionChangeTimer <= 0)
        {
            if (transform.position.y > 3)
            {
                momentalTankDestination.x = tankDestination.x + Random.Range(-0.05f, 0.05f);
            }
            else
            {
                tankOnMove = false;
            }
            momentalTankDestination.y = tankDestination.y;
            whereToGoNow = Mathf.Atan2(transform.position.y - momentalTankDestination.y, transform.position.x - momentalTankDestination.x) * 180 / Mathf.PI - 90;
            directionChangeTimer = Random.Range(1f, 2f);
        }

        rotationChangeTimer -= Time.deltaTime;
        if (rotationChangeTimer <= 0)
        {
            // Random.Range(1, 5) yields 1 to 4 and picks one of four axes. Until the next roll,
            // the tank turns each frame by randomRotate degrees (up to ±0.2) around that axis.
            randomRotateDice = Random.Range(1, 5);
            randomRotate = Random.Range(-0.2f, 0.2f);
            // The re-roll interval shrinks as speed rises. At tankSpeed 0.2 it is 0.2 to 0.3 s; at
            // 0.5 or more it is zero or negative, so a new roll happens on the next frame.
            rotationChangeTimer = Random.Range(0.5f - tankSpeed - 0.1f, 0.5f - tankSpeed);
        }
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

}
