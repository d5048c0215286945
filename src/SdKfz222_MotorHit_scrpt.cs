/*
 * Motor hit zone on a child of the vehicle. Its trigger writes the cause into the parent's
 * motorHit and every tag into collString, which the parent's HitDetect consumes. After a DetCol,
 * TankProjectile or Flames hit, it emits smoke every 0.3 s while the parent is not yet destroyed.
 * Once the parent sets its hit flag, it emits fire every 0.2 s until OnFire clears that flag.
 */
using UnityEngine;

public class SdKfz222_MotorHit_scrpt : MonoBehaviour {

    public bool hit;

    public GameObject Smoke;
    public GameObject Fire;

    bool smoking;
    /// <summary>
    /// Smoke and fire share this timer, so switching to fire continues from whatever smoke
    /// countdown remains; the first puff comes after 0.5 s.
    /// </summary>
    float InstantiationTimer = 0.5f;

    void Update()
    {

        if (smoking == true)
        {
            if (transform.parent.GetComponent<SdKfz222_Main_scrpt>().hit == false)
            {
            CreateSmoke();
            }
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

        if (InstantiationTimer <= 0f)
        {
            Instantiate(Smoke, transform.position, Quaternion.identity);
            InstantiationTimer = 0.3f;
        }

    }

    void CreateFire()
    {
        InstantiationTimer -= Time.deltaTime;

        if (InstantiationTimer <= 0f)
        {
            Instantiate(Fire, transform.position, Quaternion.identity);
            InstantiationTimer = 0.2f;
        }

    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.tag == "DetCol")
        {
            transform.parent.GetComponent<SdKfz222_Main_scrpt>().motorHit = "DetCol";
            if (smoking == false)
            {
                smoking = true;
            }

        }

        if (coll.tag == "TankProjectile")
        {
            transform.parent.GetComponent<SdKfz222_Main_scrpt>().motorHit = "TankProjectile";
            if (smoking == false)
            {
                smoking = true;
            }
        }

        if (coll.tag == "Flames")
        {
            transform.parent.GetComponent<SdKfz222_Main_scrpt>().motorHit = "Flames";
            if (smoking == false)
            {
                smoking = true;
            }
        }

        // Every tag is forwarded, including tags with no motor meaning; the parent acts only on
        // "mine".
        if (coll.tag != null)
        {
            transform.parent.GetComponent<SdKfz222_Main_scrpt>().collString = coll.tag;
        }

    }
}
