/*
 * Circles about the z axis while easing toward a point 8 units further along z. Halfway through
 * its four-second life it shifts that point 15 units back.
 */
using UnityEngine;

public class green_crate_inidicator : MonoBehaviour {

    private Vector3 position;
    private bool down = false;
    private float timeToDie = 4;

    // Use this for initialization
	void Start () {
        position = transform.position;
        position.z += 8;
        Quaternion q = transform.rotation;
        Object.Destroy(gameObject, timeToDie);

        // Converts the lifetime to an absolute midpoint: a start at t=10 switches targets at t=12
        // and destroys the object at t=14.
        timeToDie = Time.time + timeToDie / 2;
	}
	
	// Update is called once per frame
	void Update () {
        
        if (Time.time > timeToDie && !down)
        {
            down = true;
            position.z = position.z - 15;
        }
        transform.RotateAround(position, Vector3.forward, 90 * Time.deltaTime);
        transform.position = Vector3.Lerp(transform.position, position, 0.1f * Time.deltaTime);
        
        
    }
}
