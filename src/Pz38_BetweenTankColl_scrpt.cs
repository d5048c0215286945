/*
 * Keeps the parent Pz38's tankAhead flag in step with other Tank-tagged triggers touching this
 * collider, and removes the whole tank if it meets one at y of 6 or more.
 */
using UnityEngine;

public class Pz38_BetweenTankColl_scrpt : MonoBehaviour {

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.tag == "Tank")
        {
            if (transform.position.y >= 6)
            {
                Destroy(transform.parent.gameObject);
            }
        }
        // Any non-Tank trigger entering clears tankAhead, while OnTriggerStay2D sets it again for
        // a Tank still in contact.
        if (coll.tag == "Tank" && transform.position.y < 6)
        {
            transform.parent.GetComponent<Pz38_Main_scrpt>().tankAhead = true;
        }
        else
        {
            transform.parent.GetComponent<Pz38_Main_scrpt>().tankAhead = false;
        }
    }
    void OnTriggerStay2D(Collider2D coll)
    {
        if (coll.tag == "Tank")
        {
            transform.parent.GetComponent<Pz38_Main_scrpt>().tankAhead = true;
        }
    }
    void OnTriggerExit2D(Collider2D coll)
    {
        if (coll.tag == "Tank")
        {
            transform.parent.GetComponent<Pz38_Main_scrpt>().tankAhead = false;
        }
    }
}
