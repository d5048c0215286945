/*
 * Plays or stops this object's AudioSource based on the music preference, where 1 means on;
 * ChangePrefsInMenu flips that preference and applies it at once.
 */
using UnityEngine;

public class music_manager_script : MonoBehaviour {

	// Use this for initialization
	void Start () {
		PlayMusic ();
	}

	public void PlayMusic(){
		if (PlayerPrefs.GetInt ("music") == 1) {
			GetComponent<AudioSource>().Play();
		} else {
			GetComponent<AudioSource>().Stop();
		}
	}

	public void ChangePrefsInMenu(){
		if (PlayerPrefs.GetInt ("music") == 1) {
			PlayerPrefs.SetInt ("music", 0);
		} else {
			PlayerPrefs.SetInt ("music", 1);
		}

		PlayMusic ();
	}

}
