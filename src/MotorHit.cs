/*
 * Tracks engine hits. A "DetCol" or "TankProjectile" trigger stores its tag in the parent's
 * motorHit and starts smoke. Once the public hit flag is set, smoke is cleared and fire spawns on
 * the same shared countdown.
 */
using UnityEngine;

public class MotorHit : MonoBehaviour {

    public bool hit;
    public GameObject Smoke;
    public GameObject Fire;
    bool smoking = false;
    /// <summary>
    /// One timer serves both effects: 0.5 s before the first spawn, then 0.3 s between smoke puffs
    /// or 0.2 s between fires.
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

        // Fire continues for as long as hit stays true. Only the smoking flag is switched off
        // here.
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

            transform.parent.GetComponent<Tank_Basic_sc>().motorHit = "DetCol";


            if (smoking == false)
            {

                smoking = true;

            }
        }

        if (coll.tag == "TankProjectile") {

             transform.parent.GetComponent<Tank_Basic_sc>().motorHit = "TankProjectile";
            if (smoking == false)
            {

                smoking = true;

            }

        }

    }
}
