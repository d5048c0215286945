/*
 * Emits right-track dust while the parent tank is moving, not burning and has no tank ahead: the
 * first puff comes after 0.3 s, then one every 0.2 s. The timer pauses, without resetting, while
 * those conditions fail.
 */
using UnityEngine;

public class Pz3_RightTrackDust_scrpt : MonoBehaviour {
    public GameObject trackDust;
    float instantiationTimer = 0.3f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (transform.parent.GetComponent<Pz3_Main_scrpt>().tankOnMove && !transform.parent.GetComponent<Pz3_Main_scrpt>()._ImOnFire) {
			
            if (!transform.parent.GetComponent<Pz3_Main_scrpt>().tankAhead) {
			
                instantiationTimer -= Time.deltaTime;
                if (instantiationTimer <= 0) {
                    Instantiate(trackDust, transform.position, Quaternion.identity);
                    instantiationTimer = 0.2f;
                }
            }
        }
    }
}
