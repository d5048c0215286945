/*
 * Once the game clock passes two seconds, this slowly widens the flame's circle collider up to a
 * radius of 50, and destroys the object after seven seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Flames_Collision : MonoBehaviour
{
    CircleCollider2D myCollider;
    float time = 2.0f;

    // Use this for initialization
    void Start()
    {
        myCollider = transform.GetComponent<CircleCollider2D>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Time.time >= time)
        {
            if (myCollider.radius < 50)
            {
                // The radius grows by a fixed step each frame, so at 60 frames per second it gains
                // about 0.3 units per second.
                myCollider.radius += 0.005f;
            }
        }
        Destroy(gameObject, 7);
    }
}
