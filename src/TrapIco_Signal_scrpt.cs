/*
 * Plays a short signal animation on a UI icon. When other code sets run, the icon plays its
 * AudioSource, jumps to a fixed point, turns to 0.65 alpha and grows toward double size for one
 * second. After that it glides and shrinks back toward the object named "Traps_ico", and its
 * original colour returns.
 */
using UnityEngine;
using UnityEngine.UI;

public class TrapIco_Signal_scrpt : MonoBehaviour
{
  public bool run = false;
  private float waitForSec;
  private Vector3 startScale;
  private GameObject trapIco;
  private bool moveBack = false;
  Image image;
  private Color clr;
  private Color clrFull;

  void Awake()
    {
      trapIco = GameObject.Find("Traps_ico");
      startScale = transform.localScale;
      image = GetComponent<Image>();
      clr = GetComponent<Image>().color;
      clrFull = GetComponent<Image>().color;
      clr.a = GetComponent<Image>().color.a;
      clrFull.a = 0.65f;
    }//konec awake

    // Update is called once per frame
    void Update()
    {
      if(run)
      {
        GetComponent<AudioSource>().Play();
        run = false;
        transform.position = new Vector3(-1f,0f,5f);
        image.color = clrFull;
        // Once set, waitForSec never goes back to zero, so from then on every Update keeps pulling
        // the icon toward Traps_ico.
        waitForSec = Time.time + 1f;
      }
      if(waitForSec > 0)
      {
        if( Time.time > waitForSec)
        {
          // At 60 fps, 5 × deltaTime is about 0.083, so each frame closes about 8% of the
          // remaining gap. The motion slows down as it approaches and never lands exactly on the
          // target.
          transform.position = Vector3.Lerp(transform.position, trapIco.transform.position, 5f * Time.deltaTime);
          transform.localScale = Vector3.Lerp(transform.localScale, startScale, 5f * Time.deltaTime);
          moveBack = true;
        }
        else
        {
          transform.localScale = Vector3.Lerp(transform.localScale, new Vector3(2f,2f,1f), 5f * Time.deltaTime);
        }
      }//konec if wait
      if(moveBack)
      {
        moveBack = false;
        image.color = clr;
      }
    }//konec update
}
