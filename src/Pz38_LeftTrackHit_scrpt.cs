/*
 * Reports left-track hits on a Pz38 to the parent's leftTracktHit and collString and emits smoke,
 * never fire. DetCol and TankProjectile always count; HEShell counts only while the track is below
 * y 4.6; AP20 is recorded but starts no smoke. Puffs come 0.5 s after the first hit, then every
 * 0.3 s, while the parent's hit is false.
 */
using UnityEngine;

public class Pz38_LeftTrackHit_scrpt : MonoBehaviour {

    public GameObject Smoke;
    bool smoking;

    float InstantiationTimer = 0.5f;

    // Update is called once per frame
    void Update()
    {
        // Smoke stops while the parent's hit is true, but smoking stays set, so puffs resume if
        // hit returns to false.
        if (smoking && transform.parent.GetComponent<Pz38_Main_scrpt>().hit == false)
        {
            CreateSmoke();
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

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.tag == "DetCol")
        {
            transform.parent.GetComponent<Pz38_Main_scrpt>().leftTracktHit = "DetCol";
            if (smoking == false)
            {
                smoking = true;
            }
        }
        if (coll.tag == "TankProjectile")
        {
            transform.parent.GetComponent<Pz38_Main_scrpt>().leftTracktHit = "TankProjectile";            
            if (smoking == false)
            {
                smoking = true;
            }
        }
        if (coll.tag == "HEShell")
        {
            if (transform.position.y < 4.6)
            {
                transform.parent.GetComponent<Pz38_Main_scrpt>().leftTracktHit = "HEShell";
                if (smoking == false)
                {
                    smoking = true;
                }
            }
        }

        if (coll.tag == "AP20")
        {
            transform.parent.GetComponent<Pz38_Main_scrpt>().leftTracktHit = "AP20";

        }

        if (coll.tag != null)
        {
            transform.parent.GetComponent<Pz38_Main_scrpt>().collString = coll.tag;
        }
    }
}
