using UnityEngine;

/// <summary>
/// Both Unity callbacks have empty bodies, so attaching this changes nothing.
/// </summary>
public class Mouse_click_position_sc : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	}
}
