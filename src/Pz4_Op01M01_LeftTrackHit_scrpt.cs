/*
 * Marks the left-track hitbox. Detonation colliders and tank projectiles report a hit to the
 * parent through leftTracktHit and start a smoke trail. This part has no fire stage, and nothing
 * in this class clears smoking once it starts.
 */
using UnityEngine;

public class Pz4_Op01M01_LeftTrackHit_scrpt : MonoBehaviour {

    public GameObject Smoke;
    /// <summary>
    /// The first puff comes after 0.5 s and later ones every 0.3 s.
    /// </summary>
    private float InstantiationTimer = 0.5f;
    private bool smoking;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (smoking == true)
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
                transform.parent.GetComponent<Pz4_Op01M01_Main_scrpt>().leftTracktHit = "DetCol";
                if (smoking == false)
                {
                    smoking = true;
                }

            }

            if (coll.tag == "TankProjectile")
            {
                transform.parent.GetComponent<Pz4_Op01M01_Main_scrpt>().leftTracktHit = "TankProjectile";
                if (smoking == false)
                {
                    smoking = true;
                }

            }

            // An HEShell only counts while this track is below y 4.6 and left of x 2.3. At (2.5,
            // 3), for example, the shell is ignored and no smoke starts.
            if (coll.tag == "HEShell")
            {
                if (transform.position.y < 4.6)
                {
                    if (transform.position.x < 2.3)
                    {
                        transform.parent.GetComponent<Pz4_Op01M01_Main_scrpt>().leftTracktHit = "HEShell";
                        if (smoking == false)
                        {
                            smoking = true;
                        }
                    }
                }
                
            }
        }
}
