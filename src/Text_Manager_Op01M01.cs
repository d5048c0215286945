/*
 * Sets the Czech victory, defeat and pause-menu texts for operation First Fire mission 1 when the
 * saved language is "czech"; any other saved value leaves the texts from the scene unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class Text_Manager_Op01M01 : MonoBehaviour {
	string language;
	public Text vicText1;
	public Text goText1;
	public Text pauText1;
	public Text pauText2;
	public Text pauText3;
	public Text pauText4;
	public Text pauText5;

	void Start () {
		language = PlayerPrefs.GetString ("language");
		if (language == "czech") {
			vicText1.text = "VÍTĚZSTVÍ!";
			goText1.text = "NEÚSPĚCH";
			pauText1.text = "Operace FIRST FIRE - Mise 1";
			pauText2.text = "Vyhni se deseti střelám tanku.\nV této misi nemůžeš střílet.\nNauč se uhýbat a krýt.";
			pauText3.text = "Zůstaň naživu bez poškození.\nOdstraň nějak tankové zátarasy.";
			pauText4.text = "Zůstaň naživu bez poškození.";
			pauText5.text = "Zůstaň naživu!";
		}
	}
}
