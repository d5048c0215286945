using UnityEngine;

/// <summary>
/// Track dust appears only while the Panther moves, is not burning and has no tank ahead.
/// </summary>
public class Panther_LeftTrackDust_scrpt : MonoBehaviour {

	public GameObject trackDust;	// this opject is instantiate
	private float instantiationTimer = 0.3f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (transform.parent.GetComponent<Panther_Main_scrpt> ().tankOnMove == true
			&& transform.parent.GetComponent<Panther_Main_scrpt> ()._ImOnFire == false
			&& transform.parent.GetComponent<Panther_Main_scrpt> ().tankAhead == false) {
				instantiationTimer -= Time.deltaTime;
					if (instantiationTimer <= 0f) { //delay for instantiation of track dust
							Instantiate (trackDust, transform.position, Quaternion.identity);
							// The first dust appears after 0.3 s, then every 0.2 s.
							instantiationTimer = 0.2f;
						}
				}
	}
}
