/*
 * Spawns track dust at this child's position every 0.2 s, the first after 0.3 s, while the parent
 * vehicle is moving, not burning and not blocked by a tank ahead; otherwise the timer pauses.
 */
using UnityEngine;

public class SdKfz222_RightTrackDust_scrpt : MonoBehaviour {

    public GameObject trackDust;
    float instantiationTimer = 0.3f;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (transform.parent.GetComponent<SdKfz222_Main_scrpt>().tankOnMove == true && transform.parent.GetComponent<SdKfz222_Main_scrpt>()._ImOnFire == false && transform.parent.GetComponent<SdKfz222_Main_scrpt>().tankAhead == false)
        {
        instantiationTimer -= Time.deltaTime;

        if (instantiationTimer <= 0f)
        {
            Instantiate(trackDust, transform.position, Quaternion.identity);
            instantiationTimer = 0.2f;
        }
        }
	}
}
