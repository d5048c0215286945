/*
 * Randomly places the squares and rectangles groups on opposite anchors at Start. A roll of 1 puts
 * squares on top and rectangles at the bottom; a roll of 2 swaps them.
 */
using UnityEngine;

public class Generic_area_manager : MonoBehaviour {
	public GameObject genericAreaSquares;
	public GameObject genericAreaRectangles;
	
	public GameObject PosSquaresTop;
	public GameObject PosSquaresBot;
	public GameObject PosRectanglesTop;
	public GameObject PosRectanglesBot;
	// Use this for initialization
	void Start () {
		// The int overload excludes 3, so only 1 or 2 occur and one branch always runs.
		int position = Random.Range(1,3);
		if (position == 1) {
			genericAreaSquares.transform.position = PosSquaresTop.transform.position;
			genericAreaRectangles.transform.position = PosRectanglesBot.transform.position;
		}
		if (position == 2) {
			genericAreaSquares.transform.position = PosSquaresBot.transform.position;
			genericAreaRectangles.transform.position = PosRectanglesTop.transform.position;
		}
	}
}
