/*
 * Writes the Czech victory, defeat and pause-menu texts for First Fire mission 3 when the language
 * saved in PlayerPrefs is "czech"; otherwise nothing changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class Text_Manager_Op01M03 : MonoBehaviour {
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
			pauText1.text = "Operace FIRST FIRE - Mise 3";
			pauText2.text = "Znič četu tanků.";
			pauText3.text = "Zůstaň naživu bez poškození.\nZastav 4 vozidla pomocí HE munice.";
			pauText4.text = "Zůstaň naživu bez poškození.";
			pauText5.text = "Zůstaň naživu!";
		}
	}
}
