/*
 * Marks the left track as hit and then spawns smoke at its position every 0.3 s indefinitely. This
 * part has no fire state, so once started, nothing in this class stops the smoke. The tag that
 * triggered it is written to the parent's leftTracktHit.
 */
using UnityEngine;

public class LeftTrackHit : MonoBehaviour {

    public GameObject Smoke;
    bool smoking = false;
    /// <summary>
    /// The first puff comes 0.5 s after the hit, then one every 0.3 s.
    /// </summary>
    float InstantiationTimer = 0.5f;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (smoking == true) {
            CreateSmoke();
        }
    }

    void CreateSmoke() {

        InstantiationTimer -= Time.deltaTime;

        if (InstantiationTimer <= 0f)
        {
            Instantiate(Smoke, transform.position, Quaternion.identity);
            InstantiationTimer = 0.3f;

        }

    }

    void OnTriggerEnter2D(Collider2D coll) {

        if (coll.tag == "DetCol")
        {

            transform.parent.GetComponent<Tank_Basic_sc>().leftTracktHit = "DetCol";            
            if (smoking == false)
            {

                smoking = true;

            }
        }

        if (coll.tag == "TankProjectile")
        {

            transform.parent.GetComponent<Tank_Basic_sc>().leftTracktHit = "TankProjectile";

            if (smoking == false)
            {

                smoking = true;

            }

        }

        if (coll.tag == "HEShell")
        {

            // An "HEShell" trigger counts only while this track is below y = 4.6. Above that line
            // the shell passes without recording a hit or starting smoke.
            if (transform.position.y < 4.6)  //THIS IS AN ARBITRARY DEFINITION - where and when to return values from trigger (on the way down/up) !!
            {

                transform.parent.GetComponent<Tank_Basic_sc>().leftTracktHit = "HEShell";

                if (smoking == false)
                {

                    smoking = true;

                }

            }

        }



    }
}
