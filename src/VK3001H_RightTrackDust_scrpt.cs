/*
 * Spawns track dust at this child every 0.2 s while the parent tank is moving, not burning and has
 * no tank ahead. The first puff comes after 0.3 s, and the timer pauses otherwise.
 */
using UnityEngine;

public class VK3001H_RightTrackDust_scrpt : MonoBehaviour {
	public GameObject trackDust;
	float instantiationTimer = 0.3f;
	// Use this for initialization
	void Start () {

	}
    	
	// Update is called once per frame
	void Update () {
		if (transform.parent.GetComponent<VK3001H_Main_scrpt> ().tankOnMove 
			&& !transform.parent.GetComponent<VK3001H_Main_scrpt> ()._ImOnFire 
			&& !transform.parent.GetComponent<VK3001H_Main_scrpt> ().tankAhead) {
			instantiationTimer -= Time.deltaTime;
			if (instantiationTimer <= 0f) {
				Instantiate (trackDust, transform.position, Quaternion.identity);
				instantiationTimer = 0.2f;
			}
		}
	}
}
