/*
 * Leaves track dust behind a moving Pz38: the first puff spawns after 0.3 s, then one every 0.2 s,
 * while the parent is moving, not on fire and not blocked by a tank ahead.
 */
using UnityEngine;

public class Pz38_LeftTrackDust_scrpt : MonoBehaviour {

    public GameObject trackDust;

    float instantiationTimer = 0.3f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (transform.parent.GetComponent<Pz38_Main_scrpt>().tankOnMove == true
            && transform.parent.GetComponent<Pz38_Main_scrpt>()._ImOnFire == false
            && transform.parent.GetComponent<Pz38_Main_scrpt>().tankAhead == false)
        {
            // The countdown pauses, not resets, while any condition fails.
            instantiationTimer -= Time.deltaTime;
            if (instantiationTimer <= 0)
            {
                Instantiate(trackDust, transform.position, Quaternion.identity);
                instantiationTimer = 0.2f;
            }
        }
    }
}
