/*
 * Motor hit zone on a child of a Pz3_Main_scrpt tank. Its trigger writes the cause into the
 * parent's motorHit and the raw tag into collString, and starts smoke puffs every 0.3 s until the
 * parent is hit. Once the parent sets this hit flag on motor destruction, it spawns fire every 0.2
 * s until OnFire clears the flag at the wreck swap. Smoke and fire share one timer, which starts
 * at 0.5 s.
 */
using UnityEngine;

public class Pz3_MotorHit_scrpt : MonoBehaviour {

    public bool hit = false;
    float InstantiationTimer = 0.5f;
    public GameObject Smoke;
    public GameObject Fire;
    bool smoking = false;

    private void Update()
    {
        if (smoking && !transform.parent.GetComponent<Pz3_Main_scrpt>().hit)
        {
            CreateSmoke();
        }
        if (hit)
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
            transform.parent.GetComponent<Pz3_Main_scrpt>().motorHit = "DetCol";
            if (!smoking)
            {
                smoking = true;
            }
        }
        if (coll.tag == "TankProjectile")
        {
            transform.parent.GetComponent<Pz3_Main_scrpt>().motorHit = "TankProjectile";
            if (!smoking)
            {
                smoking = true;
            }
        }
        if (coll.tag == "Flames")
        {
            transform.parent.GetComponent<Pz3_Main_scrpt>().motorHit = "Flames";
            if (!smoking)
            {
                smoking = true;
            }
        }

        // Any tag is copied here, including ones ignored above, so a "mine" trigger on this zone
        // reaches the parent's mine check.
        if (coll.tag != null)
        {
            transform.parent.GetComponent<Pz3_Main_scrpt>().collString = "" + coll.tag;
            
        }

    }
}
