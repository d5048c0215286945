/*
 * Spawns track dust behind a moving Pz4_Op01M01, first after 0.3 s and then every 0.2 s, while
 * tankOnMove is true and _ImOnFire, tankAhead and tankGoBack are all false.
 */
using UnityEngine;

public class Pz4_Op01M01_RightTrackDust_scrpt : MonoBehaviour {

    public GameObject trackDust;

    float instantiationTimer = 0.3f;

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
            // Time outside these conditions is not counted.
            instantiationTimer -= Time.deltaTime;
            if (instantiationTimer <= 0)
            {
                Instantiate(trackDust, transform.position, Quaternion.identity);
                instantiationTimer = 0.2f;
            }
        }
    }
}
