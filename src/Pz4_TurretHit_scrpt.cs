/*
 * Marks the turret hitbox of a tank driven by Pz4_Main_scrpt. Detonation colliders, tank
 * projectiles, and HE shells inside a position window report to the parent's turretHit and start
 * smoke. Smoke only spawns while the parent's hit is false. Once this component's own hit is set,
 * it spawns fire every 0.2 s instead.
 */
using UnityEngine;

public class Pz4_TurretHit_scrpt : MonoBehaviour {
    public bool hit;
    public GameObject Smoke;
    public GameObject Fire;
    private float InstantiationTimer = 0.5f;
    private bool smoking;
	
	// Update is called once per frame
	void Update () {
        // Checking the parent's hit stops the smoke as soon as the tank counts as destroyed, even
        // before this turret's own hit flag is set.
        if (smoking == true && transform.parent.GetComponent<Pz4_Main_scrpt>().hit == false)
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
                transform.parent.GetComponent<Pz4_Main_scrpt>().turretHit = "DetCol";
                if (smoking == false)
                {
                    smoking = true;
                }

            }

            if (coll.tag == "TankProjectile")
            {
                transform.parent.GetComponent<Pz4_Main_scrpt>().turretHit = "TankProjectile";
                if (smoking == false)
                {
                    smoking = true;
                }
                
            }

            if (coll.tag == "HEShell")
            {
                // The HE shell window is y below 4.6 and x strictly between −2.6 and 2.6. A turret
                // at (2.7, 1), for example, ignores the shell.
                if (transform.position.y < 4.6)
                {
                    if (transform.position.x < 2.6)
                    {
                        if (transform.position.x > -2.6)
                        {
                            transform.parent.GetComponent<Pz4_Main_scrpt>().turretHit = "HEShell";
                            if (smoking == false)
                            {
                                smoking = true;
                            }
                        }
                    }
                }
                
            }

            // The tag of every entering collider is copied to the parent's collString, after any
            // turretHit update above.
            if (coll.tag != null)
            {
                transform.parent.GetComponent<Pz4_Main_scrpt>().collString = coll.tag;
            }
        }

}
