/*
 * Each time run is set, plays a sound and pops this icon out at a fixed point, enlarged and at
 * 0.65 alpha. After one second it glides the icon back toward the Airstrike_ico position and its
 * original scale.
 */
using UnityEngine;
using UnityEngine.UI;

public class AirstrikeIco_Signal_scrpt : MonoBehaviour
{
public bool run;
private float waitForSec;
private GameObject asIco;
private Vector3 startScale;

private bool moveBack;
private Image image;
private Color clr;
private Color clrFull;


// Use this for initialization
void Awake()
{
asIco = GameObject.Find("Airstrike_ico");
	startScale = this.transform.localScale;

	image = GetComponent<Image>();
	clr = image.color;
	clrFull = image.color;
	clr.a = GetComponent<Image>().color.a;  // The original alpha value
	clrFull.a = 0.65f;
}

// Update is called once per frame
void Update ()
{
	if (run)
		{
		this.GetComponent<AudioSource>().Play();
		run = false;
		transform.position = new Vector3(-2f, 0, 5f);
		image.color = clrFull;
		waitForSec = Time.time + 1f;
		}
	// waitForSec stays above zero after the first run, so once that second has passed the icon
	// eases back every frame, closing 5×deltaTime of the remaining gap each time. The original
	// alpha returns on the first such frame.
	if(waitForSec > 0)
		{
		if (Time.time > waitForSec)
			{
			this.transform.position = Vector3.Lerp(transform.position, asIco.transform.position, 5f *Time.deltaTime);
			this.transform.localScale = Vector3.Lerp(transform.localScale, startScale, 5f *Time.deltaTime);
			moveBack = true;
			}
		else
			{
			this.transform.localScale = Vector3.Lerp(transform.localScale, new Vector3(2f, 2f, 1f), 5f *Time.deltaTime);
			}
		}
		
	if (moveBack)
		{
		moveBack = false;
		image.color = clr;
 		}

}
}
