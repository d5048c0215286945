using UnityEngine;

public class SoundsFX : MonoBehaviour {

	public void PlaySoundPlease(int id){
		AudioSource[] speve = GetComponents<AudioSource>();
		// id indexes the AudioSources on this object in component order; out of range throws.
		AudioSource sound = speve[id];
		sound.Play();
	}
}
