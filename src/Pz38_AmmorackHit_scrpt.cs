/*
 * Reports hits on a Pz38 ammunition rack to the parent tank's Pz38_Main_scrpt and shows them as
 * effects. A trigger tagged DetCol, TankProjectile, Airstrike, AP20 or Flames starts smoking, and
 * all but Flames also name the source in ammorackHit. Smoke puffs spawn only while the parent's
 * hit is false. Once this rack's own hit is true, it stops smoking and spawns Fire, reusing the
 * same countdown.
 */
using UnityEngine;

public class Pz38_AmmorackHit_scrpt : MonoBehaviour
{

    public GameObject aPHit;

    public bool hit;
    public GameObject Smoke;
    public GameObject Fire;
    bool smoking;

    /// <summary>
    /// Seconds to the next spawn, shared by smoke and fire; the first puff comes 0.5 s after
    /// smoking starts.
    /// </summary>
    float InstantiationTimer = 0.5f;

    void Update()
    {
        if (smoking && transform.parent.GetComponent<Pz38_Main_scrpt>().hit == false)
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
        // The reset below drops any overshoot: with 0.15 s frames the timer goes 0.5, 0.35, 0.2,
        // 0.05, -0.1, and the first puff appears 0.6 s in.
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
            transform.parent.GetComponent<Pz38_Main_scrpt>().ammorackHit = "DetCol";
            if (smoking == false)
            {
                smoking = true;
            }
        }
        if (coll.tag == "TankProjectile")
        {
            transform.parent.GetComponent<Pz38_Main_scrpt>().ammorackHit = "TankProjectile";
            if (smoking == false)
            {
                smoking = true;
            }
        }
        if (coll.tag == "Airstrike")
        {
            transform.parent.GetComponent<Pz38_Main_scrpt>().ammorackHit = "Airstrike";
            if (smoking == false)
            {
                smoking = true;
            }
        }
        if (coll.tag == "AP20")
        {
            transform.parent.GetComponent<Pz38_Main_scrpt>().ammorackHit = "AP20";
            if (smoking == false)
            {
                smoking = true;
            }
        }

        // Flames start smoke but leave ammorackHit unchanged.
        if (coll.tag == "Flames")
        {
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
