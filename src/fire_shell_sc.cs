/*
 * Fires a shell from the object tagged playerCanon toward the crosshair position recorded at
 * Start, at grndSpeed units per second. When it reaches the target height it spawns one Detonation
 * and removes itself.
 */
using UnityEngine;

public class fire_shell_sc : MonoBehaviour {
	public float grndSpeed;
	private Vector3 posCross;
	public GameObject Detonation;
	private bool delivered = false;
	
	// Use this for initialization
	void Start () {
		Vector3 canonEnd = GameObject.FindGameObjectWithTag("playerCanon").transform.position;
		transform.position = canonEnd;
		transform.position = new Vector3 (transform.position.x , transform.position.y, 1);
		posCross = GameObject.FindGameObjectWithTag("crosshair_cross").transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		transform.position = Vector3.MoveTowards(transform.position, posCross, grndSpeed * Time.deltaTime);
		// Only y is compared; because MoveTowards stops exactly on the target, y matches on
		// arrival, and delivered blocks a second detonation.
		if(transform.position.y == posCross.y  && delivered == false){
			delivered = true;
			Instantiate(Detonation, transform.position, transform.rotation);
			Destroy(gameObject);
		}
	}
}
