/*
 * Moves a shell at a fixed speed toward the point in prjctlDirection, which the spawner sets
 * before the first frame, and detonates it there or on hitting a tank part, trap or building.
 */
using UnityEngine;

public class Tank_Projectile_sc : MonoBehaviour {
	public AudioSource[] sounds;
	public Vector3 prjctlDirection;
	public float prjctlSpeed = 3.0f;
	public GameObject Detonation;
	public GameObject Sparks;
	
	// Use this for initialization
	void Start () {
		sounds = GameObject.FindGameObjectWithTag("soundsFX").GetComponents<AudioSource>();
		transform.rotation = Quaternion.identity;
		// Turns the shell about z so its local up axis lies along the line from the target to the
		// shell.
		transform.Rotate (Vector3.forward, Mathf.Atan2(transform.position.y - prjctlDirection.y, transform.position.x - prjctlDirection.x) * 180 / Mathf.PI - 90);
		transform.position = new Vector3 (transform.position.x, transform.position.y, 1f);
	}
	
	// Update is called once per frame
	void Update () {
		transform.position = Vector3.MoveTowards (transform.position, prjctlDirection, prjctlSpeed * Time.deltaTime);
		// MoveTowards lands exactly on the target once within one step, so exact comparison ends
		// the flight.
		if (transform.position.y == prjctlDirection.y) {
			Instantiate(Detonation, transform.position, transform.rotation);
			Destroy (gameObject);
		}
	}

	void OnTriggerEnter2D(Collider2D coll){
		if(coll.tag == "TankMotor" || coll.tag == "TankTurret" || coll.tag == "TankLeftTrack" || coll.tag == "TankRightTrack" || coll.tag == "TankHull" || coll.tag == "Trap" || coll.tag == "building"){
			Instantiate(Sparks, transform.position, transform.rotation);
			Instantiate(Detonation, transform.position, transform.rotation);
			Destroy (gameObject);
		}
		// A Player hit plays the fifth AudioSource and throws sparks, but the shell keeps flying.
		if (coll.tag == "Player") {
			sounds[4].Play ();
			Instantiate(Sparks, transform.position, transform.rotation);
		}
	}
}
