/*
 * Strafes the player sideways by touch between x = -2.1 and 2.1, pulling toward y = -3.577 and
 * tilting slightly at random while moving. Swiping left heads for the right edge and swiping right
 * heads for the left edge. Once a direction is set, the player keeps moving that way every frame
 * until the touch ends. Escape loads the Main_Menu scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class player : MonoBehaviour {

	public float turretSpeed;
	public float vehicleSpeed;
	float timeSpace;

	public Vector3 borderPoint;

	bool stillSameTouch;
	Vector2 momentalPlayerDestination;

	float whereToGoNow, randomRotate;
	int randomRotateDice;
	string previousDirection = "neutral";

	Touch initTouch;

	float directionChangeTimer = 1f, rotationChangeTimer = 0.1f;

	// Use this for initialization
	void Start () {
		borderPoint.y = -3.577f;
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetKeyDown("escape"))
			SceneManager.LoadScene ("Main_Menu");

		foreach (Touch touch in Input.touches) {
			if (touch.phase == TouchPhase.Began) {
				initTouch = touch;
				// Moves are ignored for the first 0.3 seconds of a touch, so short taps do not
				// start a strafe.
				timeSpace = Time.time + 0.3f;
			}

			else if (touch.phase == TouchPhase.Moved && Time.time > timeSpace) {
				stillSameTouch = true;
				// Delta is read from touch index 0. A horizontal change between -3 and 3 moves
				// nothing this frame.
				Vector2 positionChange = Input.GetTouch (0).deltaPosition;
				Vector2 touchPosition = Input.GetTouch (0).position;


				if (positionChange.x < -3) {
					if (transform.position.x < 2.1f) {
						borderPoint.x = 2.1f;
						ZigZag ();
						transform.position = Vector2.MoveTowards
							(transform.position, momentalPlayerDestination, (vehicleSpeed/2) * Time.deltaTime);
						previousDirection = "right";
					} 
				}

				else if (positionChange.x > 3) {
					if (transform.position.x > -2.1f) {
						borderPoint.x = -2.1f;
						ZigZag ();
						transform.position = Vector2.MoveTowards
							(transform.position, momentalPlayerDestination, (vehicleSpeed/2) * Time.deltaTime);
						previousDirection = "left";
					}
				}
			}

			else if (touch.phase == TouchPhase.Ended) {
				initTouch = new Touch ();
				stillSameTouch = false;
			}
		}
		// Hack na loopovani distance strafingu - levo a pak do prava
		if (stillSameTouch == true && previousDirection == "right") {
			if (transform.position.x < 2.1f) {
				borderPoint.x = 2.1f;
				ZigZag ();
				transform.position = Vector2.MoveTowards
					(transform.position, momentalPlayerDestination, (vehicleSpeed/2) * Time.deltaTime);
			} 
		}

		if (stillSameTouch == true && previousDirection == "left") {
			if (transform.position.x > -2.1f) {
				borderPoint.x = -2.1f;
				ZigZag ();
				transform.position = Vector2.MoveTowards
					(transform.position, momentalPlayerDestination, (vehicleSpeed/2) * Time.deltaTime);
			}
		}
	}

	/// <summary>
	/// Aims at borderPoint and applies a random tilt. Every 0.1 to 0.3 seconds it picks one of four
	/// axes (dice 1 to 4) and an angle between -0.1 and 0.1, and these are reused until the next
	/// pick. Before the first pick the dice is 0, so no tilt is applied.
	/// </summary>
	void ZigZag(){
		directionChangeTimer -= Time.deltaTime;

		momentalPlayerDestination = borderPoint;

		rotationChangeTimer -= Time.deltaTime;
		if (rotationChangeTimer <= 0) {

			randomRotateDice = Random.Range (1, 5);
			randomRotate = Random.Range (-0.1f, 0.1f);
			rotationChangeTimer = Random.Range (0.1f, 0.3f);
		}

		if (randomRotateDice == 1) {
			transform.Rotate(Vector3.up * Time.deltaTime, randomRotate);
		}
		if (randomRotateDice == 2) {
			transform.Rotate(Vector3.down * Time.deltaTime, randomRotate);
		}
		if (randomRotateDice == 3) {
			transform.Rotate(Vector3.left * Time.deltaTime, randomRotate);
		}
		if (randomRotateDice == 4) {
			transform.Rotate(Vector3.right * Time.deltaTime, randomRotate);
		}
	}
}
