/*
 * Travels toward impactObject's position, read once at Start, at 6 units per second; later
 * movement of that object is ignored. On arrival it spawns a blinking flare and waits one second.
 * It then spawns three Detonation instances 0.1–0.3 s apart at jittered points and destroys
 * itself, with no separate final blast.
 */
using UnityEngine;

public class HE_Shell_Op01M02 : MonoBehaviour {
	
    private float HEgrndSpeed = 6;
	private float canHEBlow;
	public GameObject impactObject;
	private Vector3 impactPoint;
	public GameObject Detonation;
    public GameObject blinkingFlare;
    private bool delivered;
    private Vector3 shellPositions;
    
    private int nrOfHEDetonations = 3;
    private float blowTimer = 1;
    public GameObject launcher;
	// Use this for initialization
	void Start () {
		canHEBlow = Time.time;
	
		impactPoint = impactObject.transform.position;
		transform.rotation = Quaternion.identity;
		transform.Rotate (Vector3.forward, Mathf.Atan2 (transform.position.y - impactPoint.y, transform.position.x - impactPoint.x));
		
	}
	
	// Update is called once per frame
	void Update () {
		
        if(!delivered)
		transform.position = Vector3.MoveTowards (transform.position, impactPoint, HEgrndSpeed * Time.deltaTime);
        
        // The exact y comparison holds because MoveTowards lands exactly on the target within one
        // step.
        if (transform.position.y == impactPoint.y && !delivered) {
            
            shellPositions = transform.position;
            shellPositions.x = 3;
            shellPositions.y = -10;

            delivered = true;

            Instantiate (blinkingFlare, transform.position, transform.rotation);
            // Converts the one-second delay to an absolute time: an arrival at t=8 means the
            // detonations start after t=9.
            blowTimer = Time.time + blowTimer;
		}


        if (Time.time > blowTimer && delivered && nrOfHEDetonations > 0)
        {
            // canHEBlow from Start is already past, so the first detonation happens as soon as the
            // delay ends.
            if (Time.time > canHEBlow)
            {
                transform.position = shellPositions;
                // Offsets build on each other, so three detonations can drift up to ±0.9 per axis
                // from the impact point.
                impactPoint.x = impactPoint.x + Random.Range(-0.3f, 0.3f);
                impactPoint.y = impactPoint.y + Random.Range(-0.3f, 0.3f);
                Instantiate(Detonation, impactPoint, transform.rotation);

                canHEBlow = Time.time + Random.Range(0.1f, 0.3f);
                nrOfHEDetonations--;

            }
        }

        // Reached right after the third detonation.
        if (nrOfHEDetonations == 0)
        {
            Object.Destroy(this.gameObject);
        }
	}
}
