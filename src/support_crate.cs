/*
 * A bonus crate that spins by a random 0 to 89° over 1 s while drifting to z 0, then waits for
 * contact. Tank, DetCol, TankProjectile, Flames or Detonation triggers destroy it with a damage
 * text, a detonation and a camera shake. A crosshair_cross trigger instead asks GameController to
 * choose support at its position and removes it.
 */
using UnityEngine;
using System.Collections;

public class support_crate : MonoBehaviour {

	private GameController gameController;
	
	public string vehicle;
	
	public GameObject detonation;
	
	private Vector3 moveUp;

	private bool endState;

	// Use this for initialization
	void Start () {
	// endState is copied by value while still false, so later changes to the field never reach the
	// coroutine.
	StartCoroutine(RotateAround(Vector3.forward, Random.Range (0, 90), 1f, endState));
	moveUp = transform.position;
	moveUp.z = 0f;
	
	if (vehicle == string.Empty){vehicle = "Pz38";}
	
	GameObject gameControllerObject = GameObject.FindWithTag ("GameController");
		if (gameControllerObject != null)
		{
			gameController = gameControllerObject.GetComponent<GameController>();
		}
		if (gameControllerObject == null)
		{
			Debug.Log ("Nemuzu najit objekt Game Controller!");
		}
	}

	void OnTriggerEnter2D(Collider2D coll){
		if (coll.tag == "Tank" || coll.tag == "DetCol" || coll.tag == "TankProjectile" || coll.tag == "Flames" || coll.tag == "Detonation")
		{
			BattlefieldInfoManager.Instance.CreteDamageText("Bonus Crate Destroyed!", transform.position);
			Instantiate(detonation, transform.position, transform.rotation);
			// Requires a CameraShake on the same object as GameController.
			gameController.GetComponent<CameraShake>().Shake(0.01f, 0.2f);
			Destroy (gameObject);
		}
		
		if (coll.tag == "crosshair_cross")
		{
			gameController.ChooseSupport(transform.position);
			Destroy(gameObject);
		}
		
	}
	
	IEnumerator RotateAround(Vector3 axis, float angle, float duration, bool state) {
     float elapsed = 0.0f;
     var rotated = 0.0f;
 
     // Each step is proportional to frame time, so 60° over 1 s at 0.02 s frames turns 1.2° per
     // frame; the final frame can overshoot, which the correction after the loop subtracts back.
     while (elapsed < duration) {
         var step = angle * (Time.deltaTime / duration);
         transform.RotateAround(transform.position, axis, step);
         
		 // Moves at 1 unit per second toward the starting position with z set to 0.
		 transform.position = Vector3.MoveTowards(transform.position, moveUp, Time.deltaTime);
		 
         elapsed += Time.deltaTime;
         rotated += step;
         yield return null;
     }
     // fix missing degress due to precision error
     transform.RotateAround(transform.position, axis, angle - rotated);
	 
	 if (state) {
		 Destroy (gameObject);
	 }
 }
}
