using UnityEngine;

/// <summary>
/// Aims the gun at the train, decides when to fire, counts ammunition and pauses the tank's
/// movement around each shot.
/// </summary>
public class Pz4_Op01M01_Turret_scrpt : MonoBehaviour {

    GameController gameController;

    public float turretSpeed = 1f;

    float whereToShot;
    float whereToGo;

    public Vector2 trainPosition;

    float tankNextFire;
    bool tankFiring;

    public GameObject Projectile;

    float whenCanGo;
    bool waitAfterFire;

    public bool canonFire;
    public int ammoOp01M01;

	// Use this for initialization
	void Start () {
        GameObject gameControllerObject = GameObject.FindWithTag("GameController");
        if (gameControllerObject != null)
        {
            gameController = gameControllerObject.GetComponent<GameController>();
        }
        if (gameControllerObject == null)
        {
            // gameController stays null here, so the call to UpdateTankAmmo below throws.
            Debug.Log("Nemuzu najit objekt Game Controller!");
        }
        // No shot can come in the first 10 seconds after spawning.
        tankNextFire = Time.time + 10;
        // Shows the starting ammo on screen before any shot.
        gameController.UpdateTankAmmo(ammoOp01M01);
    }
	
	// Update is called once per frame
	void Update () {
        Pz4_Op01M01_Main_scrpt tankMainScrpt = transform.parent.GetComponent<Pz4_Op01M01_Main_scrpt>();
        bool fireCheck = tankMainScrpt._ImOnFire;
        Vector2 tankDestination = tankMainScrpt.tankDestination;

        whereToGo = Mathf.Atan2(transform.position.y - tankDestination.y, transform.position.x - tankDestination.x) * 180 / Mathf.PI - 90;
        // Fires only when the cooldown is over, no shot is in progress, the train still has
        // hitpoints and ammo is left.
        if (Time.time > tankNextFire && tankFiring == false && GameObject.Find("Armored Train").GetComponent<Train_Move_sc>().hitpoints > 0 && ammoOp01M01 > 0)
        {
            int seek = Random.Range(1, 7);
            // Random.Range(1, 7) gives 1 to 6, so this is always true and the 6 s retry delay
            // never runs.
            if (seek >= 1) //šance vystřelu tanku (1)
            {
                tankFiring = true;
                Pz4_Op01M01_Main_scrpt tankMainScript = transform.parent.GetComponent<Pz4_Op01M01_Main_scrpt>();
                tankMainScript.tankOnMove = false;
                // The train position is taken once per shot; the cannon reads it to send the
                // projectile, so a moving train is not tracked.
                trainPosition = GameObject.Find("Armored Train").transform.position; //Spočítává pozici vlaku
                whereToShot = Mathf.Atan2(transform.position.y - trainPosition.y, transform.position.x - trainPosition.x) * 180 / Mathf.PI - 90;  //A úhel ke střele
            }
            else
            {
                tankNextFire = Time.time + 6f;
            }
        }
        if (tankFiring == false && fireCheck == false)
        {
            // Atan2(3.577, 0) is 90 degrees, so whereToGo becomes 0 and the idle turret turns back
            // to its resting angle.
            whereToGo = Mathf.Atan2(3.577f, 0) * 180 / Mathf.PI - 90; // 3.577 je kvůli mírnému odklonění střel doprava. Tank totiž stříli vždy mírně vpravo. Asi špatně nastavený pivot u děla
            Quaternion rotation = Quaternion.AngleAxis(whereToGo, Vector3.forward);
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, turretSpeed * Time.deltaTime);
        }
        if (tankFiring == true && fireCheck == false && waitAfterFire == false && ammoOp01M01 > 0)
        {
            Quaternion rotation = Quaternion.AngleAxis(whereToShot, Vector3.forward);
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, turretSpeed * Time.deltaTime); //hlaveň se natáčí k cíli

            // The shortest signed angle between the euler angles, so it also holds near 0/360.
            float angleDifference = Mathf.DeltaAngle(rotation.eulerAngles.z, transform.rotation.eulerAngles.z); //rozdíl úhlů je aby tank vystřelil dříve než dosáhne svého úhlu - tzn., že mi není jedno jak moc rychlý je tank
            // Within 1 degree counts as aimed; the Slerp slows near the end, so waiting for an
            // exact match would delay the shot.
            if (Mathf.Abs(angleDifference) <= 1)
            {
                // Cannon picks this up next frame, spawns the projectile and clears it.
                canonFire = true;
                ammoOp01M01 = ammoOp01M01 - 1;
                gameController.UpdateTankAmmo(ammoOp01M01);
                // The tank stays stopped 2 s after firing, and the next shot comes no sooner than
                // 5 s later.
                whenCanGo = Time.time + 2;
                waitAfterFire = true;
                tankNextFire = Time.time + 5;
            }
        }
        // Ends the firing cycle: the tank drives again and a new shot may begin.
        if ((whenCanGo < Time.time) && waitAfterFire == true)
        {
            Pz4_Op01M01_Main_scrpt tankMainScript = transform.parent.GetComponent<Pz4_Op01M01_Main_scrpt>();
            tankMainScript.tankOnMove = true;
            waitAfterFire = false;
            tankFiring = false;
        }
    }
}
