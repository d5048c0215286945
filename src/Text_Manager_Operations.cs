/*
 * Localizes the operation screen's title and its twelve mission labels into Czech when the saved
 * language is "czech"; any other value keeps the scene's texts.
 */
using UnityEngine;
using UnityEngine.UI;

public class Text_Manager_Operations : MonoBehaviour {
	string language;
	public Text titleText;
	public Text missionsText1;
	public Text missionsText2;
	public Text missionsText3;
	public Text missionsText4;
	public Text missionsText5;
	public Text missionsText6;
	public Text missionsText7;
	public Text missionsText8;
	public Text missionsText9;
	public Text missionsText10;
	public Text missionsText11;
	public Text missionsText12;

	void Start () {
		language = PlayerPrefs.GetString ("language");
		// The comparison is exact and case-sensitive, so only the literal "czech" switches the
		// labels; every field must be assigned in the scene, because all of them are written
		// whenever this branch runs.
		if (language == "czech") {
			titleText.text = "Operace FIRST FIRE";
			missionsText1.text = "MISE 1";
			missionsText2.text = "MISE 2";
			missionsText3.text = "MISE 3";
			missionsText4.text = "MISE 4";
			missionsText5.text = "MISE 5";
			missionsText6.text = "MISE 6";
			missionsText7.text = "MISE 7";
			missionsText8.text = "MISE 8";
			missionsText9.text = "MISE 9";
			missionsText10.text = "MISE 10";
			missionsText11.text = "MISE 11";
			missionsText12.text = "MISE 12";	
		}
	}
}
