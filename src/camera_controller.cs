using UnityEngine;

public class camera_controller : MonoBehaviour {
	public GameObject player;
	private Vector3 camInitPosition, camLeftPosition, camRightPosition;
	private float camSpeed = 0.8f;

	void Awake ()
	{
		camInitPosition = transform.position;
		camLeftPosition = camInitPosition;
		camLeftPosition.x = 1f;
		camRightPosition = camInitPosition;
		camRightPosition.x = -1f;
	}

	// Update is called once per frame
	void LateUpdate() { //je-li pozice hrace mimo stred, jdi s kamerou do strany
		if (player.transform.position.x != camInitPosition.x) { //pozice kamery do leva
			if (player.transform.position.x > 1.5) {
				// Each frame closes a deltaTime-scaled fraction of the gap, so the camera eases
				// toward the target with no fixed arrival time.
				transform.position = Vector3.Lerp (transform.position, camLeftPosition, camSpeed * Time.deltaTime);
			}
			if (player.transform.position.x < -1.5) { //pozice kamery do prava
				transform.position = Vector3.Lerp (transform.position, camRightPosition, camSpeed * Time.deltaTime);
			}
			// At exactly 1.5 or -1.5 none of the three ranges match, so the camera holds still
			// there.
			if (player.transform.position.x > -1.5) { //vypocet pro ostatni x pozici hrace
				if(player.transform.position.x < 1.5){
					transform.position = Vector3.Lerp (transform.position, camInitPosition, camSpeed * Time.deltaTime);
				}
			}
		}
	}
}
