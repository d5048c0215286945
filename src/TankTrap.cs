using UnityEngine;

/// <summary>
/// Has no behaviour yet; trap logic lives in TankTrapScript and TankTrapStatic_scrpt.
/// </summary>
public class TankTrap : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
