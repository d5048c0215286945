/*
 * Flies toward the "across_kruh" object's position, read at Start, at 6 units per second. On
 * arrival it spawns a blinking flare and waits one second. It then spawns five effectDetonation
 * instances 0.1–0.3 s apart at jittered points. Finally it spawns the main Detonation at the
 * original target point and destroys itself.
 */
using UnityEngine;

public class HE_Shell_scrpt : MonoBehaviour {
	
    private float HEgrndSpeed = 6;
	private float canHEBlow;
	private Vector3 posCircle;
    private Vector3 finalExplosion;
	public GameObject Detonation;
    public GameObject effectDetonation;
	public GameObject blinkingFlare;
    private bool delivered;
    private Vector3 shellPositions;
    private int nrOfHEDetonations = 5;
    private float blowTimer = 1;

	// Use this for initialization
	void Start () {
		canHEBlow = Time.time;
		// GameObject.Find sees only active objects, so the named object must exist and be active
		// when the shell spawns.
		posCircle = GameObject.Find ("across_kruh").transform.position;
		finalExplosion = posCircle;
		
		transform.rotation = Quaternion.identity;
		transform.Rotate (Vector3.forward, Mathf.Atan2 (transform.position.y - posCircle.y, transform.position.x - posCircle.x));
	}
	
	// Update is called once per frame
	void Update () {
		
        if(!delivered)
		transform.position = Vector3.MoveTowards (transform.position, posCircle, HEgrndSpeed * Time.deltaTime);
        
        // MoveTowards returns the target exactly when it is within one step, so this equality is
        // reached.
        if (transform.position.y == posCircle.y && !delivered) {
            
            shellPositions = transform.position;
            shellPositions.x = 3;
            shellPositions.y = -10;

            delivered = true;

            Instantiate (blinkingFlare, transform.position, transform.rotation);
            // blowTimer was 1, so detonations begin one second after arrival.
            blowTimer = Time.time + blowTimer;
		}


        if (Time.time > blowTimer && delivered && nrOfHEDetonations > 0)
        {
            if (Time.time > canHEBlow)
            {
                transform.position = shellPositions;
                // The ±1 offsets accumulate, so five effects can scatter up to ±5 units per axis.
                posCircle.x = posCircle.x + Random.Range(-1f, 1f);
                posCircle.y = posCircle.y + Random.Range(-1f, 1f);
                Instantiate(effectDetonation, posCircle, transform.rotation);
                canHEBlow = Time.time + Random.Range(0.1f, 0.3f);
                nrOfHEDetonations--;
            }
        }

        if (nrOfHEDetonations == 0)
        {
            // finalExplosion keeps the unjittered target, so the main blast lands where the shell
            // arrived.
            Instantiate(Detonation, finalExplosion, transform.rotation);

            Object.Destroy(this.gameObject);
            
        }
	}
}
