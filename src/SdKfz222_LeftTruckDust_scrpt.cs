/*
 * Leaves dust behind the left side while the parent SdKfz222 is moving, not burning and has no
 * tank ahead. The first puff comes after 0.3 s and later ones about every 0.2 s. The countdown
 * pauses rather than resets whenever those conditions fail.
 */
using UnityEngine;

public class SdKfz222_LeftTruckDust_scrpt : MonoBehaviour {
	public GameObject trackDust;
	float instantiationTimer = 0.3f;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (transform.parent.GetComponent<SdKfz222_Main_scrpt>().tankOnMove && !transform.parent.GetComponent<SdKfz222_Main_scrpt>()._ImOnFire && !transform.parent.GetComponent<SdKfz222_Main_scrpt>().tankAhead) {
			instantiationTimer -= Time.deltaTime;
			if (instantiationTimer <= 0) {
				Instantiate (trackDust, transform.position, Quaternion.identity);
				instantiationTimer = 0.2f;
			}
		}
	}
}
