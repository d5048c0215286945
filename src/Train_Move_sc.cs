/*
 * Runs the player's armored train. It starts with 2 hitpoints plus the saved "additionalarmor" and
 * drives toward the x of the "across_kruh" marker at a speed set by rank. Projectiles take one
 * hitpoint each, while a "Tank" contact or the tankBreached flag drops hitpoints to 0 at once.
 * Each of these reports the new total to GameController and shakes the hitpoint counter.
 */
using UnityEngine;

public class Train_Move_sc : MonoBehaviour {
	public GameObject armorUp;
	public GameObject rankClass;
	private int rank;
	public float _speed;
	public int hitpoints;
    public int maxHitpoints;
	public GameObject playerHitpoints;
    public ParticleSystem hitEffect;
    private float shakeAmount;

    private Vector3 iconInitialPos;

    /// <summary>
    /// Public flag; when it is true and the train is not yet burning, Update zeroes hitpoints,
    /// shakes, reports and detonates, once.
    /// </summary>
    public bool tankBreached;
    public bool doFlames = true;
    /// <summary>
    /// Shared countdown for CreateSmoke, CreateSteam and CreateFire; each subtracts deltaTime and
    /// respawns every 0.2 s, so two running in one frame drain it twice as fast.
    /// </summary>
    float InstantiationTimer = 0.3f;

    bool _move;
	Vector2 _target;

    public GameObject playerTrainCanon;
    public GameObject playerHECanon;
    public GameObject playerAP20mm;
    public GameObject playerFlamethrower;
    
	private GameController gameController;
	public GameObject Smoke;
	public GameObject steamSmoke;
	public GameObject Fire;
	public GameObject Detonation;

    bool imOnFire;
    float destructionTimer;

	// Use this for initialization
	void Start () {

        maxHitpoints = 2;

        maxHitpoints +=  PlayerPrefs.GetInt("additionalarmor");
        hitpoints = maxHitpoints;

        // armorUp shows only while there are points above the base 2; a projectile hit at exactly
        // 3 hides it.
        if (hitpoints >= 3) {
            armorUp.SetActive(true);
        }

        playerHitpoints = GameObject.Find ("Hitpoints Counter");
		iconInitialPos = playerHitpoints.transform.position;
		SetSpeed ();

        //player starting weapon
        playerTrainCanon.SetActive(true);
        playerTrainCanon.GetComponent<CanonFire_sc>().canFire = true;

        // canFire is reset on all four weapons, while only the standard cannon stays active.
        playerHECanon.SetActive(false);
        playerHECanon.GetComponent<HECanon>().canFire = true;

        playerAP20mm.SetActive(false);
        playerAP20mm.GetComponent<AP20mm>().canFire = true;

        playerFlamethrower.SetActive(false);
        playerFlamethrower.GetComponent<Flamethrower>().canFire = true;

		GameObject gameControllerObject = GameObject.FindWithTag ("GameController");
		if (gameControllerObject != null)
		{
			gameController = gameControllerObject.GetComponent<GameController>();
		}
		if (gameControllerObject == null)
		{
			Debug.Log ("Nemuzu najit objekt Game Controller!");
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(hitpoints == 1)
		{
			CreateSmoke();
		}
		if(hitpoints <= 0 && doFlames)
		{
            CreateFire();
        }

        // The first frame at 0 hitpoints marks the train as burning and sets destructionTimer 5
        // seconds ahead.
        if(hitpoints <= 0 && !imOnFire ) {
            imOnFire = true;
            destructionTimer = Time.time + 5;
        }

		if(tankBreached && !imOnFire)
		{
			hitpoints = 0;
            imOnFire = true;
			Shake(0.01f, 0.3f);
			gameController.UpdateHitpoints(hitpoints);
            Instantiate(Detonation, transform.position, Quaternion.identity);
        }

        // The train chases the marker's x at its own y and emits steam while moving; at 0
        // hitpoints both movement and steam stop.
        if (transform.position.x != GameObject.Find("across_kruh").transform.position.x && hitpoints > 0) {
			CreateSteam();
   			_target = GameObject.Find("across_kruh").transform.position;
			_target.y = transform.position.y;
			if (_move == false)
			{
				_move = true;	
			}
		}
		if (_move == true && hitpoints > 0) {
			// MoveTowards moves at most _speed * deltaTime per frame without overshooting; for
			// example, _speed 0.8 at 60 fps moves about 0.0133 units per frame.
			transform.position = Vector2.MoveTowards(transform.position, _target, _speed * Time.deltaTime);
		}

        OnFire();
	}

    void CreateSmoke() {
        InstantiationTimer -= Time.deltaTime;
        if (InstantiationTimer <= 0)
        {
            Vector3 smokePos = GameObject.Find("Smoke Position").transform.position;
            Instantiate(Smoke, smokePos, Quaternion.identity);
            InstantiationTimer = 0.2f;
        }
    }

    void CreateSteam() {
        InstantiationTimer -= Time.deltaTime;
        if (InstantiationTimer <= 0)
        {
            Vector3 smokePos = GameObject.Find("Steam Position").transform.position;
            Instantiate(steamSmoke, smokePos, Quaternion.identity);
            InstantiationTimer = 0.2f;
        }
    }

    void CreateFire() {
        InstantiationTimer -= Time.deltaTime;
        if (InstantiationTimer <= 0)
        {
            Instantiate(Fire, transform.position, Quaternion.identity);
            InstantiationTimer = 0.2f;
        }
    }

    void OnFire() {
        if(imOnFire && Time.time > destructionTimer) {
        }
    }

	void OnTriggerEnter2D (Collider2D coll)
	{
		// A Tank contact destroys the train whatever armor is left; the hitpoints > 0 check stops
		// later contacts from repeating the detonation.
		if(coll.tag == "Tank" && hitpoints > 0)
		{
			Debug.Log("!!! GAME OVER - TRAIN DESTROYED !!!!");
            hitpoints = 0;
            Shake(0.01f, 0.3f);

            Instantiate(Detonation, transform.position, Quaternion.identity);

            gameController.UpdateHitpoints(hitpoints);
		}
		if(coll.tag == "TankProjectile")
		{
			if(hitpoints == 3)
			{
				armorUp.SetActive(false);
			}
			// Example: at 3 hitpoints one hit leaves 2 and hides armorUp; at 0 further hits are
			// clamped back to 0 and still reported.
			hitpoints = hitpoints - 1;
            Shake(0.01f, 0.3f);
            if (hitpoints < 0)
			{
				hitpoints = 0;
			}
			gameController.UpdateHitpoints(hitpoints);

			if(hitpoints <= 0)
			{
				hitpoints = 0;
			}
		}
	}

    /// <summary>
    /// Plays the hit effect and jitters the hitpoint counter vertically every 0.01 s for the given
    /// length, each step by a random offset between -amt and amt; the counter's current y is saved
    /// first so StopShake can restore it.
    /// </summary>
    public void Shake(float amt, float length)
    {
        hitEffect.Play();
        iconInitialPos.y = playerHitpoints.transform.position.y;
        shakeAmount = amt;
        InvokeRepeating("DoShake", 0, 0.01f);
        Invoke("StopShake", length);
    }

    void DoShake()
    {
        if (shakeAmount > 0)
        {
            Vector3 newPos = playerHitpoints.transform.position;

            float quakeAmt = Random.value * shakeAmount * 2 - shakeAmount;
            newPos.y += quakeAmt;

            playerHitpoints.transform.position = newPos;
        }
    }

    void StopShake()
    {
        CancelInvoke("DoShake");
        // The x comes from the main camera, not from the saved position.
        iconInitialPos.x = GameObject.Find("Main Camera").transform.position.x;
        playerHitpoints.transform.position = iconInitialPos;
    }

    /// <summary>
    /// Sets train speed from the rank: 0 gives 0.65, 1–2 give 0.70, 3–5 give 0.75, 6–8 give 0.80,
    /// 9–12 give 0.90 and 13–17 give 1; other ranks leave _speed unchanged.
    /// </summary>
    public void SetSpeed()
	{
		rank = rankClass.GetComponent<RankClass> ().GetRankPosition();
		if(rank == 0)
		{
			_speed = 0.65F;
		}
		else if(rank == 1)
		{
			_speed = 0.70F;
		}
		else if(rank == 2)
		{
			_speed = 0.70F;
		}
		else if(rank == 3)
		{
			_speed = 0.75F;
		}
		else if(rank == 4)
		{
			_speed = 0.75F;
		}
		else if(rank == 5)
		{
			_speed = 0.75F;
		}
		else if(rank == 6)
		{
			_speed = 0.80F;
		}
		else if(rank == 7)
		{
			_speed = 0.80F;
		}
		else if(rank == 8)
		{
			_speed = 0.80F;
		}
		else if(rank == 9)
		{
			_speed = 0.90F;
		}
		else if(rank == 10)
		{
			_speed = 0.90F;
		}
		else if(rank == 11)
		{
			_speed = 0.90F;
		}
		else if(rank == 12)
		{
			_speed = 0.90F;
		}
		else if(rank == 13)
		{
			_speed = 1F;
		}
		else if(rank == 14)
		{
			_speed = 1F;
		}
		else if(rank == 15)
		{
			_speed = 1F;
		}
		else if(rank == 16)
		{
			_speed = 1F;
		}
		else if(rank == 17)
		{
			_speed = 1F;
		}

	}
}
