/*
 * Leaves dust puffs behind the left track while the parent tank drives forward. It polls four
 * flags on the parent each frame and spawns trackDust every 0.2 s, after a first wait of 0.3 s.
 */
using UnityEngine;

public class Pz4_Op01M01_LeftTrackDust_scrpt : MonoBehaviour {
    public GameObject trackDust;
    private float instantiationTimer = 0.3f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (transform.parent.GetComponent<Pz4_Op01M01_Main_scrpt>().tankOnMove == true
            && transform.parent.GetComponent<Pz4_Op01M01_Main_scrpt>()._ImOnFire == false
            && transform.parent.GetComponent<Pz4_Op01M01_Main_scrpt>().tankAhead == false
            && transform.parent.GetComponent<Pz4_Op01M01_Main_scrpt>().tankGoBack == false)
        {
            // When any flag blocks, the countdown holds its value instead of resetting.
            instantiationTimer -= Time.deltaTime;
            if (instantiationTimer <= 0)
            {
                Instantiate(trackDust, transform.position, Quaternion.identity);
                instantiationTimer = 0.2f;
            }
        }
	}
}
