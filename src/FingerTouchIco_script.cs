/*
 * Loops a touch hint. The finger sprite fades in, then the papilars sprite becomes fully visible
 * and fades out while the finger fades out. When the papilars fade ends, the cycle starts again.
 * The two flags pass control between the coroutines, and Update starts each coroutine once each
 * time its flag is set.
 */
using UnityEngine;
using System.Collections;

public class FingerTouchIco_script : MonoBehaviour {
	private bool papilarsCan = false;
	public GameObject papilars;
	private bool fingerCan = true;
	
	void Update () {
		if(fingerCan == true){
			StartCoroutine(FadeInFinger());
			fingerCan = false;
		}
		if(papilarsCan == true){
			StartCoroutine(FadeInPapilars());
			papilarsCan = false;
		}
	}

	IEnumerator FadeInFinger () {
		Color tmp = GetComponent<SpriteRenderer>().color;
		tmp.a = 0f;
		GetComponent<SpriteRenderer>().color = tmp;

		// progress rises 1.5 per second, so the fade from alpha 0 to 1 takes about two thirds of a
		// second.
		float progress = 0.0F;
		while (progress < 1.0F){
			Color _tmpColor = GetComponent<SpriteRenderer>().color;
			GetComponent<SpriteRenderer>().color = new Color (_tmpColor.r, _tmpColor.g, _tmpColor.b,Mathf.Lerp (tmp.a, 1.0F, progress));
			progress += Time.deltaTime * 1.5F;
			yield return null;
		}

		// Setting this in the middle of the coroutine makes Update start the papilars fade on the
		// next frame, alongside the finger fade-out below.
		papilarsCan = true;

		progress = 0.0F;
		tmp.a = 1f;
		GetComponent<SpriteRenderer>().color = tmp;
		while (progress < 1.0F){
			Color _tmpColor = GetComponent<SpriteRenderer>().color;
			GetComponent<SpriteRenderer>().color = new Color (_tmpColor.r, _tmpColor.g, _tmpColor.b, Mathf.Lerp (tmp.a, 0.0F, progress));
			// The fade-out runs at 3 per second, about a third of a second.
			progress += Time.deltaTime * 3F;
			yield return null;
		}
		
	}

	IEnumerator FadeInPapilars () {
		Color tmp = papilars.GetComponent<SpriteRenderer>().color;
		tmp.a = 1f;
		papilars.GetComponent<SpriteRenderer>().color = tmp;

		float progress = 0.0F;
		while (progress < 1.0F){
			Color _tmpColor = papilars.GetComponent<SpriteRenderer>().color;
			papilars.GetComponent<SpriteRenderer>().color = new Color (_tmpColor.r, _tmpColor.g, _tmpColor.b, Mathf.Lerp(tmp.a, 0.0F, progress));
			// At 0.8 per second this takes about 1.25 seconds, so the finger is already hidden
			// when fingerCan restarts the loop.
			progress += Time.deltaTime * 0.8F;
			yield return null;
		}

		fingerCan = true;
		
	}



}
