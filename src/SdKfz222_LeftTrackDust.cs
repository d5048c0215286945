using UnityEngine;

/// <summary>
/// Has no behaviour; adding it to an object changes nothing.
/// </summary>
public class SdKfz222_LeftTrackDust : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

	}
}
