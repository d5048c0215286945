/*
 * Drifts the text upward; after two seconds it fades to zero alpha over 0.6 s, drifts faster and
 * is destroyed 2 s later.
 */
using UnityEngine;
using UnityEngine.UI;

public class InfoText01 : MonoBehaviour 
{
	private float timeToFade;

	void Start () 
	{
		timeToFade = Time.time + 2f;		
	}

	void Update () 
	{
		this.transform.Translate(0f, 0.001f, 0f);
		if (Time.time > timeToFade) {
			this.GetComponent<Text> ().CrossFadeAlpha (0f, 0.6f, false);
			this.transform.Translate(0f, 0.002f, 0f);
			Destroy (this.gameObject, 2f);
		}
	}
}
