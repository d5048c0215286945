/*
 * Drops a trackDust clone here every 0.2 s, the first after 0.3 s. It does so only while the
 * parent Blitz_Main_scrpt reports the tank moving, not on fire and with no tank ahead. Otherwise
 * the countdown pauses.
 */
using UnityEngine;

public class Blitz_LeftTrackDust_scrpt : MonoBehaviour {
	public GameObject trackDust;
	
	private float instantiationTimer = 0.3f;
	
	void Start () {	
	}
	
	void Update () {
		if (transform.parent.GetComponent<Blitz_Main_scrpt>().tankOnMove && !transform.parent.GetComponent<Blitz_Main_scrpt>()._ImOnFire
		    && !transform.parent.GetComponent<Blitz_Main_scrpt>().tankAhead){
			instantiationTimer -= Time.deltaTime;
			if (instantiationTimer <= 0){
				Instantiate(trackDust, transform.position, Quaternion.identity);
				instantiationTimer = 0.2f;
			}
		}
	}
}
