using UnityEngine;

/// <summary>
/// Spawns a Detonation every frame until this object is destroyed 3 s later.
/// </summary>
public class Detonation_01 : MonoBehaviour {

	public GameObject Detonation;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Instantiate(Detonation, transform.position, transform.rotation);
		Destroy(gameObject, 3);
	}
}
