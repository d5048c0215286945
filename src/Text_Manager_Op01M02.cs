/*
 * Fills in the Czech victory, defeat and pause texts for First Fire mission 2 when the saved
 * language is "czech"; otherwise the scene's texts stay. The \n in the strings breaks them into
 * lines.
 */
using UnityEngine;
using UnityEngine.UI;

public class Text_Manager_Op01M02 : MonoBehaviour {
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
			pauText1.text = "Operace FIRST FIRE - Mise 2";
			pauText2.text = "Označ místo dopadu tvých granátů.\nPotvrď výstřel tapnutím na železnici.\nDoraz čtyři poškozené tanky.";
			pauText3.text = "Zůstaň naživu bez poškození.\nZasáhni všechny tanky do munice.";
			pauText4.text = "Zůstaň naživu bez poškození.\nZasáhni alespoň jednou munici tanku.";
			pauText5.text = "Zůstaň naživu!";
		}
	}
}
