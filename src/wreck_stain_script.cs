/*
 * Randomly rotates a stain sprite, then fades it from maximum to minimum alpha over duration
 * seconds, recolouring it black each frame.
 */
using UnityEngine;
using System.Collections;

public class wreck_stain_script : MonoBehaviour {
    float lifetimeStain;
    bool endOfStain;
    public float minimum;
    public float maximum = 1;
    float startTime;
    public float duration = 15.0f;
    public SpriteRenderer sprite;

    // Use this for initialization
    void Start () {
        Vector3 wreckDirection = transform.eulerAngles;
        wreckDirection.z = Random.Range(0f, 360f);
        transform.eulerAngles = wreckDirection;
        lifetimeStain = Time.time + 3.0f;
        startTime = Time.time;
        sprite = GetComponent<SpriteRenderer>();
    }
	
	// Update is called once per frame
	void Update () {
        // t grows from 0 at Start, and Mathf.SmoothStep clamps it, so alpha stays at minimum after
        // duration has passed. With duration 15 and 7.5 s elapsed, t is 0.5 and alpha is halfway,
        // which is 0.5 for the defaults 1 and 0.
        float t = (Time.time - startTime) / duration;
        // RGB is forced to black, overriding the sprite's own colour.
        sprite.color = new Color(0.0f, 0.0f, 0.0f, Mathf.SmoothStep(maximum, minimum, t));

    }
    IEnumerator EndOfStain()
    {

        Color tmp = GetComponent<SpriteRenderer>().color;
        print("Alpha sprajtu je: " + tmp.a);
        tmp.a = 0;
        GetComponent<SpriteRenderer>().color = tmp;
        print("A ted uz je Alpha sprajtu: " + GetComponent<SpriteRenderer>().color.a);

        float progress = 0f;
        while (progress < 1)
        {
            Color tmpColor = GetComponent<SpriteRenderer>().color;
            GetComponent<SpriteRenderer>().color = new Color(tmpColor.r, tmpColor.g, tmpColor.b, Mathf.Lerp(tmp.a,255,progress));
            progress += Time.deltaTime * 1.5f;
            yield return null;
        }

    }
}
