/*
 * Setting the public run flag plays a sound, jumps the icon to (1,0,5) and makes it 65% opaque.
 * For one second it grows toward scale (2,2,1). After that it eases its position toward the HE_ico
 * object and its scale back to the starting value, restoring the original colour.
 */
using UnityEngine;
using UnityEngine.UI;

public class HEIco_Signal_scrpt : MonoBehaviour {
	
	public bool run;
    private float waitForSec;
    private GameObject heIco;
    private Vector3 startScale;
    private bool moveBack;

	private Image image;
	private Color clr;
	private Color clrFull;
    // Use this for initialization
    void Awake()
    {

        heIco = GameObject.Find("HE_ico");
        startScale = transform.localScale;

		image = GetComponent<Image>();
		clr = image.color;
		clrFull = image.color;
		// clr keeps the original alpha, while clrFull uses 0.65.
		clr.a = GetComponent<Image>().color.a;
		clrFull.a = .65f;
    }
    void Update()
    {
        if (run)
        {
            GetComponent<AudioSource>().Play ();
            run = false;

            transform.position = new Vector3(1, 0, 5);
			image.color = clrFull;

            // waitForSec is never cleared, so once the second passes, the easing back keeps
            // running every frame until the next trigger.
            waitForSec = Time.time + 1;
        }

        if (waitForSec > 0)
        {

            if (Time.time > waitForSec)
            {
                // A factor of 5·deltaTime covers about 8% of the remaining distance per frame at
                // 60 fps, an approach that slows as it nears the target.
                transform.position = Vector3.Lerp(transform.position, heIco.transform.position, 5 * Time.deltaTime);
                transform.localScale = Vector3.Lerp(transform.localScale, startScale, 5 * Time.deltaTime);
                moveBack = true;
            }
            else
            {
                transform.localScale = Vector3.Lerp(transform.localScale, new Vector3(2, 2, 1), 5 * Time.deltaTime);

            }
        }
		
		// Set on every frame of the return phase, so the original colour is reapplied each of
		// those frames.
		if(moveBack){
			moveBack = false;
			image.color = clr;
		}
    }
}
