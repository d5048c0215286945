/*
 * Gives a wreck a random z rotation, then after five seconds slowly moves it toward z -0.5,
 * starting the coroutine only once.
 */
using UnityEngine;
using System.Collections;

public class wreck_mesh_script : MonoBehaviour {
    float lifetimeWreck = 5.0f;
    bool endOfWreck;
    Vector3 moveDown;
    // Use this for initialization
    void Start () {
        Vector3 wreckDirection = transform.eulerAngles;
        wreckDirection.z = Random.Range(0f, 360f);
        transform.eulerAngles = wreckDirection;
        moveDown = transform.position;
    }
	
	// Update is called once per frame
	void Update () {
        lifetimeWreck -= Time.deltaTime;
        if (lifetimeWreck <= 0 && endOfWreck == false)
        {
            // The target keeps the start x and y; only z changes.
            moveDown.z = -0.5f;
            
            StartCoroutine(EndOfWreck());
            endOfWreck = true;
        }

    }

    IEnumerator EndOfWreck()
    {
        float elapsed = 0f;
        while (elapsed < 1000f)
        {
            // At 0.05 units per second, going from z 0 to -0.5 takes 10 seconds, while the loop
            // itself runs for 1000 seconds of frame time.
            transform.position = Vector3.MoveTowards(transform.position, moveDown, 0.05f * Time.deltaTime);
            elapsed += Time.deltaTime;
            yield return null;
        }
    }
}
