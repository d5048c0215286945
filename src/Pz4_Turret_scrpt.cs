/*
 * Drives a turret on a Pz4_Main_scrpt tank. Normally the turret turns to face the tank's
 * destination. On a random schedule inside a position window, it halts the tank, turns toward the
 * armored train, and raises canonFire once aligned. It resumes the tank 2 s after the shot.
 * tankFiring and waitAfterFire form a cycle: idle, aiming, waiting, then idle again.
 */
using UnityEngine;

public class Pz4_Turret_scrpt : MonoBehaviour {

    private float whereToShot;
    private float whereToGo;
    public float turretSpeed = 1;
    public Vector2 trainPosition;
    public bool canonFire;
    private float tankNextFire;
    private bool tankFiring;
    public GameObject Projectile;
    private float whenCanGo;
    private bool waitAfterFire;

	// Use this for initialization
	void Start () {
        // The first firing chance comes 3 to 7 s after spawn.
        tankNextFire = Time.time + Random.Range(3f,7f);
	}
	
	// Update is called once per frame
	void Update () {
        
        Pz4_Main_scrpt tankOnMove_sc = transform.parent.GetComponent<Pz4_Main_scrpt>();
        bool _ImOnFire = tankOnMove_sc._ImOnFire;
        Vector3 tankDestination = tankOnMove_sc.tankDestination;
        // The angle is atan2 of the offset from the destination, in degrees, minus 90. For a
        // turret at (1, 0) and a destination at (0, −3), atan2(3, 1) ≈ 71.6°, giving about −18.4°.
        whereToGo = Mathf.Atan2(transform.position.y - tankDestination.y, transform.position.x - tankDestination.x) * 180 / Mathf.PI - 90;

        //TANK FIRING METHODS START
        if (Time.time > tankNextFire && !tankFiring && GameObject.Find("Armored Train").GetComponent<Train_Move_sc>().hitpoints > 0 )
        {
            if (transform.position.x < 2.6)
            {
                if (transform.position.x > -2.6)
                {
                    if (transform.position.y < 3.95)
                    {
                        if (transform.position.y > -2.7)
                        {
                            // Random.Range with ints excludes 7, so the roll is 1 to 6. A roll of
                            // 2 to 6 (five chances in six) starts firing, and a roll of 1
                            // postpones the next chance by 10 s.
                            int randomFire = Random.Range(1, 7);
                                if (randomFire > 1)
                                {
                                    tankFiring = true;
                                    Pz4_Main_scrpt tankMove_sc = transform.parent.GetComponent<Pz4_Main_scrpt>();
                                    tankMove_sc.tankOnMove = false;

                                    // The train position is captured once, so the turret aims at
                                    // where the train was when firing was decided, not where it
                                    // moves afterwards.
                                    trainPosition = GameObject.Find("Armored Train").transform.position;
                                    whereToShot = Mathf.Atan2(transform.position.y - trainPosition.y, transform.position.x - trainPosition.x) * 180 / Mathf.PI - 90;
                                }
                                else
                                {
                                    tankNextFire = Time.time + 10f;
                                }
                            }

                        }
                    }
                }
            }
        

        //TANK FIRING METHODS END
        //TURRET TURN ON NORMAL OPERATION START
        if (tankFiring == false && _ImOnFire == false)
        {
        whereToGo = Mathf.Atan2(transform.position.y - tankDestination.y, transform.position.x - tankDestination.x) * 180 / Mathf.PI - 90;
        Quaternion turretNormalTarget = Quaternion.AngleAxis(whereToGo, Vector3.forward);
            transform.rotation = Quaternion.Slerp(transform.rotation, turretNormalTarget, turretSpeed * Time.deltaTime);
        }
        //TURRET TURN ON NORMAL OPERATION END
        if (tankFiring == true && _ImOnFire == false && waitAfterFire == false)
        {
            Quaternion turretTankTarget = Quaternion.AngleAxis(whereToShot, Vector3.forward);
            transform.rotation = Quaternion.Slerp(transform.rotation, turretTankTarget, turretSpeed * Time.deltaTime);
            // Slerp with turretSpeed times deltaTime eases toward the target without reaching it
            // exactly. The shot therefore triggers once the remaining z difference is within 1
            // degree.
            float tTarget = Mathf.DeltaAngle(turretTankTarget.eulerAngles.z, transform.rotation.eulerAngles.z);
            if (Mathf.Abs(tTarget) <=1f)
            {
                canonFire = true;
                whenCanGo = Time.time + 2f;
                waitAfterFire = true;
                // The next firing chance comes 15 s after this shot, which is 13 s after the tank
                // resumes.
                tankNextFire = Time.time + 15f;
            }

        }

        if (whenCanGo < Time.time && waitAfterFire == true)
        {
            Pz4_Main_scrpt tankMove_sc = transform.parent.GetComponent<Pz4_Main_scrpt>();
            tankMove_sc.tankOnMove = true;
            waitAfterFire = false;
            tankFiring = false;
        }
	}
}
