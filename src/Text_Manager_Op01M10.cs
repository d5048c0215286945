/*
 * Fills the victory, defeat and pause labels of First Fire mission 10 with Czech text when the
 * saved language is "czech"; otherwise the texts from the scene stay in place.
 */
using UnityEngine;
using UnityEngine.UI;

public class Text_Manager_Op01M10 : MonoBehaviour {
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
			pauText1.text = "Operace FIRST FIRE - Mise 10";
			pauText2.text = "Znič četu tanků.";
			pauText3.text = "Zůstaň naživu bez poškození.\nZnič 10 tanků pomocí AP munice.";
			pauText4.text = "Zůstaň naživu a znič\n6 tanků pomocí AP munice.";
			pauText5.text = "Zůstaň naživu!";
		}
	}
}
