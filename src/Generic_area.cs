/*
 * When the scene starts, spawns one decoration prefab as a child of this object and then rotates
 * this object by a random angle. The prefab is drawn from the group of seven fields that matches
 * the "battle" PlayerPrefs value, 0 to 4. The roll covers eight outcomes but only seven map to
 * fields, so about one start in eight spawns nothing. A battle value outside 0–4, or an unassigned
 * field, also spawns nothing, and in those cases the object is not rotated.
 */
using UnityEngine;

public class Generic_area : MonoBehaviour {

	/// <summary>
	/// An int field with no initializer, so it is 0 unless set in the Inspector. With the max at
	/// 360, the int overload of Random.Range gives angles from 0 to 359.
	/// </summary>
	public int randomRotationMin;
	public int randomRoatationMax = 360;
	/// <summary>
	/// GAObject01–07 serve battle 0. GAObject1_01–07 through GAObject4_01–07 serve battles 1 to 4.
	/// </summary>
	public GameObject GAObject01;
	public GameObject GAObject02;
	public GameObject GAObject03;
	public GameObject GAObject04;
	public GameObject GAObject05;
	public GameObject GAObject06;
	public GameObject GAObject07;
	public GameObject GAObject1_01;
	public GameObject GAObject1_02;
	public GameObject GAObject1_03;
	public GameObject GAObject1_04;
	public GameObject GAObject1_05;
	public GameObject GAObject1_06;
	public GameObject GAObject1_07;
	public GameObject GAObject2_01;
	public GameObject GAObject2_02;
	public GameObject GAObject2_03;
	public GameObject GAObject2_04;
	public GameObject GAObject2_05;
	public GameObject GAObject2_06;
	public GameObject GAObject2_07;
	public GameObject GAObject3_01;
	public GameObject GAObject3_02;
	public GameObject GAObject3_03;
	public GameObject GAObject3_04;
	public GameObject GAObject3_05;
	public GameObject GAObject3_06;
	public GameObject GAObject3_07;
	public GameObject GAObject4_01;
	public GameObject GAObject4_02;
	public GameObject GAObject4_03;
	public GameObject GAObject4_04;
	public GameObject GAObject4_05;
	public GameObject GAObject4_06;
	public GameObject GAObject4_07;
	
	// Use this for initialization
	void Start () {
		// The int overload excludes the upper bound, so this yields 1 through 8.
		int randomObject = Random.Range(1,9);
		GameObject currentGObject = null;
		// Each block tests a different battle value, so at most one block assigns currentGObject.
		if(PlayerPrefs.GetInt("battle") == 0){
			if(randomObject == 1){
				currentGObject = GAObject01;
			}else if(randomObject == 2){
				currentGObject = GAObject02;
			}else if(randomObject == 3){
				currentGObject = GAObject03;
			}else if(randomObject == 4){
				currentGObject = GAObject04;
			}else if(randomObject == 5){
				currentGObject = GAObject05;
			}else if(randomObject == 6){
				currentGObject = GAObject06;
			}else if(randomObject == 7){
				currentGObject = GAObject07;
			}else{
				currentGObject = null;
			}
		}
		
		if(PlayerPrefs.GetInt("battle") == 1){
			if(randomObject == 1){
				currentGObject = GAObject1_01;
			}else if(randomObject == 2){
				currentGObject = GAObject1_02;
			}else if(randomObject == 3){
				currentGObject = GAObject1_03;
			}else if(randomObject == 4){
				currentGObject = GAObject1_04;
			}else if(randomObject == 5){
				currentGObject = GAObject1_05;
			}else if(randomObject == 6){
				currentGObject = GAObject1_06;
			}else if(randomObject == 7){
				currentGObject = GAObject1_07;
			}else{
				currentGObject = null;
			}
		}
		
		if(PlayerPrefs.GetInt("battle") == 2){
			if(randomObject == 1){
				currentGObject = GAObject2_01;
			}else if(randomObject == 2){
				currentGObject = GAObject2_02;
			}else if(randomObject == 3){
				currentGObject = GAObject2_03;
			}else if(randomObject == 4){
				currentGObject = GAObject2_04;
			}else if(randomObject == 5){
				currentGObject = GAObject2_05;
			}else if(randomObject == 6){
				currentGObject = GAObject2_06;
			}else if(randomObject == 7){
				currentGObject = GAObject2_07;
			}else{
				currentGObject = null;
			}
		}
		
		if(PlayerPrefs.GetInt("battle") == 3){
			if(randomObject == 1){
				currentGObject = GAObject3_01;
			}else if(randomObject == 2){
				currentGObject = GAObject3_02;
			}else if(randomObject == 3){
				currentGObject = GAObject3_03;
			}else if(randomObject == 4){
				currentGObject = GAObject3_04;
			}else if(randomObject == 5){
				currentGObject = GAObject3_05;
			}else if(randomObject == 6){
				currentGObject = GAObject3_06;
			}else if(randomObject == 7){
				currentGObject = GAObject3_07;
			}else{
				currentGObject = null;
			}
		}
		
		if(PlayerPrefs.GetInt("battle") == 4){
			if(randomObject == 1){
				currentGObject = GAObject4_01;
			}else if(randomObject == 2){
				currentGObject = GAObject4_02;
			}else if(randomObject == 3){
				currentGObject = GAObject4_03;
			}else if(randomObject == 4){
				currentGObject = GAObject4_04;
			}else if(randomObject == 5){
				currentGObject = GAObject4_05;
			}else if(randomObject == 6){
				currentGObject = GAObject4_06;
			}else if(randomObject == 7){
				currentGObject = GAObject4_07;
			}else{
				currentGObject = null;
			}
		}


		// No spawn and no rotation happen when the selected slot is empty.
		if(currentGObject!=null){
			// Spawned at this object's position with no rotation of its own.
			GameObject gaObjectNew = Instantiate (currentGObject, transform.position, Quaternion.identity);
			// Parenting makes the Rotate below turn the spawned child together with this object.
			gaObjectNew.transform.parent = gameObject.transform;
			// Rotates about the local z axis. With the defaults, a roll of 270 turns the area
			// three quarters of a circle.
			transform.Rotate(Vector3.forward,Random.Range(randomRotationMin,randomRoatationMax));
		}
	}
}
