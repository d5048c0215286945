/*
 * Moves toward the starting position of the Firepoint object at one unit per second. It leaves a
 * justFlame copy every 0.25 seconds and destroys itself on arrival.
 */
using UnityEngine;

public class Flame_Holder : MonoBehaviour {
	public GameObject justFlame;
	public GameObject flameTarget;
	private Vector3 keepFlameTarget;
	private float nextFlame;
	private float flameInterval = 0.25f;

	void Start () {
		keepFlameTarget = GameObject.Find("Firepoint").transform.position;
	}
	
	void Update () {
		transform.position = Vector3.MoveTowards(transform.position, keepFlameTarget, Time.deltaTime);
		
		if(Time.time > nextFlame){
			Instantiate(justFlame, transform.position, transform.rotation);
			nextFlame = Time.time + flameInterval;
		}
		
		// Exact equality works because MoveTowards lands exactly on the target once it is within
		// reach; z is not compared.
		if (transform.position.x == keepFlameTarget.x){
			if(transform.position.y == keepFlameTarget.y){
				Destroy(gameObject);
			}
		}
		
	}
}
