/*
 * Spawns a tank at a random x between -2.3 and 2.3 at y 7 and moves it down a fixed step every
 * frame. Other scripts raise its public part-hit flags; Update consumes each flag once, lowering
 * that part's HP and the speed, and puffs smoke while HP remains. Turret, hull or motor reaching
 * zero sets hit, which stops movement, spawns fire once and destroys the tank 7 s later; a track
 * reaching zero only stops it. The tank is destroyed once below the object named "Tank Remover".
 */
using UnityEngine;

public class Tank_SC_KV2 : MonoBehaviour {
	public GameObject Fire;
	public GameObject Smoke;

	/// <summary>
	/// Holds x and current y; the step is 0.005 per frame, not per second, so speed follows frame
	/// rate.
	/// </summary>
	private Vector2 _transformTankY;
	private float tankSpeed = 0.005f;
	private int turretHP = 2;
	private int hullHP = 3;
	private int motorHP = 1;
	private int leftTrackHP = 2;
	private int rightTrackHP = 2;
	private bool hit = false;
	private bool _ImOnFire = false;
	public bool turretHit = false;
	public bool hullHit = false;
	public bool motorHit = false;
	public bool leftTracktHit = false;
	public bool rightTrackHit = false;
	
	// Use this for initialization
	void Start () {
		Vector2 xRandom = new Vector2 (Random.Range(-2.3f, 2.3f), 0);
		transform.position = new Vector2 (xRandom.x, 7);
		_transformTankY = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		if (!hit) {
			_transformTankY.y = _transformTankY.y - tankSpeed;
			transform.position = new Vector2 (_transformTankY.x, _transformTankY.y);
		}
		// The _ImOnFire guard makes OnFire run once even though hit stays true.
		if (hit && !_ImOnFire) {
			OnFire();
		}
		if (turretHit) {
			Debug.Log("TANK TURRET WAS HIT!");
			turretHP--;
			// Every hit slows the tank by 0.001; after five hits from 0.005 speed reaches zero,
			// where it stays.
			tankSpeed = Mathf.Max(0f, tankSpeed-0.001f);
			if (turretHP > 0) {
				Instantiate(Smoke, transform.position, transform.rotation);
			} else {
				hit = true;
			}
			turretHit = false;
		}
		if (motorHit) {
			Debug.Log("TANK MOTOR WAS HIT!");
			motorHP--;
			tankSpeed = Mathf.Max(0f, tankSpeed-0.001f);
			if (motorHP > 0) {
				Instantiate(Smoke, transform.position, transform.rotation);
			} else {
				hit = true;
			}
			motorHit = false;
		}
		if (hullHit) {
			Debug.Log("TANK HULL WAS HIT!");
			hullHP--;
			tankSpeed = Mathf.Max(0f, tankSpeed-0.001f);
			if (hullHP > 0) {
				Instantiate(Smoke, transform.position, transform.rotation);
			} else {
				hit = true;
			}
			hullHit = false;
		}
		if (leftTracktHit) {
			Debug.Log("TANK LEFT TRACK WAS HIT!");
			leftTrackHP--;
			tankSpeed = Mathf.Max(0f, tankSpeed-0.001f);
			if (leftTrackHP > 0) {
				Instantiate(Smoke, transform.position, transform.rotation);
			} else {
				// A destroyed track stops the tank but leaves hit false, so it never burns from
				// this alone.
				tankSpeed = 0;
			}
			leftTracktHit = false;
		}
		if (rightTrackHit) {
			Debug.Log("TANK RIGHT TRACK WAS HIT!");
			rightTrackHP--;
			tankSpeed = Mathf.Max(0f, tankSpeed-0.001f);
			if (rightTrackHP > 0) {
				Instantiate(Smoke, transform.position, transform.rotation);
			} else {
				tankSpeed = 0;
			}
			rightTrackHit = false;
		}
		Remover ();
	}

	private void Remover(){
		// Looks up the remover by name every frame; the scene needs an object named exactly "Tank
		// Remover".
		Vector3 remover = GameObject.Find ("Tank Remover").transform.position;
		if (_transformTankY.y < remover.y) {
			Destroy (gameObject);
		}
	}

	private void OnFire() {
		Instantiate(Fire, transform.position, transform.rotation);
		Debug.Log("TANK ON FIRE");
		_ImOnFire = true;
		// Fire is spawned now; the tank itself is destroyed 7 s later.
		Destroy(gameObject, 7f);
	}
}
