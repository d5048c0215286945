/*
 * Replaces the First Fire mission 8 victory, defeat and pause-menu texts with Czech strings when
 * PlayerPrefs holds "czech" as the language; otherwise they stay unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class Text_Manager_Op01M08 : MonoBehaviour {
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
			pauText1.text = "Operace FIRST FIRE - Mise 8";
			pauText2.text = "Zasáhni 10 tanků do munice.";
			pauText3.text = "Zůstaň naživu bez poškození.\nZnič alespoň 60 tanků.";
			pauText4.text = "Zůstaň naživu bez poškození.";
			pauText5.text = "Zůstaň naživu!";
		}
	}
}
