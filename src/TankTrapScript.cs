/*
 * Runs a tank trap that drops into place, holds a tank, and is destroyed by hits, a detonation or
 * a timeout. Start enlarges the trap threefold and runs RotateAround with endState false, so the
 * coroutine ends by landing the trap: dust, a camera shake and an enabled collider. Hits or the
 * timer set endState and a deeper moveUp, and EndOfTrap then runs RotateAround again, which ends
 * by destroying the object after awarding 10 points.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TankTrapScript : MonoBehaviour {

	Vector3 initialScale;
	/// <summary>
	/// Two DetCol or TankProjectile hits destroy the trap: 2 becomes 1, then 0, and EndOfTrap runs
	/// once it drops below 1.
	/// </summary>
	int hitpoints = 2;
	float lifetimeTrap = 10.0f;
	bool tankCatched;
	Vector3 moveUp;
	public GameObject destructionSparks;
	public GameObject dustCloud;
	bool endState = false;

	GameController gameController;

	// Use this for initialization
	void Start () {
		GameObject gameControllerObject = GameObject.FindWithTag ("GameController");
		if (gameControllerObject != null) {
			gameController = gameControllerObject.GetComponent<GameController>();
		}
		if (gameControllerObject == null) {
			Debug.Log ("Nemuzu najit objekt Game Controller!");
		}
		
		initialScale = transform.localScale;
		transform.localScale = initialScale * 3.0f;

		StartCoroutine(RotateAround(Vector3.forward, Random.Range (0,90), 1.0f, endState));

		moveUp = transform.position;
		moveUp.z = 0f;
	}
	
	// Update is called once per frame
	void Update () {
		if (tankCatched) {
			// The countdown runs only after a Tank has entered the trigger, and once any hit has
			// set endState, reaching zero no longer calls EndOfTrap.
			lifetimeTrap -= Time.deltaTime;
			if (lifetimeTrap <= 0.0f && !endState) {
				endState = true;
				moveUp.z = -0.5f;
				EndOfTrap();
			}
		}
	}

	void OnTriggerEnter2D(Collider2D coll){
		if (coll.tag == "Tank") {
			tankCatched = true;
		}
		if (coll.tag == "DetCol") {
			endState = true;
			moveUp.z = -0.5f;
			hitpoints -= 1;
			if(hitpoints < 1){
				EndOfTrap();
			}
		}
		if (coll.tag == "Detonation") {
			endState = true;
			moveUp.z = -0.5f;
			EndOfTrap();
		}
		if (coll.tag == "TankProjectile") {
			endState = true;
			moveUp.z = -0.5f;
			hitpoints -= 1;
			if(hitpoints < 1){
				EndOfTrap();
			}
		}
	}

	void EndOfTrap(){
		Instantiate(destructionSparks, transform.position, transform.rotation);
		StartCoroutine(RotateAround(Vector3.forward, Random.Range (0,90), 1.0f, endState));
		BattlefieldInfoManager.Instance.CreteDamageText ("+ 10 pts.", transform.position);
		gameController.AddScore (10);
	}
	/// <summary>
	/// state is copied when the coroutine starts, so later changes to endState do not change how
	/// this run ends.
	/// </summary>
	IEnumerator RotateAround(Vector3 axis, float angle, float duration, bool state) {
		float elapsed = 0.0f;
		float rotated = 0.0f;
		while (elapsed < duration) {
			// Degrees per second times frame time: an angle of 60 over 1 s with 0.02 s frames
			// turns 1.2° per frame, and the turn after the loop adds whatever the frame steps
			// missed or overshot.
			float step = angle / duration * Time.deltaTime;
			transform.RotateAround(transform.position, axis, step);
			transform.position = Vector3.MoveTowards(transform.position, moveUp, Time.deltaTime);
			transform.localScale = Vector3.Lerp(transform.localScale, initialScale, Time.deltaTime * 3);
			elapsed += Time.deltaTime;
			rotated += step;
			yield return null;
		}
		transform.RotateAround(transform.position, axis, angle - rotated);
		if (state == false) {
			transform.localScale = initialScale;
			Instantiate(dustCloud, transform.position, transform.rotation);
			gameController.GetComponent<CameraShake>().Shake(0.01f, 0.2f);
			gameObject.GetComponent<Collider2D>().enabled = true;
		}
		if (state == true) {
			Destroy(gameObject);						
		}
		
	}

}
