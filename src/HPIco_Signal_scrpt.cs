/*
 * Plays a pop-up for the hitpoint icon when another script sets run: it plays a sound, jumps to a
 * fixed position at 0.65 alpha and grows toward scale 2 for one second, then restores its colour
 * and eases back toward the "1HP_ico" object and its starting scale.
 */
using UnityEngine;
using UnityEngine.UI;

public class HPIco_Signal_scrpt : MonoBehaviour 
{
	/// <summary>
	/// Setting run starts one cycle; Update clears it on the same frame.
	/// </summary>
	public bool run;
	private float waitForSec;
	private GameObject hpIco;
	private Vector3 startScale;
	private bool moveBack;
	private Image image;
	private Color clr, clrFull;


	void Awake ()
	{
		hpIco = GameObject.Find ("1HP_ico");
		startScale = this.transform.localScale;
		image = GetComponent<Image> ();
		clr = image.color;
		clrFull = image.color;
		// clr keeps the original alpha, while clrFull is the same colour at 0.65 alpha.
		clr.a = GetComponent<Image> ().color.a;
		clrFull.a = 0.65f;
	}

	void Update () 
	{
		if (run) {
			GetComponent<AudioSource> ().Play ();
			run = false;
			this.transform.position = new Vector3(2f, 0f, 5f);
			image.color = clrFull;
			this.waitForSec = Time.time + 1f;
		}

		// waitForSec is never reset, so after the first cycle the return easing keeps running
		// every frame.
		if (waitForSec > 0f)
		{
			if (Time.time > this.waitForSec)
			{
				this.transform.position = Vector3.Lerp(this.transform.position, hpIco.transform.position, 5f * Time.deltaTime);
				this.transform.localScale = Vector3.Lerp(this.transform.localScale, startScale, 5f * Time.deltaTime);
				moveBack = true;
			}
			else
			{
				this.transform.localScale = Vector3.Lerp(this.transform.localScale, new Vector3(2f,2f,1f), 5f * Time.deltaTime);
			}
		}

		if (moveBack) {
			moveBack = false;
			image.color = clr;
		}
	}
}
