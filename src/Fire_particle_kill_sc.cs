/*
 * Spawns one Detonation at this object's position 6.8 seconds after Start and destroys the object
 * at 7 seconds.
 */
using UnityEngine;

public class Fire_particle_kill_sc : MonoBehaviour {
	public GameObject Detonation;
	private float timeToDetonation;
	private bool canIDetonate = false;

	// Use this for initialization
	void Start () {
		timeToDetonation = Time.time + 6.8f;
		Destroy (gameObject, 7f);
	}

	void Update () {
		if(timeToDetonation <= Time.time){
			// Moving the time 10 seconds ahead places any further detonation after the 7-second
			// destroy, so only one occurs.
			timeToDetonation = timeToDetonation + 10f;
			canIDetonate = true;
		}
		
		if(canIDetonate == true){
			canIDetonate = false;
			Instantiate(Detonation, transform.position, transform.rotation);
		}
	}
}
