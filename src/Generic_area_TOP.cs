/*
 * Spawns one of three top-area prefabs as a child at Start and rotates this object from 0 to 359
 * degrees. A roll of 4 (range 1–4) spawns nothing and leaves the rotation unchanged.
 */
using UnityEngine;

public class Generic_area_TOP : MonoBehaviour {

	public GameObject topGAObject01;
	public GameObject topGAObject02;
	public GameObject topGAObject03;
	
	
	// Use this for initialization
	void Start () {
		int randomObject = Random.Range(1,5);
		GameObject currentGObject = null;
		
		// Logs every roll, including the empty one.
		print ("Top GA: " + randomObject);
		
		if (randomObject == 1) {
			currentGObject = topGAObject01;
		} else if(randomObject == 2){
			currentGObject = topGAObject02;
		} else if(randomObject == 3){
			currentGObject = topGAObject03;
		} else{
			currentGObject = null;
		}
		
		if(currentGObject!=null){
			GameObject gaObjectNew = Instantiate (currentGObject, transform.position, Quaternion.identity);
			gaObjectNew.transform.parent = gameObject.transform;
			transform.Rotate(Vector3.forward,Random.Range(0,360));
		}
	}
}
