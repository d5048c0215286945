/*
 * Right track hit zone. Its trigger records the cause in the parent's rightTrackHit and every tag
 * in collString for HitDetect to consume. It also starts smoke every 0.3 s, the first after 0.5 s,
 * while the parent is not yet destroyed.
 */
using UnityEngine;

public class SdKfz222_RightTrackHit_scrpt : MonoBehaviour {

    public GameObject Smoke;
    bool smoking;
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

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.tag == "DetCol")
        {
            transform.parent.GetComponent<SdKfz222_Main_scrpt>().rightTrackHit = "DetCol";
            if (smoking == false)
            {
                smoking = true;
            }

        }

        if (coll.tag == "TankProjectile")
        {
            transform.parent.GetComponent<SdKfz222_Main_scrpt>().rightTrackHit = "TankProjectile";
            if (smoking == false)
            {
                smoking = true;
            }

        }

        if (coll.tag == "HEShell")
        {
            // HE shells count only while this part is below y 4.6.
            if (transform.position.y < 4.6f)
            {

                transform.parent.GetComponent<SdKfz222_Main_scrpt>().rightTrackHit = "HEShell";

                if (smoking == false)
                {
                    smoking = true;
                }
            }
        }

        if (coll.tag == "AP20")
        {
            // AP20 reaches the parent's damage logic but does not start smoke.
            transform.parent.GetComponent<SdKfz222_Main_scrpt>().rightTrackHit = "AP20";
        }

        if (coll.tag != null)
        {
            transform.parent.GetComponent<SdKfz222_Main_scrpt>().collString = coll.tag;
        }

    }
}
