/*
 * Writes Czech victory, defeat and pause texts for First Fire mission 7 when the saved language is
 * "czech"; with any other language the labels keep the text from the scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class Text_Manager_Op01M07 : MonoBehaviour {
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
			pauText1.text = "Operace FIRST FIRE - Mise 7";
			pauText2.text = "Znič velkou četu tanků.";
			pauText3.text = "Zůstaň naživu bez poškození.\nZnič 2 motory VK30.01(H).";
			pauText4.text = "Zůstaň naživu bez poškození.";
			pauText5.text = "Zůstaň naživu!";
		}
	}
}
