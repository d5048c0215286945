/*
 * Localizes the battle-selection screen and clears the lock hints of battlefields the player has
 * unlocked. When the saved language is "czech", titles and hint texts are replaced; otherwise the
 * texts set in the scene remain.
 */
using UnityEngine;
using UnityEngine.UI;

public class Text_Manager_Battles : MonoBehaviour {
	string language;
	public Text titleText;
	public Text battleTitle0;
	public Text battleText0;
	public Text battleTitle1;
	public Text battleText1;
	public Text battleTitle2;
	public Text battleText2;
	public Text battleTitle3;
	public Text battleText3;
	public Text battleTitle4;
	public Text battleText4;
	public Text battleTitle5;
	public Text battleText5;

	void Start () {
		language = PlayerPrefs.GetString ("language");
		if (language == "czech") {
			titleText.text = "BITVY";
			battleTitle0.text = "Náhodná bitva";
			battleText0.text = string.Empty;
			battleTitle1.text = "Vesnice";
			battleText1.text = string.Empty;
			battleTitle2.text = "Poušťní bouře";
			battleText2.text = "Dokonči 4 misi operace First Fire a odemkni tohle bitevní pole.";
			battleTitle3.text = "Zimní pevnost";
			battleText3.text = "Dokonči 8 misi operace First Fire a odemkni tohle bitevní pole.";
			battleTitle4.text = "Továrna";
			battleText4.text = "Dokonči 12 misi operace First Fire a odemkni tohle bitevní pole.";
		}

		// PlayerPrefs.GetInt returns 0 for a missing key, so an unplayed mission keeps its hint; a
		// stored value above 1 clears the hint whatever the language.
		if (PlayerPrefs.GetInt ("Op01M04") > 1) {
			battleText2.text = string.Empty; 
		}
		if (PlayerPrefs.GetInt ("Op01M08") > 1) {
			battleText3.text = string.Empty; 
		}
		if (PlayerPrefs.GetInt ("Op01M12") > 1) {
			battleText4.text = string.Empty; 
		}
		battleText5.text = string.Empty;
	}
}
