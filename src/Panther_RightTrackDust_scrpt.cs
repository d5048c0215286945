/*
 * Drops trackDust here every 0.2 s, first after 0.3 s, while the parent Panther is moving, not on
 * fire and not flagged tankAhead; otherwise the timer pauses.
 */
using UnityEngine;

public class Panther_RightTrackDust_scrpt : MonoBehaviour {

	public GameObject trackDust;
	float instantiationTimer = 0.3f;


	void Start () {
	}

	void Update () {

		if(transform.parent.GetComponent<Panther_Main_scrpt>().tankOnMove && !(transform.parent.GetComponent<Panther_Main_scrpt>()._ImOnFire) && !(transform.parent.GetComponent<Panther_Main_scrpt>().tankAhead))
		{
			instantiationTimer -= Time.deltaTime;
		
			if(instantiationTimer <= 0)
			{
			Instantiate(trackDust, transform.position, Quaternion.identity);
			instantiationTimer = 0.2f;
			}
		}
	}


}
