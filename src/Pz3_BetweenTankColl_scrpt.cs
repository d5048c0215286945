/*
 * Front sensor that reports another tank ahead to the parent's Pz3_Main_scrpt through tankAhead.
 * Touching a tank at y 6 or above destroys the whole parent instead.
 */
using UnityEngine;

public class Pz3_BetweenTankColl_scrpt : MonoBehaviour {

	void OnTriggerEnter2D (Collider2D coll)
	{
		if (coll.tag == "Tank") {
			if (transform.position.y >= 6){
			Destroy(transform.parent.gameObject);
			}
		}

		if (coll.tag == "Tank"){
			if (transform.position.y < 6){
				transform.parent.GetComponent<Pz3_Main_scrpt>().tankAhead = true;
				return;
			}
		}

		// Entering any non-tank collider clears the flag, even while a tank may still be inside
		// the trigger; OnTriggerStay2D sets it back.
		transform.parent.GetComponent<Pz3_Main_scrpt>().tankAhead = false;
	}

	void OnTriggerStay2D (Collider2D coll)
	{
		if (coll.tag == "Tank"){
			transform.parent.GetComponent<Pz3_Main_scrpt>().tankAhead = true;
		}
	}

	void OnTriggerExit2D (Collider2D coll)
	{
		if (coll.tag == "Tank"){
			transform.parent.GetComponent<Pz3_Main_scrpt>().tankAhead = false;
		}
	}
}
