/*
 * Sets Czech texts for the victory, defeat and pause screens of First Fire mission 5 when the
 * saved language is "czech"; otherwise the labels keep the text assigned in the scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class Text_Manager_Op01M05 : MonoBehaviour {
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
			pauText1.text = "Operace FIRST FIRE - Mise 5";
			pauText2.text = "Znič 2 tanky pomocí min.";
			pauText3.text = "Zůstaň naživu bez poškození.\nSeber aspoň 8 beden podpory.";
			pauText4.text = "Zůstaň naživu.\nSeber aspoň 6 beden podpory.";
			pauText5.text = "Zůstaň naživu!";
		}
	}
}
