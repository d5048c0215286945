using UnityEngine;

/// <summary>
/// Marker object: Tank_SC_KV2 finds it by the name "Tank Remover" and uses only its position.
/// </summary>
public class Tank_remover_sc : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
