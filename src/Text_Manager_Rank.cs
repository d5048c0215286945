/*
 * Localizes the rank screen, that is the ten ability labels, the medal info box, the awarded
 * banner and the share button, into Czech when the saved language is "czech"; any other value
 * leaves the scene's texts as they are.
 */
using UnityEngine;
using UnityEngine.UI;

public class Text_Manager_Rank : MonoBehaviour {
	string language;
	public Text abilityText1;
	public Text abilityText2;
	public Text abilityText3;
	public Text abilityText4;
	public Text abilityText5;
	public Text abilityText6;
	public Text abilityText7;
	public Text abilityText8;
	public Text abilityText9;
	public Text abilityText10;
	public Text medalInfoboxText;
	public Text awardedText;
	public Text shareText;

	void Start () {
		language = PlayerPrefs.GetString ("language");
		// Only this single exact value is handled; every assigned field must be set in the scene,
		// since all of them are written whenever this branch runs.
		if (language == "czech") {
			abilityText1.text = "Rychlost pohybu";
			abilityText2.text = "Rychlost míření";
			abilityText3.text = "Nabití 75mm kanónu";
			abilityText4.text = "Nabití HE municí";
			abilityText5.text = "Kadence AP munice";
			abilityText6.text = "Nabití plamenometu";
			abilityText7.text = "Cyklus opravy";
			abilityText8.text = "Cyklus umístění miny";
			abilityText9.text = "Cyklus umístění pasti";
			abilityText10.text = "Cyklus náletu";
			awardedText.text = "VYZNAMENÁN!";
			shareText.text = "UKAŽ VYZNAMENÁNÍ!";
			medalInfoboxText.text = "Získávej medaile v bitvách a misích!\nVyužij z nich bonusy pro rychlejší postup.";
		}
	}
}
