/*
 * Controls a mine that stays harmless until a timer passes. When the timer passes, the mine
 * enables its collider, shows its blinking object and calls CountMines on the game controller. A
 * non-static mine first plays a drop-in: it spins by a random angle, drifts to z = 0 and shrinks
 * from three times its scale. It then raises a dust cloud, shakes the camera and sets its arming
 * time to five seconds later. Touching a Tank, DetCol or Detonation collider spawns sparks, hides
 * the mesh and destroys the mine one second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Mine_script : MonoBehaviour {

	Vector3 initialScale;
	public bool staticMine;
	public GameObject mesh;
	public GameObject blinks;
	bool mineActive;
	float timer;
	public GameObject destructionSparks;
	public GameObject dustCloud;
	Vector3 moveUp;
	GameController gameController;

	// Use this for initialization
	void Start () {
		timer = Time.time;

		GameObject gameControllerObject = GameObject.FindWithTag ("GameController");
		if (gameControllerObject != null) {
			gameController = gameControllerObject.GetComponent <GameController> ();
		}
		if (gameControllerObject == null) {
			Debug.Log ("Nemuzu najit objekt Game Controller!");
		}

		if (staticMine == false) {
			// The 30-second delay keeps the mine unarmed while the drop-in runs; the coroutine's
			// end replaces it with its own five-second delay.
			timer = Time.time + 30;
			initialScale = this.transform.localScale;
			this.transform.localScale = initialScale * 3;
			StartCoroutine (RotateAround (Vector3.forward, Random.Range (0, 90), 1f));
			moveUp = this.transform.position;
			moveUp.z = 0;
		}

		}
	
	// Update is called once per frame
	void Update () {
		// mineActive makes this block run once, so each mine calls CountMines a single time.
		if (Time.time > timer && mineActive == false) {
			gameObject.GetComponent<Collider2D> ().enabled = true;
			blinks.SetActive (true);
			mineActive = true;
			gameController.CountMines();
		}			
	}

	void OnTriggerEnter2D(Collider2D coll){
		if (coll.tag == "Tank" ||  coll.tag == "DetCol" ||  coll.tag == "Detonation") {
			EndOfTrap ();
		}
	}

	void EndOfTrap(){
		Instantiate (destructionSparks, transform.position, transform.rotation);
		mesh.SetActive (false);
		Destroy (gameObject, 1);
	}

	IEnumerator RotateAround( Vector3 axis, float angle, float duration = 1.0f)
	{
		float elapsed = 0;
		float rotated = 0;
		while (elapsed < duration) {
			var step = angle / duration * Time.deltaTime;
			transform.RotateAround( transform.position, axis, step);
			transform.position = Vector3.MoveTowards (transform.position, moveUp, Time.deltaTime);
			transform.localScale = Vector3.Lerp (transform.localScale,initialScale, Time.deltaTime * 3);
			elapsed += Time.deltaTime;
			rotated += step;
			yield return null;
		}
		// Per-frame steps seldom add up to exactly the angle, so the remainder is applied here to
		// finish on the full rotation.
		transform.RotateAround( transform.position, axis, angle - rotated );
		transform.localScale = initialScale;
		Instantiate (dustCloud, transform.position, transform.rotation);

		gameController.GetComponent<CameraShake> ().Shake (0.01f, 0.2f);
		timer = Time.time + 5;
	}
}
