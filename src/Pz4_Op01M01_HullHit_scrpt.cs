/*
 * Marks a tank's hull hitbox. A detonation collider or tank projectile that enters this trigger
 * reports its cause to the parent through hullHit and starts smoke every 0.3 s. Once the parent
 * sets hit, the smoke stops and fire spawns every 0.2 s instead.
 */
using UnityEngine;

public class Pz4_Op01M01_HullHit_scrpt : MonoBehaviour {
    public bool hit;
    public GameObject Smoke;
    public GameObject Fire;
    /// <summary>
    /// One countdown serves both effects, so the first spawn waits 0.5 s and the switch to fire
    /// inherits what remains of the current smoke interval.
    /// </summary>
    private float InstantiationTimer = 0.5f;
    private bool smoking;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (smoking == true)
        {
            CreateSmoke();
        }

        if (hit == true)
        {
            smoking = false;
            CreateFire();
        }
	}

        void CreateSmoke()
        {
            InstantiationTimer -= Time.deltaTime;
            if (InstantiationTimer <= 0)
            {
                Instantiate(Smoke, transform.position, Quaternion.identity);
                InstantiationTimer = 0.3f;
            }
        }

        void CreateFire()
        {
            InstantiationTimer -= Time.deltaTime;
            if (InstantiationTimer <= 0)
            {
                Instantiate(Fire, transform.position, Quaternion.identity);
                InstantiationTimer = 0.2f;
            }
        }

        void OnTriggerEnter2D(Collider2D coll)
        {
            if (coll.tag == "DetCol")
            {
                transform.parent.GetComponent<Pz4_Op01M01_Main_scrpt>().hullHit = "DetCol";
                // Further hits while already smoking only update hullHit; they do not restart the
                // smoke cadence.
                if (smoking == false)
                {
                    smoking = true;
                }

            }

            if (coll.tag == "TankProjectile")
            {
                transform.parent.GetComponent<Pz4_Op01M01_Main_scrpt>().hullHit = "TankProjectile";
                if (smoking == false)
                {
                    smoking = true;
                }

            }
        }

}
