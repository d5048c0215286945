/*
 * Moves a projectile in a straight line to a target point and swaps it for a spark effect when it
 * gets there or when it touches a trap, the player or a building. Sounds are taken by fixed index
 * from the AudioSource components on the object tagged soundsFX.
 */
using UnityEngine;

public class MG42Projectile_script : MonoBehaviour {

	public AudioSource[] sounds;
	int soundDice;

	public Vector3 prjctlDirection;
	public float prjctlSpeed = 3f;
	public GameObject Sparks;
	
	// Use this for initialization
	void Start () {
		sounds = GameObject.FindGameObjectWithTag("soundsFX").GetComponents<AudioSource>();
			sounds [12].Play ();
		this.transform.rotation = Quaternion.identity;
		// Atan2 of the target-to-projectile vector gives an angle in radians; converting to
		// degrees and subtracting 90 lines the sprite's up axis with that line. For example, a
		// target straight below gives 90 degrees, so the rotation is 0.
		this.transform.Rotate(Vector3.forward, Mathf.Atan2 (this.transform.position.y - prjctlDirection.y, this.transform.position.x - prjctlDirection.x) * 180 / Mathf.PI - 90);
		transform.position = new Vector3(transform.position.x, transform.position.y, 1);
	}
	
	// Update is called once per frame
	void Update () {
		transform.position = Vector3.MoveTowards (transform.position, prjctlDirection, prjctlSpeed * Time.deltaTime);
		// Only the y coordinate is compared, so the projectile ends as soon as MoveTowards reaches
		// the target's height.
		if (transform.position.y == prjctlDirection.y) {
			Instantiate (Sparks, transform.position, transform.rotation);
			Destroy (gameObject);
		}
	}

	void OnTriggerEnter2D(Collider2D coll){
		if (coll.tag == "Trap" || coll.tag == "Player" || coll.tag == "building") {
			Instantiate (Sparks, transform.position, transform.rotation);
			// With int bounds the upper value is excluded, so the dice is 1 or 2, and it picks
			// sound 13 or 14 with even odds.
			soundDice = Random.Range (1, 3);
			if (soundDice == 1) {
				sounds [13].Play ();
			} else {
				sounds [14].Play ();
			}
			Destroy (gameObject);
		}
	}
}
