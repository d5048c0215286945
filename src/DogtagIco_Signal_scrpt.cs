/*
 * Animates a dogtag signal. When run is set, it plays its sound, jumps to a fixed spot and grows
 * toward a large scale for one second. It then glides to the DogtagIco object and shrinks back to
 * its starting scale.
 */
using UnityEngine;

public class DogtagIco_Signal_scrpt : MonoBehaviour {
	public bool run;
	float waitForSec;
	GameObject dogtagIco;
	Vector3 startScale;

	void Awake () {
		dogtagIco = GameObject.Find("DogtagIco");
		startScale = transform.localScale;
	}
	
	void Update () {
		if(run){
			GetComponent<AudioSource>().Play();
			run = false;
			transform.position = new Vector3 (0f, 1f, 5f);
			waitForSec = Time.time + 1f;
		}

		// waitForSec stays zero until the first run, so nothing moves before that; afterwards the
		// glide toward the icon continues every frame.
		if(waitForSec > 0){
			if(Time.time > waitForSec){
				transform.position = Vector3.Lerp (transform.position, dogtagIco.transform.position, 5f * Time.deltaTime);
				transform.localScale = Vector3.Lerp (transform.localScale, startScale, 5f * Time.deltaTime);
			}else{
				transform.localScale = Vector3.Lerp (transform.localScale, new Vector3(120f, 120f, 1f), 5f * Time.deltaTime);
			}
		}
	}
}
