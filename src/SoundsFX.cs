using UnityEngine;

public class SoundsFX : MonoBehaviour {

	/// <summary>
	/// Plays the AudioSource at index id among this object's own AudioSource components.
	/// </summary>
	public void PlaySoundPlease(int id){
		AudioSource[] sounds = GetComponents<AudioSource>();
		AudioSource sound = sounds[id];
		sound.Play();
	}
}
