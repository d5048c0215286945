/*
 * Records which kind of collider hit this tank part in the parent's Tank_Basic_sc and then keeps
 * puffing smoke at this spot. Once something sets the public hit flag, the smoke stops and fire is
 * spawned instead. Three trigger tags ("DetCol", "TankProjectile", "Airstrike") are handled the
 * same way.
 */
using UnityEngine;

public class AmmorackHit : MonoBehaviour {

    public bool hit;
    public GameObject Smoke;
    public GameObject Fire;
    bool smoking = false;
    int pointsByHit;
    /// <summary>
    /// Smoke and fire share this one countdown. The first spawn comes after 0.5 s, then smoke
    /// repeats every 0.3 s and fire every 0.2 s.
    /// </summary>
    float InstantiationTimer = 0.5f;

    // Use this for initialization
    void Start () {

        // This requires a parent carrying Tank_Basic_sc. Without one, GetComponent returns null
        // and this line throws.
        pointsByHit = transform.parent.GetComponent<Tank_Basic_sc>().ammorackPTS;


    }
	
	// Update is called once per frame
	void Update () {

        if (smoking == true) {
            CreateSmoke();
        }

        // This check runs after the smoke step, so smoke can tick once more in the frame hit turns
        // on. A later trigger may set smoking again, but this clears it every frame.
        if (hit == true) {

            smoking = false;
            CreateFire();

        }
    }

    void CreateSmoke() {

        // For example, at 60 fps deltaTime is about 0.0167, so the first puff needs about 30
        // frames and later ones about 18.
        InstantiationTimer -= Time.deltaTime;
        
            if (InstantiationTimer <= 0f)
            {
                Instantiate(Smoke, transform.position, Quaternion.identity);
                InstantiationTimer = 0.3f;
        } 

    }

    void CreateFire() {

        InstantiationTimer -= Time.deltaTime;

        if (InstantiationTimer <= 0f)
        {
            Instantiate(Fire, transform.position, Quaternion.identity);
            InstantiationTimer = 0.2f;
        }

    }

    void OnTriggerEnter2D (Collider2D coll) {

        // The stored string equals the tag that matched, so the parent can tell which weapon
        // struck.
        if (coll.tag == "DetCol") {

            transform.parent.GetComponent<Tank_Basic_sc>().ammorackHit = "DetCol";

            if (smoking == false)
            {

                smoking = true;

            }
        }

        if (coll.tag == "TankProjectile") {
            
             transform.parent.GetComponent<Tank_Basic_sc>().ammorackHit = "TankProjectile";

            if (smoking == false)
            {

                smoking = true;

            }

        }

        if (coll.tag == "Airstrike") {
            
            Debug.Log("AIRSTRIKE HIT TO AMMO RACK!");

            transform.parent.GetComponent<Tank_Basic_sc>().ammorackHit = "Airstrike";

            if (smoking == false)
            {

                smoking = true;

            }
        }
    }
}
