using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The rare-crate counter of a battle on "Ingame RCrates": a rare crate picked up is stored in
/// "Rarecrates", counted on the HUD and signalled by the crate icon's pulse.
/// </summary>
public class Ingame_RCrates : MonoBehaviour {

	public Text cratesText;
	public GameObject crateSignal;
	private int newCrates;

	public void IndicateNewCrate (Vector3 position) {
		PlayerPrefs.SetInt("Rarecrates", PlayerPrefs.GetInt("Rarecrates") + 1);
		newCrates++;
		cratesText.text = "+" + newCrates;
		crateSignal.GetComponent<Crate_Signal>().doSignal = true;
	}
}
