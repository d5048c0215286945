using UnityEngine;

/// <summary>
/// The collider in front of a Panther stops it while another tank is ahead.
/// </summary>
public class Panther_BetweenTankColl_scrpt : MonoBehaviour {

	//If theres is tank in the way, this will stop actual tank 
	void OnTriggerEnter2D(Collider2D coll) {
		if (coll.tag == "Tank") {
						// In the spawn area, at Y of 6 or more, the whole overlapping Panther is
						// removed, not just stopped.
						if (transform.position.y >= 6) {
								Destroy (transform.parent.gameObject);
						}
				}

		// Any non-tank trigger entering the front collider clears tankAhead, even if a tank is
		// still inside; OnTriggerStay2D then sets it again.
		if (coll.tag == "Tank" && transform.position.y < 6) { //Destroyer will have someone :)
								transform.parent.GetComponent<Panther_Main_scrpt> ().tankAhead = true;
				} else
						transform.parent.GetComponent<Panther_Main_scrpt> ().tankAhead = false;
	}

	void OnTriggerStay2D(Collider2D coll){
		if (coll.tag == "Tank") {
						transform.parent.GetComponent<Panther_Main_scrpt> ().tankAhead = true;
				}
	}

	void OnTriggerExit2D(Collider2D coll) {
		if (coll.tag == "Tank") {
			transform.parent.GetComponent<Panther_Main_scrpt>().tankAhead = false;
		}
	}
}
