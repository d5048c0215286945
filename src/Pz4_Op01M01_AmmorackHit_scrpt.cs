/*
 * Marks a tank's ammunition-rack hitbox. A detonation collider, tank projectile or airstrike that
 * enters this trigger reports its cause to the parent's Pz4_Op01M01_Main_scrpt through ammorackHit
 * and starts a smoke trail here. Once the parent sets hit, Update switches from smoke to fire,
 * spawning prefabs at this transform's position on a countdown.
 */
using UnityEngine;

public class Pz4_Op01M01_AmmorackHit_scrpt : MonoBehaviour {
    public bool hit;
    public GameObject Smoke;
    public GameObject Fire;
    /// <summary>
    /// Smoke and fire spawning share this countdown. The first spawn comes after 0.5 s, and when
    /// hit turns on, whatever is left of the current smoke interval carries into the first fire
    /// spawn.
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
            // Clearing smoking lets the burning state replace the smoke trail. Nothing in this
            // class clears hit, so fire keeps spawning every 0.2 s after this point.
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
                transform.parent.GetComponent<Pz4_Op01M01_Main_scrpt>().ammorackHit = "DetCol";
                if (smoking == false)
                {
                    smoking = true;
                }

            }

            if (coll.tag == "TankProjectile")
            {
                transform.parent.GetComponent<Pz4_Op01M01_Main_scrpt>().ammorackHit = "TankProjectile";
                if (smoking == false)
                {
                    smoking = true;
                }

            }

            if (coll.tag == "Airstrike")
            {
                transform.parent.GetComponent<Pz4_Op01M01_Main_scrpt>().ammorackHit = "Airstrike";
                if (smoking == false)
                {
                    smoking = true;
                }

            }
        }

}
