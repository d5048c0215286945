/*
 * Acts as a forward sensor for other tanks. When it enters a Tank-tagged trigger at y 6 or higher,
 * it removes the whole parent tank. Lower down, it sets the parent's tankAhead so the tank halts.
 * Staying in the trigger keeps the flag set, and leaving it clears the flag.
 */
using UnityEngine;

public class Pz4_Op01M01_BetweenTankColl_scrpt : MonoBehaviour {

    void OnTriggerEnter2D(Collider2D coll)
    {
        if(coll.tag == "Tank")
        {
            if(transform.position.y >= 6)
            {
                Destroy(transform.parent.gameObject);
            }

        }
        if (coll.tag == "Tank" && transform.position.y < 6)
        {
            transform.parent.GetComponent<Pz4_Op01M01_Main_scrpt>().tankAhead = true;
        }
        else
        {
            transform.parent.GetComponent<Pz4_Op01M01_Main_scrpt>().tankAhead = false;
        }
    }
    void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.tag == "Tank")
        {
            transform.parent.GetComponent<Pz4_Op01M01_Main_scrpt>().tankAhead = true;
        }
    }
    void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.tag == "Tank")
        {
            transform.parent.GetComponent<Pz4_Op01M01_Main_scrpt>().tankAhead = false;
        }

    }
}
