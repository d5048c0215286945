/*
 * Right-track hit zone: its trigger writes the cause into the parent's rightTrackHit and the raw
 * tag into collString, where HitDetect in Pz3_Main_scrpt consumes them. DetCol, TankProjectile and
 * accepted HE hits also start smoke every 0.3 s (the first after 0.5 s) until the parent is hit.
 * AP20 hits are passed on without smoke.
 */
using UnityEngine;

public class Pz3_RightTrackHit_scrpt : MonoBehaviour {
    float InstantiationTimer = 0.5f;
    public GameObject Smoke;
    bool smoking = false;

    private void Update()
    {
        if (smoking && !transform.parent.GetComponent<Pz3_Main_scrpt>().hit)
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
            transform.parent.GetComponent<Pz3_Main_scrpt>().rightTrackHit = "DetCol";
            if (!smoking)
            {
                smoking = true;
            }
        }
        if (coll.tag == "TankProjectile")
        {
            transform.parent.GetComponent<Pz3_Main_scrpt>().rightTrackHit = "TankProjectile";
            if (!smoking)
            {
                smoking = true;
            }
        }
        if (coll.tag == "HEShell")
        {
            // HE counts only once this zone is below y = 4.6; above that the shell is ignored
            // here, though its tag still reaches collString.
            if (transform.position.y < 4.6)
            {
                transform.parent.GetComponent<Pz3_Main_scrpt>().rightTrackHit = "HEShell";
                if (!smoking)
                {
                    smoking = true;
                }
            }
        }
        if (coll.tag == "AP20")
        {
            transform.parent.GetComponent<Pz3_Main_scrpt>().rightTrackHit = "AP20";
        }
        if (coll.tag != null)
        {
            transform.parent.GetComponent<Pz3_Main_scrpt>().collString = "" + coll.tag;
        }
    }
}
