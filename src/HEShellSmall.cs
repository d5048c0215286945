/*
 * Moves toward the crosshair position captured at Start at 6 units per second. On arrival it parks
 * itself at (3,-10) and spawns two effectDetonation instances, 0.1–0.3 s apart, at jittered points
 * near the target. It then spawns the main Detonation at the unjittered crosshair point and
 * destroys itself.
 */
using UnityEngine;

public class HEShellSmall : MonoBehaviour
{
	
	private float HEgrndSpeed = 6;
	private float canHEBlow;
	
	
	private Vector3 posCross;
	private Vector3 finalExplosion;
	
	public GameObject Detonation;
	public GameObject effectDetonation;
	
	private bool delivered;
	private Vector3 shellPositions;
	
	private int nrOfHEDetonations = 2;
	private float blowTimer = 1;


	// Use this for initialization
	void Start ()
	{
		canHEBlow = Time.time;
		
		posCross = GameObject.FindGameObjectWithTag ("crosshair_cross").transform.position;
		finalExplosion = posCross;

		transform.rotation = Quaternion.identity;
		transform.Rotate (Vector3.forward, Mathf.Atan2 (transform.position.y - posCross.y, transform.position.x - posCross.x));


	}

	// Update is called once per frame
	void Update ()
	{

		if (!delivered)
			transform.position = Vector3.MoveTowards (transform.position, posCross, HEgrndSpeed * Time.deltaTime);
		// The exact comparison works because MoveTowards returns the target itself once it is
		// within one step.
		if (transform.position.y == posCross.y && !delivered) {
			delivered = true;
			shellPositions = transform.position;
			shellPositions.x = 3;
			shellPositions.y = -10;
		}
		if (delivered && nrOfHEDetonations > 0) {    
			// canHEBlow was set in Start and is long past, so the first effect fires on the frame
			// after arrival.
			if (Time.time > canHEBlow) {
				transform.position = shellPositions;
				// The jitter accumulates from the previous point, so after two detonations the
				// offset can reach ±0.4 per axis.
				posCross.x = posCross.x + Random.Range (-0.2f, 0.2f);
				posCross.y = posCross.y + Random.Range (-0.2f, 0.2f);
				Instantiate (effectDetonation, posCross, transform.rotation);
				canHEBlow = Time.time + Random.Range (0.1f, 0.3f);
				nrOfHEDetonations--;
			}
		}

		// finalExplosion kept the original crosshair point, so the jitter never moves the main
		// blast.
		if(nrOfHEDetonations == 0){
			Instantiate(Detonation, finalExplosion, transform.rotation);
			Object.Destroy(this.gameObject);
		}
	}
}
