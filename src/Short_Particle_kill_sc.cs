/*
 * Removes its GameObject 0.6 seconds after the component starts.
 */
using UnityEngine;

public class Short_Particle_kill_sc : MonoBehaviour {
void Start () {

Destroy(gameObject, .6f);
	}

}
