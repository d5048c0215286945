/*
 * Spawns a dust puff under the right track every 0.2 s, the first after 0.3 s, while the parent
 * tank is moving, not burning and its tankAhead flag is false.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class Pz4_RightTrackDust_scrpt : MonoBehaviour {
	public GameObject trackDust;
	private float instantiationTimer = 0.3f;

	void Start () {

	}

	void Update () {
		if (transform.parent.GetComponent<Pz4_Main_scrpt>().tankOnMove == true && transform.parent.GetComponent<Pz4_Main_scrpt>()._ImOnFire == false && transform.parent.GetComponent<Pz4_Main_scrpt>().tankAhead == false) {
			instantiationTimer -= Time.deltaTime;
			if (instantiationTimer <= 0) {
				Instantiate(trackDust,transform.position,Quaternion.identity);
				instantiationTimer = 0.2f;
			}
		}
	}
}
