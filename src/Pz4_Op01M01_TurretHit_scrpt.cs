/*
 * Handles turret hits on a Pz4_Op01M01: DetCol, TankProjectile and position-limited HEShell
 * triggers write their tag to the parent's turretHit and start smoke. Smoke runs whenever smoking
 * is set. When the public hit becomes true, smoke stops and Fire spawns instead. Both effects draw
 * on one countdown, so the switch to fire keeps the smoke's remaining time.
 */
using UnityEngine;

public class Pz4_Op01M01_TurretHit_scrpt : MonoBehaviour {

    public bool hit;
    public GameObject Smoke;
    public GameObject Fire;
    bool smoking;

    float InstantiationTimer = 0.5f;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (smoking)
        {
            CreateSmoke();
        }
        // Runs after the smoke branch and clears smoking on each frame while hit is true.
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
            transform.parent.GetComponent<Pz4_Op01M01_Main_scrpt>().turretHit = "DetCol";
            if (smoking == false)
            {
                smoking = true;
            }
        }
        if (coll.tag == "TankProjectile")
        {
            transform.parent.GetComponent<Pz4_Op01M01_Main_scrpt>().turretHit = "TankProjectile";
            if (smoking == false)
            {
                smoking = true;
            }
        }
        // HEShell counts only with y below 4.6 and x strictly between -2.6 and 2.6; a turret at x
        // 2.6 exactly is outside and keeps its previous turretHit.
        if (coll.tag == "HEShell")
        {
            if (transform.position.y < 4.6)
            {
                if (transform.position.x < 2.6)
                {
                    if (transform.position.x > -2.6)
                    {
                        transform.parent.GetComponent<Pz4_Op01M01_Main_scrpt>().turretHit = "HEShell";
                        if (smoking == false)
                        {
                            smoking = true;
                        }
                    }
                }
            }
        }
    }
}
