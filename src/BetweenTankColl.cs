/*
 * While another "Tank" collider overlaps this one, the parent tank is destroyed if this object is
 * at y >= 6. Below that line, the parent's tankAhead flag is raised instead, and any non-tank
 * overlap clears it.
 */
using UnityEngine;

public class BetweenTankColl : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

   
    void OnTriggerStay2D (Collider2D coll) {

        if (coll.tag == "Tank" && transform.position.y >= 6.0f ) {
            

            Destroy(transform.parent.gameObject);

        }


        if (coll.tag == "Tank" && transform.position.y < 6.0f ) {

            

            transform.parent.GetComponent<Tank_Basic_sc>().tankAhead = true;

        }


        else {


            // With several overlaps, the flag ends up matching whichever collider the physics step
            // reported last.
            transform.parent.GetComponent<Tank_Basic_sc>().tankAhead = false;

        }


    }

}
