/*
 * Sits on the motor collider of a Pz38 and forwards hits to the parent tank script. Each
 * recognized trigger tag is written into motorHit, and any tag into collString, for the parent's
 * HitDetect to consume. The first such hit starts a smoke trail that keeps spawning while the
 * parent is not yet destroyed. After the parent sets hit on a motor kill, smoke stops and fire
 * puffs spawn until the parent clears the flag at the wreck swap.
 */
using UnityEngine;

public class Pz38_MotorHit_scrpt : MonoBehaviour
{
    public GameObject aPHit;
    public bool hit;
    public GameObject Smoke;
    public GameObject Fire;
    private bool smoking = false;
    /// <summary>
    /// Shared by smoke and fire: the first puff comes after 0.5 s, then one every 0.3 s for smoke
    /// or 0.2 s for fire.
    /// </summary>
    private float InstantiationTimer = 0.5f;

    void Update()
    {
        if (smoking && transform.parent.GetComponent<Pz38_Main_scrpt>().hit == false)
        {
            CreateSmoke();
        }
        if (hit)
        {
            smoking = false;
            CreateFire();
        }
    }
    //kouří-li tank, jde dal
    void CreateSmoke()
    {
        InstantiationTimer -= Time.deltaTime;
        if (InstantiationTimer <= 0)
        {
            Instantiate(Smoke, transform.position, Quaternion.identity);
            InstantiationTimer = 0.3f;
        }
    }

    //hoří ? 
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
            transform.parent.GetComponent<Pz38_Main_scrpt>().motorHit = "DetCol";//detklikka na motor elementu tanku
                    
            if (!smoking)
            {
                smoking = true;
            }
        }
        if (coll.tag == "TankProjectile")
        {

            transform.parent.GetComponent<Pz38_Main_scrpt>().motorHit = "TankProjectile";

            if (!smoking)
            {
                smoking = true;
            }
        }
        if (coll.tag == "AP20")
        {
            
            transform.parent.GetComponent<Pz38_Main_scrpt>().motorHit = "AP20";
                    
            if (!smoking)
            {
                smoking = true;
            }
        }
        if (coll.tag == "Flames")
        {
            
            transform.parent.GetComponent<Pz38_Main_scrpt>().motorHit = "Flames";
            if (!smoking)
            {
                smoking = true;
            }
        }
        // Every tag is passed on, so mines and other tags touching the motor also reach the
        // parent.
        if (coll.tag != null)
        {
            transform.parent.GetComponent<Pz38_Main_scrpt>().collString = coll.tag;
        }
    }
}
