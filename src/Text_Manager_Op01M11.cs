/*
 * Puts Czech strings into the victory, defeat and pause labels of First Fire mission 11 when the
 * saved language is "czech"; any other value leaves the labels as they are.
 */
using UnityEngine;
using UnityEngine.UI;

public class Text_Manager_Op01M11 : MonoBehaviour {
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
			pauText1.text = "Operace FIRST FIRE - Mise 11";
			pauText2.text = "Znič spoustu tanků!";
			pauText3.text = "Zůstaň naživu bez poškození.\nSeber aspoň 10 beden podpory.";
			pauText4.text = "Zůstaň naživu a seber\naspoň 5 beden podpory.";
			pauText5.text = "Zůstaň naživu!";
		}
	}
}
