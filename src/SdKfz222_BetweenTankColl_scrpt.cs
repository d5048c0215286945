/*
 * Keeps the parent SdKfz222_Main_scrpt's tankAhead flag true while another object tagged Tank
 * overlaps this collider, and false otherwise. A Tank contact that begins at y 6 or above destroys
 * the whole parent vehicle at the end of the frame.
 */
using UnityEngine;

public class SdKfz222_BetweenTankColl_scrpt : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D coll)
	{
		if (coll.tag == "Tank") {
			if (transform.position.y >= 6) {
				Destroy (transform.parent.gameObject);
			}
		}
		if (coll.tag == "Tank") {
			if (transform.position.y < 6) {
				(transform.parent.GetComponent<SdKfz222_Main_scrpt> ()).tankAhead = true;
			} else {
				(transform.parent.GetComponent<SdKfz222_Main_scrpt> ()).tankAhead = false;
			}
		} else {
			(transform.parent.GetComponent<SdKfz222_Main_scrpt> ()).tankAhead = false;
		}
	}

	void OnTriggerStay2D(Collider2D coll){
		if (coll.tag == "Tank") {
			(transform.parent.GetComponent<SdKfz222_Main_scrpt> ()).tankAhead = true;
		}
	}
	void OnTriggerExit2D(Collider2D coll){
		if (coll.tag == "Tank") {
			(transform.parent.GetComponent<SdKfz222_Main_scrpt> ()).tankAhead = false;
		}
	}
}
