/*
 * Spawns track dust while the parent Pz3 tank is moving, is not on fire and has no tank ahead; the
 * first puff comes after 0.3 s and later ones every 0.2 s.
 */
using UnityEngine;

public class Pz3_LeftTrackDust_scrpt : MonoBehaviour {
	public GameObject trackDust;
	float instantiationTimer = .3f;
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
		if (transform.parent.GetComponent<Pz3_Main_scrpt>().tankOnMove && !transform.parent.GetComponent< Pz3_Main_scrpt > ()._ImOnFire && !transform.parent.GetComponent< Pz3_Main_scrpt > ().tankAhead) {
		
		// The timer pauses rather than resets while any condition fails.
		instantiationTimer -= Time.deltaTime;
			
		if (instantiationTimer <= 0) {
			Instantiate (trackDust, transform.position, Quaternion.identity);
			
			instantiationTimer = 0.2f;			
			}
		}	

		}
}
