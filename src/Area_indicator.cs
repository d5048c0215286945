/*
 * Pulses a sprite's alpha in a loop: each fade raises alpha from 0 toward 0.9 over one second,
 * then restores the starting color, and Update then begins the next fade.
 */
using UnityEngine;
using System.Collections;

public class Area_indicator : MonoBehaviour {
    private Color initialColor;

    public bool alphaChange;

    // Use this for initialization
    void Start()
    {
        initialColor = GetComponent<SpriteRenderer>().color;
    }

    // Update is called once per frame
    void Update()
    {
        if (!alphaChange) {
            StartCoroutine(FadeTo(0.9f, 1.0f));
        }
    }

    IEnumerator FadeTo(float aValue, float aTime) {
        float alpha = 0F;
        Color nowColor = initialColor;
        // Set before the first yield, so later Update calls skip starting another fade while this
        // one runs.
        alphaChange = true;
        for (float t = 0.0f; t < 1.0f; t += Time.deltaTime / aTime) {
            Color newColor = new Color(1, 1, 1, Mathf.Lerp(alpha, aValue, t));
            nowColor.a = newColor.a;
            GetComponent<SpriteRenderer>().color = nowColor;
            yield return null;
        }
        GetComponent<SpriteRenderer>().color = initialColor;
        alphaChange = false;
    }
}
