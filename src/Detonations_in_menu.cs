/*
 * Plays random background explosions on a menu. Every two to four seconds, or when D is pressed,
 * it plays one of three sounds from the shared sound object. Some outcomes also shake the camera,
 * and the loudest spawns dust.
 */
using UnityEngine;

public class Detonations_in_menu : MonoBehaviour {
	public GameObject soundsFXObject;
	public AudioSource[] sounds;
	public CameraShake shakeCamera;
	public GameObject dust;
	float time;

	void Start () {
		sounds = soundsFXObject.GetComponents<AudioSource>();
		time = Time.time + Random.Range(2, 5);
	}
	
	void Update () {
		if(Input.GetKeyDown(KeyCode.D) || Time.time > time){
			// Integer Random.Range leaves out its upper bound, so the value is 1 to 4. A 1 gives
			// the strong shake, a 2 or 3 (twice as likely) the light shake, and a 4 gives dust
			// with no shake.
			int whichRandom = Random.Range(1, 5);
			if(whichRandom == 1){
				sounds[18].Play();
			}else if(whichRandom == 2 || whichRandom == 3){
				sounds[19].Play();
			}else{
				sounds[20].Play();
				Instantiate(dust, dust.transform.position, dust.transform.rotation);
			}
			//Shake
			if(whichRandom == 2 || whichRandom == 3){
				shakeCamera.Shake(0.005f, 0.2f);
			}else if(whichRandom == 1){
				shakeCamera.Shake(0.008f, 0.26f);
			}
			
			time = Time.time + Random.Range(2, 5);
		}
	}
}
