/*
 * Reports right-track hits on a Pz4_Op01M01 through the parent's rightTrackHit and starts a smoke
 * trail, with no fire stage. DetCol and TankProjectile always count; HEShell counts only when the
 * track's position is in range.
 */
using UnityEngine;

public class Pz4_Op01M01_RightTrackHit_scrpt : MonoBehaviour {

    public GameObject Smoke;
    bool smoking;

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
    }

    void CreateSmoke()
    {
        InstantiationTimer -= Time.deltaTime;
        if (InstantiationTimer <= 0)
        {
            Instantiate(Smoke, transform.position, Quaternion.identity);
            // Smoke repeats every 0.3 s after the 0.5 s first delay, since nothing here clears
            // smoking.
            InstantiationTimer = 0.3f;
        }
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.tag == "DetCol")
        {
            transform.parent.GetComponent<Pz4_Op01M01_Main_scrpt>().rightTrackHit = "DetCol";
            if (smoking == false)
            {
                smoking = true;
            }
        }
        if (coll.tag == "TankProjectile")
        {
            transform.parent.GetComponent<Pz4_Op01M01_Main_scrpt>().rightTrackHit = "TankProjectile";
            if (smoking == false)
            {
                smoking = true;
            }
        }
        // An HEShell counts only if the track sits below y 4.6 and right of x -2.3; a track at
        // (-3, 2) ignores it and keeps its previous rightTrackHit.
        if (coll.tag == "HEShell")
        {
            if (transform.position.y < 4.6)
            {
                if (transform.position.x > -2.3)
                {
                    transform.parent.GetComponent<Pz4_Op01M01_Main_scrpt>().rightTrackHit = "HEShell";
                    if (smoking == false)
                    {
                        smoking = true;
                    }
                }
            }
        }
    }
}
