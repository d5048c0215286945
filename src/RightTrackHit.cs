/*
 * Marks the right track as hit and then emits smoke at its position every 0.3 s indefinitely. The
 * triggering tag is written to the parent's rightTrackHit. There is no fire state, so once the
 * smoke starts, this class never stops it.
 */
using UnityEngine;

public class RightTrackHit : MonoBehaviour {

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


    void OnTriggerEnter2D (Collider2D coll) {

        if (coll.tag == "DetCol") {
            
            transform.parent.GetComponent<Tank_Basic_sc>().rightTrackHit = "DetCol";
            if (smoking == false)
            {

                smoking = true;

            }
        }

        if (coll.tag == "TankProjectile") {
            
            transform.parent.GetComponent<Tank_Basic_sc>().rightTrackHit = "TankProjectile";

            if (smoking == false)
            {

                smoking = true;
            
            }

        }

        if (coll.tag == "HEShell")
        {

            // An "HEShell" registers only when this track is below y = 4.6. Higher up, the shell
            // is ignored entirely, with no tag and no smoke.
            if (transform.position.y < 4.6)  //THIS IS AN ARBITRARY DEFINITION - where and when to return values from trigger (on the way down/up) !!
            {

                transform.parent.GetComponent<Tank_Basic_sc>().rightTrackHit = "HEShell";

                if (smoking == false)
                {

                    smoking = true;

                }

            }

        }

    }
}
