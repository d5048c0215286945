/*
 * Replaces the crate screen's hint, button and sapper-recruit texts with Czech strings when the
 * saved language is "czech"; for any other value, or when no language is saved, the scene's own
 * texts stay.
 */
using UnityEngine;
using UnityEngine.UI;

public class Text_Manager_Crates : MonoBehaviour {
	string language;
	public Text hintText1;
	public Text hintText2;
	public Text buttonText1;
	public Text buttonText2;
	public Text buttonText3;
	public Text buttonText4;
	public Text sapperInfoTitle;
	public Text sapperInfoText;
	public Text buttonSapper;


	void Start () {
		language = PlayerPrefs.GetString ("language");
		if (language == "czech") {
			hintText1.text = "TIP";
			hintText2.text = "Používej explosivní (HE) munici, miny a plamenomet v bitvách a misích. Sbírej pak vzácné bedny ze zničených vozidel.";
			buttonText1.text = "Otevři po shlédnutí propagandy";
			buttonText2.text = "Naverbuj ženistu a otvírej okamžitě";
			// buttonText3 is blanked here, while buttonText4 is never changed.
			buttonText3.text = string.Empty;
			buttonSapper.text = "Otevři bednu!";
			sapperInfoTitle.text = "NAVERBUJ ŽENISTU";
			sapperInfoText.text = "V obchodě můžeš naverbovat ženistu. Ten potom bude otvírat tvé vzácné bedny okamžitě a navždy.";
		}
	}
}
