/*
 * Spawns the crater, if set, here at z 0.05, then removes this object after two seconds.
 */
using UnityEngine;

public class detonation_particle_kill : MonoBehaviour {


	public GameObject crater;

	// Use this for initialization
	void Start () {
		Vector3 _crater=transform.position;
		_crater.z=0.05f;
		if (crater != null){
		Instantiate(crater,_crater, transform.rotation);}
		Destroy(gameObject, 2);
	}

}
