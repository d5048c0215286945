using UnityEngine; using System.Collections;

public class AmmoRackHit_scrpt : MonoBehaviour
{
	

    // Use this for initialization
	void Start () { }
	
	// Update is called once per frame
	void Update () { }
}
