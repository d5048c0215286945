/*
 * Handles engine hits on a Pz4_Op01M01 tank: a DetCol or TankProjectile trigger writes its tag to
 * the parent's motorHit and starts smoke. Smoke runs regardless of the parent's state. Once the
 * public hit is true, it stops and Fire spawns every 0.2 s instead, using the countdown the smoke
 * left.
 */
using UnityEngine;

public class Pz4_Op01M01_MotorHit_scrpt : MonoBehaviour {

    public bool hit;
    public GameObject Smoke;
    public GameObject Fire;
    bool smoking;

    /// <summary>
    /// Starts at 0.5 s, so with frames of 0.1 s the first puff appears on the fifth frame after
    /// smoking begins.
    /// </summary>
    float InstantiationTimer = 0.5f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (smoking)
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
            transform.parent.GetComponent<Pz4_Op01M01_Main_scrpt>().motorHit = "DetCol";
            if (smoking == false)
            {
                smoking = true;
            }
        }
        if (coll.tag == "TankProjectile")
        {
            transform.parent.GetComponent<Pz4_Op01M01_Main_scrpt>().motorHit = "TankProjectile";
            if (smoking == false)
            {
                smoking = true;
            }
        }
    }
}
