/*
 * Moves this dust to a random whole x from -2 to 1, then destroys it after 5 seconds.
 */
using UnityEngine;

public class Bunker_dust : MonoBehaviour
{

	void Start ()
	{
		int dir = Random.Range (-2, 2);
		Vector3 pos = transform.position;
		pos.x = dir;
		transform.position = pos;
		Destroy (gameObject, 5);
	}
}
