/*
 * Opens a crate in two clicks on its collider: the first swings the lock and cap, the second tilts
 * the crate and swings the cap further, and later clicks do nothing. Each movement is a coroutine
 * that interpolates a rotation over a set time.
 */
using UnityEngine;
using System.Collections;

public class RareCrate_Menu_Script : MonoBehaviour {

	public GameObject soundsFXObject;
	public AudioSource[] sounds;

	private Vector2 _targetMouse;
	public GameObject crateCap;
	public GameObject crateLock;
	/// <summary>
	/// Counts down through the open stages: 2 before the first click, 1 after it, and 0 once open,
	/// when neither click branch matches again.
	/// </summary>
	private int clickCounter = 2;

	// Use this for initialization
	void Start () {
		// Update plays sounds[8] and sounds[9], so the object needs at least ten AudioSource
		// components.
		sounds = soundsFXObject.GetComponents<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		/*CLICK*/
		if (Input.GetMouseButtonDown(0)) {
			_targetMouse = (Vector2)Camera.main.ScreenToWorldPoint(Input.mousePosition);
			
			Collider2D col = GetComponent<Collider2D> ();
			if (col.OverlapPoint (_targetMouse) && clickCounter == 2) {
				
				sounds[8].Play ();
				StartCoroutine(RotateLock (Vector3.right * 89, 0.2f));
				StartCoroutine(RotateCap (Vector3.right * 89.5f, 0.05f));
				clickCounter = 1;
			
			}else if(col.OverlapPoint (_targetMouse) && clickCounter == 1){
				sounds[9].Play ();
				StartCoroutine(RotateCrate (Vector3.right * 10, 0.3f));
				StartCoroutine(RotateCap (Vector3.right * 45, 0.3f));
				clickCounter = 0;
			}
		}

		/*TEST KEYS*/
		if(Input.GetKeyDown (KeyCode.A)){
			StartCoroutine(RotateLock (Vector3.right * 89, 0.2f));
			StartCoroutine(RotateCap (Vector3.right * 89.5f, 0.05f));
		}

		if(Input.GetKeyDown (KeyCode.S)){
			StartCoroutine(RotateLock (Vector3.right * 89, 0.2f));
		}

		if(Input.GetKeyDown (KeyCode.D)){
			StartCoroutine(RotateCrate (Vector3.right * 10, 0.3f));
			StartCoroutine(RotateCap (Vector3.right * 45, 0.3f));
		}
	}

	IEnumerator RotateCrate(Vector3 byAngles, float inTime) {
		Quaternion fromAngle = transform.rotation;
		Quaternion toAngle = Quaternion.Euler(transform.eulerAngles + byAngles);
		// t advances by the frame's share of inTime; with inTime 0.3 at 60 frames per second it
		// grows about 0.056 per frame, so the loop runs roughly 18 frames.
		for(float t = 0f; t < 1; t += Time.deltaTime/inTime) {
			transform.rotation = Quaternion.Lerp(fromAngle, toAngle, t);
			yield return null;
		}
	}

	IEnumerator RotateLock(Vector3 byAngles, float inTime) {
		Quaternion fromAngle = crateLock.transform.rotation;
		// The target comes from this crate's own euler angles plus byAngles, not from the lock's
		// current angles.
		Quaternion toAngle = Quaternion.Euler(transform.eulerAngles + byAngles);
		for(float t = 0f; t < 1; t += Time.deltaTime/inTime) {
			crateLock.transform.rotation = Quaternion.Lerp(fromAngle, toAngle, t);
			yield return null;
		}
	}

	IEnumerator RotateCap(Vector3 byAngles, float inTime) {
		Quaternion fromAngle = crateCap.transform.rotation;
		Quaternion toAngle = Quaternion.Euler(transform.eulerAngles + byAngles);
		for(float t = 0f; t < 1; t += Time.deltaTime/inTime) {
			crateCap.transform.rotation = Quaternion.Lerp(fromAngle, toAngle, t);
			yield return null;
		}
	}
}
