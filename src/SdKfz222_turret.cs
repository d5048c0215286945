/*
 * Aims a turret child at the parent's tankDestination and, from time to time, stops the vehicle to
 * fire at the train. A shot is considered only once the delay has passed, the train is alive and
 * the turret is at or below y 4. The turret then turns until it is within 1 degree, raises
 * canonFire (this class never clears it), and after 2 s restarts the parent. Burning freezes its
 * rotation.
 */
using UnityEngine;

/// <summary>
/// This turret reads SdKfz222_Main_scrpt from its parent, so it only works on an object that has
/// that component.
/// </summary>
public class SdKfz222_turret : MonoBehaviour {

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
        // The first attempt comes 3 to 10 s after spawn.
        tankNextFire = Time.time + Random.Range(3f, 10f);
    }

    // Update is called once per frame
    void Update()
    {

        SdKfz222_Main_scrpt parentPZ = transform.parent.GetComponent<SdKfz222_Main_scrpt>();

        bool amOnFire = parentPZ._ImOnFire;
        Vector3 tankDestination = parentPZ.tankDestination;

        whereToGo = Mathf.Atan2(transform.position.y - tankDestination.y, transform.position.x - tankDestination.x) * 180f / Mathf.PI - 90;

        if (Time.time > tankNextFire && tankFiring == false && GameObject.Find("Armored Train").GetComponent<Train_Move_sc>().hitpoints > 0)
        {
            if (transform.position.y <= 4f)
            {
                // Integer range 1 to 6: a roll of 4 to 6 (half the time) commits to a shot, and
                // otherwise the next try waits 10 s.
                int wantToShot = Random.Range(1, 7);

                if (wantToShot >= 4)
                {
                    tankFiring = true;
                    SdKfz222_Main_scrpt scriptA = transform.parent.GetComponent<SdKfz222_Main_scrpt>();
                    scriptA.tankOnMove = false;

                    trainPosition = GameObject.Find("Armored Train").transform.position;
                    // Aims at the train's height but at a random x between -2.3 and 2.3 rather
                    // than its centre.
                    trainPosition.x = Random.Range(-2.3f, 2.3f);

                    whereToShot = Mathf.Atan2(transform.position.y - trainPosition.y, transform.position.x - trainPosition.x) * 180f / Mathf.PI - 90;
                }
                else
                {
                    tankNextFire = Time.time + 10f;
                }
            }
        }

        if (tankFiring == false && amOnFire == false)
        {
            whereToGo = Mathf.Atan2(transform.position.y - tankDestination.y, transform.position.x - tankDestination.x) * 180f / Mathf.PI - 90;
            Quaternion qTo3 = Quaternion.AngleAxis(whereToGo, Vector3.forward);
            transform.rotation = Quaternion.Slerp(transform.rotation, qTo3, turretSpeed * Time.deltaTime);
        }

        if (tankFiring == true && amOnFire == false)
        {
            if (waitAfterFire == false)
            {

                Quaternion qTo3 = Quaternion.AngleAxis(whereToShot, Vector3.forward);
                transform.rotation = Quaternion.Slerp(transform.rotation, qTo3, turretSpeed * Time.deltaTime);

                // Euler z is in the range 0 to 360, so the gap is measured as the shortest signed
                // angle, which also handles a gap across 0/360.
                float angleDiff = Mathf.DeltaAngle(transform.rotation.eulerAngles.z, qTo3.eulerAngles.z);
                if (Mathf.Abs(angleDiff) <= 1f)
                {
                    canonFire = true;
                    whenCanGo = Time.time + 2f;
                    waitAfterFire = true;
                    // The next attempt is allowed 15 s after this shot.
                    tankNextFire = Time.time + 15f;
                }
            }



        }

        // Runs even while the parent is burning, so the parent's tankOnMove is set back to true 2
        // s after each shot.
        if (whenCanGo < Time.time && waitAfterFire == true)
        {
            SdKfz222_Main_scrpt scriptA = transform.parent.GetComponent<SdKfz222_Main_scrpt>();
            scriptA.tankOnMove = true;
            waitAfterFire = false;
            tankFiring = false;
        }

    }

}
