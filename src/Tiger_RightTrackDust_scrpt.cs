/*
 * Spawns track dust every 0.2 s (the first after 0.3 s) while the parent Tiger is moving, not
 * burning and has no tank ahead.
 */
using UnityEngine;


public class Tiger_RightTrackDust_scrpt : MonoBehaviour
{

	public GameObject trackDust;
	private float instantiationTimer = 0.3f;

	// Use this for initialization
	void Start ()
	{
		
	}

	// Update is called once per frame
	void Update ()
	{
		if (transform.parent.GetComponent<Tiger_Main_scrpt> ().tankOnMove  && transform.parent.GetComponent<Tiger_Main_scrpt> ()._ImOnFire == false && transform.parent.GetComponent<Tiger_Main_scrpt> ().tankAhead == false) {
			instantiationTimer = instantiationTimer - Time.deltaTime;
			if (instantiationTimer <= 0) {
				Instantiate (trackDust, transform.position, Quaternion.identity);
				instantiationTimer = 0.2f;
			}
		}
	}

}
