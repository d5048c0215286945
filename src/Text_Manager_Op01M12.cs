/*
 * Sets the Czech victory, defeat and pause-menu texts for First Fire mission 12 when the saved
 * language is "czech"; otherwise the texts assigned in the scene stay unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class Text_Manager_Op01M12 : MonoBehaviour {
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
			pauText1.text = "Operace FIRST FIRE - Mise 12";
			pauText2.text = "Znič 10 Tigrů zásahem do motoru!";
			pauText3.text = "Zůstaň naživu bez poškození.\nZnič aspoň 10 tanků plamenometem.";
			pauText4.text = "Zůstaň naživu a znič\naspoň 5 tanků plamenometem.";
			pauText5.text = "Zůstaň naživu!";
		}
	}
}
