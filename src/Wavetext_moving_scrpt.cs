/*
 * Slides a text object from x 1200 toward x -1200 while canTextGo is set, then snaps it back and
 * stops.
 */
using UnityEngine;

public class Wavetext_moving_scrpt : MonoBehaviour {
    public bool canTextGo;
    Vector2 startPosition;
    Vector2 endPosition;

    // Use this for initialization
    void Start () {
        startPosition.x = 1200;
        startPosition.y = 0;
        endPosition.x = -1200;
        endPosition.y = 0;
    }
	
	// Update is called once per frame
	void Update () {
	    if (canTextGo == true)
        {
            Debug.Log("napis Wave jede");
            // Moves at most 0.005 units per second; assigning a Vector2 sets z to 0.
            transform.position = Vector2.MoveTowards(transform.position, endPosition, 0.005f * Time.deltaTime);
        }
        // This reset check also runs when canTextGo is false.
        if (transform.position.x <= endPosition.x)
        {
            Debug.Log("napis Wave je na MISTE");
            transform.position = startPosition;
            canTextGo = false;
        }
	}
}
