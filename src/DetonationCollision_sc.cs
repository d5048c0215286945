using UnityEngine;

/// <summary>
/// Removes the first object tagged DetCol after 0.1 s, so its collider is active only briefly.
/// </summary>
public class DetonationCollision_sc : MonoBehaviour {
	// Use this for initialization
	void Start () {
		Destroy (GameObject.FindWithTag ("DetCol"),.1f);
	}
}
