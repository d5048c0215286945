/*
 * Sets the parent Tiger_Main_scrpt's tankAhead while a Tank-tagged collider overlaps this trigger,
 * and destroys the parent when that contact begins at y 6 or above.
 */
using UnityEngine;

public class Tiger_BetweenTankColl_scrpt : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D coll){
		if (coll.tag == "Tank") {
			if(transform.position.y >= 6){
				Destroy(transform.parent.gameObject);	
			}
		}
		// Any other tag entering clears tankAhead; OnTriggerStay2D raises it again while a tank
		// still overlaps.
		if (coll.tag == "Tank" && transform.position.y < 6) {
			transform.parent.GetComponent<Tiger_Main_scrpt>().tankAhead = true;
		}else{
			transform.parent.GetComponent<Tiger_Main_scrpt>().tankAhead = false;
		}
	}

	void OnTriggerStay2D(Collider2D coll){
		if (coll.tag == "Tank") {
			transform.parent.GetComponent<Tiger_Main_scrpt>().tankAhead = true;			
		}
	}

	void OnTriggerExit2D(Collider2D coll){
		if (coll.tag == "Tank") {
			transform.parent.GetComponent<Tiger_Main_scrpt>().tankAhead = false;			
		}
	}
}
