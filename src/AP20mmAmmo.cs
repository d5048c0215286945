using UnityEngine;
using UnityEngine.UI;

public class AP20mmAmmo : MonoBehaviour {
    public AudioSource[] sounds; //list of sounds which will be played in game like finish, hit etc.

    public GameObject Sparks;

    public float grndSpeed; //ammo speed

    private Vector3 posCross;

    private bool delivered = false;

    void Start() {
        sounds = GameObject.FindGameObjectWithTag("soundsFX").GetComponents<AudioSource>(); //assignment of sounds list with sound object with tag soundsFX
        //setting of starting position according to shooting tank position
        Vector3 startPosition = GameObject.Find("AP20mm").transform.position;
        transform.position = startPosition;
        // z is forced to 1 after copying the gun's position.
        transform.position = new Vector3(transform.position.x, transform.position.y, 1.0f);
        posCross = GameObject.FindGameObjectWithTag("crosshair_cross").transform.position;
        // The round only flies to the crosshair's x; its y is pinned to 5.15, which is where
        // Update treats it as arrived.
        posCross.y = 5.15f;
    }
    // Update is called once per frame
    void Update() {
        //ammo move
        transform.position = Vector3.MoveTowards(transform.position, posCross, grndSpeed * Time.deltaTime);

        //check if we reached the target position
        if (transform.position.y == posCross.y && !delivered) {
            // The flag keeps the arrival branch from running again before Destroy takes effect at
            // frame end.
            delivered = true;
            Destroy(gameObject);
        }
    }

    // Trigger if ammo hit a target
    void OnTriggerEnter2D(Collider2D coll) {
        // Only these tags stop the round; any other collider is passed through.
        if (coll.tag == "TankMotor" || coll.tag == "TankTurret" || coll.tag == "TankLeftTrack" || coll.tag == "TankRightTrack" || coll.tag == "TankHull" || coll.tag == "building") {
            //instantiate explosion
            Instantiate(Sparks, transform.position, transform.rotation);
            //add sound to explosion
            int i = Random.Range(1, 4);
            if (i == 1) {
                sounds[13].Play();
            } else if (i == 2) {
                sounds[14].Play();
            } else if (i == 3) {
                sounds[16].Play();
            }

            Destroy(gameObject);
        }
    }
}
