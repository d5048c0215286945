/*
 * Sets the Czech victory, defeat and pause-menu texts for First Fire mission 9 when the saved
 * language is "czech"; any other saved language leaves the scene's texts as they are.
 */
using UnityEngine;
using UnityEngine.UI;

public class Text_Manager_Op01M09 : MonoBehaviour {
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
			pauText1.text = "Operace FIRST FIRE - Mise 9";
			pauText2.text = "Znič 10 tanků nálety a zastav 15 tanků pomocí HE munice.";
			pauText3.text = "Zůstaň naživu bez poškození.\nSeber aspoň 15 bonusových beden.";
			pauText4.text = "Zůstaň naživu bez poškození.";
			pauText5.text = "Zůstaň naživu!";
		}
	}
}
