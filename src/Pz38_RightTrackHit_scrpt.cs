/*
 * Forwards hits on the right track collider to the parent tank. DetCol, TankProjectile, HEShell
 * and AP20 set rightTrackHit, and any tag sets collString. Every recorded type except AP20 also
 * starts a smoke trail: a puff after 0.5 s, then one every 0.3 s while the parent is not yet
 * destroyed. Unlike the motor, the track has no fire effect.
 */
using UnityEngine;

public class Pz38_RightTrackHit_scrpt : MonoBehaviour
{
    public GameObject Smoke;
    private bool smoking = false;
    private float InstantiationTimer = 0.5f;

    void Update()
    {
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
            transform.parent.GetComponent<Pz38_Main_scrpt>().rightTrackHit = "DetCol";//detklikka na rightTrack elementu tanku
                    
            if (!smoking)
            {
                smoking = true;
            }
        }
        if (coll.tag == "TankProjectile")
        {

            transform.parent.GetComponent<Pz38_Main_scrpt>().rightTrackHit = "TankProjectile";
                    
            if (!smoking)
            {
                smoking = true;
            }
        }
        if (coll.tag == "HEShell")
        {
            // HE shells count only while the track is below y = 4.6; a shell hitting it higher up
            // does nothing to the track.
            if (transform.position.y < 4.6)
            {

                transform.parent.GetComponent<Pz38_Main_scrpt>().rightTrackHit = "HEShell";
                        
                if (!smoking)
                {
                    smoking = true;
                }
            }
        }
        if (coll.tag == "AP20")
        {

            transform.parent.GetComponent<Pz38_Main_scrpt>().rightTrackHit = "AP20";
        }
        if (coll.tag != null)
        {
            transform.parent.GetComponent<Pz38_Main_scrpt>().collString = coll.tag;
        }
    }
}
