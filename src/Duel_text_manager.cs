/*
 * Fills two UI texts with the duel screen's title and notice: Czech when the stored language is
 * czech, English for any other or missing value.
 */
using UnityEngine;
using UnityEngine.UI;

public class Duel_text_manager : MonoBehaviour {
	string language;
	public Text duelText1;
	public Text duelText2;

	void Start () {
		language = PlayerPrefs.GetString("language");
	}
	
	/// <summary>
	/// Both texts are rewritten every frame, but the language is read only once in Start, so a
	/// changed preference shows only after the component restarts.
	/// </summary>
	void Update () {
		if(language == "czech"){
			duelText1.text = "Souboj";
			duelText2.text = "Na možnosti soubojů se pracuje. Pokud se vám líbí nápad bojovat hráč proti hráči, podpořte prosím vývoj. Díky moc.";
		}else{
			duelText1.text = "Duel";
			duelText2.text = "Duel is under development. Please support me if you like the idea about the battles Player versus Player. Thank you very much.";
		}
	}
}
