/*
 * Spawns trackDust here every 0.2 s, the first after 0.3 s, while the parent moves, is not on fire
 * and has no tank ahead. The timer keeps its value while these conditions are not met.
 */
using UnityEngine;

public class Pz4_LeftTrackDust_scrpt : MonoBehaviour {

	public GameObject trackDust ;

	private float instantiationTimer = 0.3f;
	
	void Start () {
		
	}
	
	void Update () {
		if(transform.parent.GetComponent<Pz4_Main_scrpt>().tankOnMove && !transform.parent.GetComponent<Pz4_Main_scrpt>()._ImOnFire && !transform.parent.GetComponent<Pz4_Main_scrpt>().tankAhead) {
			instantiationTimer -= Time.deltaTime;
			if(instantiationTimer <= 0) {
				Instantiate(trackDust, transform.position, Quaternion.identity);
				instantiationTimer = 0.2f;
			}
		}
	}
}
