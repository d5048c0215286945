/*
 * While another Tank collider overlaps, sets the parent's tankAhead so it halts, or destroys the
 * whole tank if this sensor sits at y 6 or above.
 */
using UnityEngine;

public class Blitz_BetweenTankColl_scrpt : MonoBehaviour {
	
	void Start () {
		
	}
	
	void Update () {
	
	}
	
	void OnTriggerStay2D(Collider2D coll){
		if (coll.tag == "Tank"){
			if (transform.position.y >= 6){Destroy(transform.parent.gameObject);}
		}
		
		if (coll.tag == "Tank" && transform.position.y < 6){
		transform.parent.GetComponent<Blitz_Main_scrpt>().tankAhead = true;}
		else {
			transform.parent.GetComponent<Blitz_Main_scrpt>().tankAhead = false;}
	}
}
