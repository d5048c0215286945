/*
 * Tracks hull hits. A "DetCol" or "TankProjectile" trigger writes its tag to the parent's hullHit
 * and starts a smoke loop. When the public hit flag is set, smoke is cleared each frame and fire
 * spawns instead. Both effects draw on the same countdown.
 */
using UnityEngine;

public class HullHit : MonoBehaviour {

    public bool hit;
    public GameObject Smoke;
    public GameObject Fire;
    bool smoking = false;
    /// <summary>
    /// The first effect spawns after 0.5 s. After that smoke resets the timer to 0.3 s and fire
    /// resets it to 0.2 s.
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

        // Fire keeps spawning for as long as hit stays true; nothing here resets it.
        if (hit == true) {

            smoking = false;            
            CreateFire();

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

    void CreateFire() {

        InstantiationTimer -= Time.deltaTime;

        if (InstantiationTimer <= 0f)
        {
            Instantiate(Fire, transform.position, Quaternion.identity);
            InstantiationTimer = 0.2f;
      
        }

    }


    void OnTriggerEnter2D (Collider2D coll) {

        if (coll.tag == "DetCol") {

            transform.parent.GetComponent<Tank_Basic_sc>().hullHit = "DetCol";
            // Setting smoking again is harmless, because repeat hits only overwrite the tag
            // string.
            if (smoking == false) {

                smoking = true;

            }
        }

        if (coll.tag == "TankProjectile") {

            transform.parent.GetComponent<Tank_Basic_sc>().hullHit = "TankProjectile";

            if (smoking == false) {

                smoking = true;

            }

        }

    }
}
