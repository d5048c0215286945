using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Scene setup for Op01M01; Start only switches on the train cannon.
/// </summary>
public class Op01M01Controler_scrpt : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// On, as CanonFire_sc itself holds the shot in Op01M01 and answers a tap with the jammed gun.
		GameObject.Find ("TrainCanon").GetComponent<CanonFire_sc> ().enabled = true;
	}
}
