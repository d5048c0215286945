/*
 * Plays a pulse on a sprite while doSignal is set. It shrinks toward half the starting scale and
 * starts one fade. Once scale x is at most 1, it resets scale, flag and fade trigger.
 */
using UnityEngine;
using System.Collections;

public class Crate_Signal : MonoBehaviour {
	private bool alphaChange;
	public bool doSignal;
	private Vector3 initialSize, signalSize;
	private Color initialColor;

	void Start () {
		initialSize = transform.localScale;
		signalSize = initialSize / 2f;
		initialColor = GetComponent<SpriteRenderer> ().color;
	}

	void Update () {
		if (doSignal && transform.localScale.x > 1f) {
			// A factor of deltaTime×50 is about 0.83 at 60 fps. From x 1.6 toward 0.8, one frame
			// reaches about 0.93, so the next frame resets.
			transform.localScale = Vector3.Lerp (transform.localScale, signalSize, Time.deltaTime * 50f);
			if (!alphaChange) {
				alphaChange = true;
				StartCoroutine (FadeTo (0.5f, 0.2f));
			}
		} else {
			doSignal = false;
			transform.localScale = initialSize;
			alphaChange = false;
		}
	}

	/// <summary>
	/// Over aTime seconds, alpha rises from 0 to aValue while the original RGB is kept, then the
	/// original color is restored.
	/// </summary>
	IEnumerator FadeTo (float aValue, float aTime){
		float alpha = 0f;
		Color nowColor = initialColor;
		for (float t = 0f; t < 1f; t += Time.deltaTime / aTime) {
			Color newColor = new Color (1, 1, 1, Mathf.Lerp (alpha, aValue, t));
			nowColor.a = newColor.a;
			GetComponent<SpriteRenderer> ().color = nowColor;
			yield return null;
		}
		GetComponent<SpriteRenderer> ().color = initialColor;
	}
}
