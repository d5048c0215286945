using UnityEngine;
using UnityEngine.SceneManagement;

public class Op01M01Controler_scrpt : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameObject.Find ("TrainCanon").GetComponent<CanonFire_sc> ().enabled = false;
	}
}
