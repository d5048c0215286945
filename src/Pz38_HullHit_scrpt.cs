/*
 * Reports hull hits on a Pz38 to the parent's Pz38_Main_scrpt through hullHit and collString,
 * starting smoke on DetCol, TankProjectile or AP20 triggers. Smoke spawns while the parent's hit
 * is false, and this component's own hit switches it to fire with the same shared countdown.
 */
using UnityEngine;

public class Pz38_HullHit_scrpt : MonoBehaviour {

    public GameObject aPHit;

    public bool hit;
    public GameObject Smoke;
    public GameObject Fire;
    bool smoking;

    float InstantiationTimer = 0.5f;

    // Update is called once per frame
    void Update()
    {
        if (smoking && transform.parent.GetComponent<Pz38_Main_scrpt>().hit == false)
        {
            CreateSmoke();
        }
        // Fire overrides smoke: smoking is cleared on each frame while hit is true, even if a
        // trigger set it again.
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
            // Fire repeats every 0.2 s against 0.3 s for smoke, but the countdown already in
            // progress finishes first.
            InstantiationTimer = 0.2f;
        }
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.tag == "DetCol")
        {
            transform.parent.GetComponent<Pz38_Main_scrpt>().hullHit = "DetCol";
            if (smoking == false)
            {
                smoking = true;
            }
        }
        if (coll.tag == "TankProjectile")
        {
            transform.parent.GetComponent<Pz38_Main_scrpt>().hullHit = "TankProjectile";
            if (smoking == false)
            {
                smoking = true;
            }
        }
       

        if (coll.tag == "AP20")
        {
            transform.parent.GetComponent<Pz38_Main_scrpt>().hullHit = "AP20";
            // Only AP20 spawns an impact effect at the hull.
            Instantiate(aPHit, transform.position, Quaternion.identity);

            if (smoking == false)
            {
                smoking = true;
            }
        }

        if (coll.tag != null)
        {
            transform.parent.GetComponent<Pz38_Main_scrpt>().collString = coll.tag;
        }
    }
}
