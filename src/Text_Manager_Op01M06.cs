/*
 * When the saved language is "czech", replaces the victory, defeat and pause-menu texts of First
 * Fire mission 6 with Czech strings; any other value leaves the scene's texts untouched.
 */
using UnityEngine;
using UnityEngine.UI;

public class Text_Manager_Op01M06 : MonoBehaviour {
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
			pauText1.text = "Operace FIRST FIRE - Mise 6";
			pauText2.text = "Umísti 10 tankových zátarasů.\nBudeš potřebovat Dogtagy.";
			pauText3.text = "Zůstaň naživu bez poškození.\nZnič aspoň 50 tanků.";
			pauText4.text = "Zůstaň naživu bez poškození.";
			pauText5.text = "Zůstaň naživu!";
		}
	}
}
