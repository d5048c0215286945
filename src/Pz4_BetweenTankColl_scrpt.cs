/*
 * Reports to the parent's Pz4_Main_scrpt, as tankAhead, whether an object tagged Tank touches this
 * trigger.
 */
using UnityEngine;

public class Pz4_BetweenTankColl_scrpt : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D coll) {
		if(coll.tag == "Tank") {
			// At y 6.0 or above, a Tank contact destroys the whole parent instead.
			if(transform.position.y >= 6.0 ) {
				Destroy(transform.parent.gameObject);
			}
		}

		if(coll.tag == "Tank") {
			if(transform.position.y < 6.0 ) {
				var y = transform.parent.GetComponent<Pz4_Main_scrpt>(); y.tankAhead = true ;
				return ;
			}
		}
		// Any other tag clears tankAhead. This also runs after Destroy, which Unity defers to the
		// end of the frame.
		var z = transform.parent.GetComponent<Pz4_Main_scrpt>(); z.tankAhead = false ;

	}

	void OnTriggerStay2D(Collider2D coll) {
		if(coll.tag == "Tank") {
			var y = transform.parent.GetComponent<Pz4_Main_scrpt>(); y.tankAhead = true ;
		}
	}

	void OnTriggerExit2D(Collider2D coll) {
		if(coll.tag == "Tank") {
			var y = transform.parent.GetComponent<Pz4_Main_scrpt>(); y.tankAhead = false ;
		}
	}

}
