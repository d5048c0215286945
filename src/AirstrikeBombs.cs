using UnityEngine; using System.Collections;

/// <summary>
/// The bomb carrier moves toward (0, 6.3) at 2 units per second and spawns detonations on the way;
/// it is destroyed after 10 s.
/// </summary>
public class AirstrikeBombs : MonoBehaviour
{
private Vector2 endPosition;
public GameObject detonations;
private float nextBomb;
private float bombEvery = 0.2f;

// Use this for initialization
void Start ()
{
endPosition.x = 0;
endPosition.y = 6.3f;
}

void Update ()
{
transform.position = Vector2.MoveTowards (transform.position, endPosition, 2f * Time.deltaTime); //bomby leti dolů
// Called each frame, but the delay is not moved forward, so the object still goes about 10 s after
// the first frame.
Destroy(gameObject, 10);



if (Time.time > nextBomb)
	{
	// Detonations spawn only while y is between -2.5 and 6.0, so none fall near the end point at
	// 6.3.
	if (transform.position.y > -2.5)
		{
		if (transform.position.y < 6.0f)
			{
				// The x is drawn anywhere in ±2.5 whatever the bomb's own x; the y is the bomb's
				// current height.
				float randX = Random.Range(2.5f, -2.5f);
				Vector3 pos_Off = transform.position;//string na aktuální pozici bomby
				pos_Off.x = randX;
				
			Instantiate(detonations, pos_Off, transform.rotation);//vybuch pri dopadu
			nextBomb = Time.time + bombEvery + Random.Range (0.0f, 0.3f); //bomba priletí co 0.2 - 0.5 sekundy
			}
		}
	}
}
}
