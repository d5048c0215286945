/*
 * Points this gun straight at the train every frame and raises canonFire every 0.3 s, the first
 * after 2 to 3 s, while the train has hitpoints. A burning parent stops both. The gun snaps to the
 * angle instead of slewing toward it.
 */
using UnityEngine;

public class SdKfz222_turret_scrpt : MonoBehaviour {

    public float turretSpeed = 1f;
    float whereToShot;
    float whereToGo;
    public Vector2 trainPosition;

    float tankNextFire;
    bool tankFiring;

    public GameObject Projectile;

    float whenCanGo;
    bool waitAfterFire;

    public bool canonFire;


    void Start()
    {
        tankNextFire = Time.time + Random.Range(2f, 3f);
    }

    // Update is called once per frame
    void Update()
    {

        SdKfz222_Main_scrpt parentSdKfz222 = transform.parent.GetComponent<SdKfz222_Main_scrpt>();

        bool amOnFire = parentSdKfz222._ImOnFire;
        Vector2 tankDestination = parentSdKfz222.tankDestination;

        whereToGo = Mathf.Atan2(transform.position.y - tankDestination.y, transform.position.x - tankDestination.x) * 180f / Mathf.PI - 90;

        if (Time.time > tankNextFire && GameObject.Find("Armored Train").GetComponent<Train_Move_sc>().hitpoints > 0 && amOnFire == false)
        {
            canonFire = true;
            tankNextFire = Time.time + 0.3f;
        }

        if (amOnFire == false)
        {
            trainPosition = GameObject.Find("Armored Train").transform.position;
            transform.rotation = Quaternion.identity;
            // Atan2 of self minus train, minus 90, gives 0 when the train is directly below, e.g.
            // gun at (0,4), train at (0,-4): Atan2(8,0) = 90, so 0.
            transform.Rotate(Vector3.forward, Mathf.Atan2(transform.position.y - trainPosition.y, transform.position.x - trainPosition.x) * 180f / Mathf.PI - 90);

        }
    }

}
