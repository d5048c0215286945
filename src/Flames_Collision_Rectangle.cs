/*
 * Requests destruction of its object with a seven-second delay in every frame's Update.
 */
using UnityEngine;

public class Flames_Collision_Rectangle : MonoBehaviour {
	void Start () {
	}

	void Update () {
		Destroy(gameObject, 7f);
	}
}
