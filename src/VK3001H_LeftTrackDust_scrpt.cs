/*
 * Spawns dust at this point while the parent tank moves, is not on fire and has no tank ahead. The
 * first puff comes after 0.3 seconds, then one every 0.2 seconds. The timer pauses whenever those
 * conditions fail.
 */
using UnityEngine;

public class VK3001H_LeftTrackDust_scrpt : MonoBehaviour
{

	public GameObject trackDust;
	private float instantiationTimer = 0.3f;

	// Use this for initialization
	void Start()
	{
	}

	// Update is called once per frame
	void Update()
	{
		if (transform.parent.GetComponent<VK3001H_Main_scrpt > ().tankOnMove == true && transform.parent.GetComponent<VK3001H_Main_scrpt>()._ImOnFire == false && transform.parent.GetComponent<VK3001H_Main_scrpt>().tankAhead == false) {
			instantiationTimer -= Time.deltaTime;
			if (instantiationTimer <= 0) {
				Instantiate (trackDust, transform.position, Quaternion.identity);
				instantiationTimer = 0.2f;
			}
		}	
	}

}
