/*
 * Lets child parts report hits by name: the named part is hidden and its destroyed version shown,
 * and the hit is logged with the collider's tag.
 */
using UnityEngine;

public class Cottage_01 : MonoBehaviour {
	public GameObject part1, part2, part3, part4;
	public GameObject part1Destructed, part2Destructed, part3Destructed, part4Destructed;

	public void CollisionFromChild (Collider2D coll, string partName){
		if (partName == "Part1") {
			part1.SetActive (false);
			part1Destructed.SetActive (true);
			print ("Chalupa v kolizi " + coll.tag + " " + partName);
		} else if (partName == "Part2") {
			part2.SetActive (false);
			part2Destructed.SetActive (true);
			print ("Chalupa v kolizi " + coll.tag + " " + partName);
		} else if (partName == "Part3") {
			part3.SetActive (false);
			part3Destructed.SetActive (true);
			print ("Chalupa v kolizi " + coll.tag + " " + partName);
		} else {
			part4.SetActive (false);
			part4Destructed.SetActive (true);
			print ("Chalupa v kolizi " + coll.tag + " " + partName);
		}
	}
}
