/*
 * Each frame, this script asks a RankClass component for an array of bonus codes and a position,
 * then turns the code at index 4 into one of six reward icons with a kind, a quantity and an "Nx"
 * label. If that code is still 0, a random code from 1 to 40 is drawn first. The shown icon's
 * button is made clickable only when the saved total score is above RankClass's activation
 * threshold for this slot and the saved rank-bonus string has a high enough character at the given
 * position. The kind and quantity are left in public fields for other code to read.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives one bonus icon slot (index 4) from RankClass data and PlayerPrefs. Start and Update both
/// call SetBonus, so the icon, label and button state are rebuilt on every frame.
/// </summary>
public class Bonus_Icon_4 : MonoBehaviour {

	/// <summary>
	/// Amount of the selected bonus, equal to the number in the label. SetBonus sets it from the
	/// code. If the code is outside 1 to 40, it keeps its previous value.
	/// </summary>
	public int bonusQuantity;
	/// <summary>
	/// bonusKind is one of "Dogtags", "RareCrates", "75mm", "HE", "AP" or "Flames".
	/// rankBonusesStatus is a copy of the stored "RankBonus" string, read once in Start. SetBonus
	/// does not read this copy; it reads PlayerPrefs directly every call.
	/// </summary>
	public string bonusKind, rankBonusesStatus;
	/// <summary>
	/// The six icon objects. For every code from 1 to 40, exactly one of them is active. Each needs
	/// a Button component, because the active one has its interactable flag set on every call.
	/// </summary>
	public GameObject icoDogtags, icoRareCrates, ico75mm, icoHE, icoAP, icoFlames;
	/// <summary>
	/// Shows the quantity followed by "x", for example "12x" for a quantity of 12.
	/// </summary>
	public Text icoText;
	/// <summary>
	/// Must carry a RankClass component. SetBonus looks that component up several times per call
	/// instead of caching it.
	/// </summary>
	public GameObject rankClass;

	/// <summary>
	/// Bonus codes from RankClass. Only the entry at index nrOfIco is read or written here.
	/// </summary>
	private int[] rankBonus;
	/// <summary>
	/// Index into the stored "RankBonus" string. The character at this index is one half of the
	/// unlock check.
	/// </summary>
	private int rankBonusPosition;    
	/// <summary>
	/// Slot number with three uses: the array index, the argument to PointsForActivate, and the
	/// character threshold 47 + 4 = 51.
	/// </summary>
	private int nrOfIco = 4; 

	// Use this for initialization
	void Start () {

		// Sets up the icon at start. SetBonus does not use rankBonusesStatus, so reading that
		// field afterwards does not change the result.
		SetBonus ();
		// When the key is missing, this falls back to eighteen '0' characters. Only this field
		// uses the fallback; the reads inside SetBonus pass no default.
		rankBonusesStatus = PlayerPrefs.GetString ("RankBonus", "000000000000000000");


	}

	// Update is called once per frame
	void Update () {

		// Re-evaluated every frame, so a new total score, a changed stored string or new RankClass
		// data shows up on the next frame without any explicit refresh call.
		SetBonus ();

	}

	/// <summary>
	/// Reads the code for slot nrOfIco and maps it through a chain of forty independent if
	/// statements. Only one can match, because each tests a different value. Each matching branch
	/// shows one icon and hides the other five, then sets bonusKind, bonusQuantity and the label.
	/// Last, it sets the shown icon's interactable flag from the score and rank-string check. A
	/// code outside 1 to 40 matches nothing, so the previous frame's icons, kind, quantity and
	/// label stay as they were.
	/// </summary>
	public void SetBonus () {

		// Fetched again on every call, so this field always reflects what RankClass returns now,
		// not an earlier snapshot.
		rankBonus = rankClass.GetComponent<RankClass> ().GetRankBonus ();
		// Read on every call as well. It must be a valid index into the stored "RankBonus" string
		// used in the unlock check below.
		rankBonusPosition = rankClass.GetComponent<RankClass> ().GetRankPosition ();

		// Skips arrays of length 0 or 1. Reading index nrOfIco still needs the array to hold at
		// least five entries.
		if (rankBonus.Length>1) {

			// A code of 0 means no bonus has been picked for this slot yet.
			if (rankBonus[nrOfIco]==0) {
				// The integer Random.Range excludes its upper bound, so this yields 1 to 40
				// inclusive with equal odds, and every possible result matches one branch below.
				// The pick is stored in rankBonus, but that field is replaced from RankClass at
				// the start of the next call.
				rankBonus [nrOfIco] = Random.Range (1, 41); 
			}

			// Codes 1 to 5 give Dogtags with a quantity equal to the code. For example, code 3
			// shows the Dogtags icon with the label "3x".
			if (rankBonus[nrOfIco]==1) {
				// Turning the other five icons off makes sure a change of code never leaves two
				// icons visible at once.
				icoDogtags.SetActive (true);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind="Dogtags";
				bonusQuantity=1;
				icoText.text = "1x";

				// Unlock test. The saved TotalScore (0 if missing) must be strictly greater than
				// PointsForActivate(4). The character at rankBonusPosition is compared by its
				// UTF-16 code against 51. Since '0' is 48, only '4' or higher passes: '5' (53)
				// unlocks the button, while '3' (51) does not. With the eighteen-'0' fallback
				// string, the character test fails.
				if (PlayerPrefs.GetInt("TotalScore")>rankClass.GetComponent<RankClass> ().PointsForActivate(nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					// Only the visible icon's button is updated. The hidden icons keep whatever
					// flag they had, and the flag is set fresh whenever their branch runs.
					icoDogtags.GetComponent<Button> ().interactable = true;
				} else {
					icoDogtags.GetComponent<Button> ().interactable = false;
				}
			}

			// Codes 2 to 5 repeat the pattern of code 1 and differ only in quantity and label.
			if (rankBonus[nrOfIco]==2) {
				icoDogtags.SetActive (true);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind="Dogtags";
				bonusQuantity=2;
				icoText.text = "2x";

				if (PlayerPrefs.GetInt("TotalScore")>rankClass.GetComponent<RankClass> ().PointsForActivate(nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoDogtags.GetComponent<Button> ().interactable = true;
				} else {
					icoDogtags.GetComponent<Button> ().interactable = false;
				}
			}

			if (rankBonus[nrOfIco]==3) {
				icoDogtags.SetActive (true);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind="Dogtags";
				bonusQuantity=3;
				icoText.text = "3x";

				if (PlayerPrefs.GetInt("TotalScore")>rankClass.GetComponent<RankClass> ().PointsForActivate(nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoDogtags.GetComponent<Button> ().interactable = true;
				} else {
					icoDogtags.GetComponent<Button> ().interactable = false;
				}
			}

			if (rankBonus[nrOfIco]==4) {
				icoDogtags.SetActive (true);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind="Dogtags";
				bonusQuantity=4;
				icoText.text = "4x";

				if (PlayerPrefs.GetInt("TotalScore")>rankClass.GetComponent<RankClass> ().PointsForActivate(nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoDogtags.GetComponent<Button> ().interactable = true;
				} else {
					icoDogtags.GetComponent<Button> ().interactable = false;
				}
			}

			if (rankBonus[nrOfIco]==5) {
				icoDogtags.SetActive (true);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind="Dogtags";
				bonusQuantity=5;
				icoText.text = "5x";

				if (PlayerPrefs.GetInt("TotalScore")>rankClass.GetComponent<RankClass> ().PointsForActivate(nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoDogtags.GetComponent<Button> ().interactable = true;
				} else {
					icoDogtags.GetComponent<Button> ().interactable = false;
				}
			}

			// Codes 6 to 10 give RareCrates with a quantity of code minus 5. For example, code 8
			// gives 3 and the label "3x".
			if (rankBonus[nrOfIco]==6) {
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (true);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind="RareCrates";
				bonusQuantity=1;
				icoText.text = "1x";

				if (PlayerPrefs.GetInt("TotalScore")>rankClass.GetComponent<RankClass> ().PointsForActivate(nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoRareCrates.GetComponent<Button> ().interactable = true;
				} else {
					icoRareCrates.GetComponent<Button> ().interactable = false;
				}
			}

			if (rankBonus[nrOfIco]==7) {
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (true);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind="RareCrates";
				bonusQuantity=2;
				icoText.text = "2x";

				if (PlayerPrefs.GetInt("TotalScore")>rankClass.GetComponent<RankClass> ().PointsForActivate(nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoRareCrates.GetComponent<Button> ().interactable = true;
				} else {
					icoRareCrates.GetComponent<Button> ().interactable = false;
				}
			}

			if (rankBonus[nrOfIco]==8) {
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (true);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind="RareCrates";
				bonusQuantity=3;
				icoText.text = "3x";

				if (PlayerPrefs.GetInt("TotalScore")>rankClass.GetComponent<RankClass> ().PointsForActivate(nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoRareCrates.GetComponent<Button> ().interactable = true;
				} else {
					icoRareCrates.GetComponent<Button> ().interactable = false;
				}
			}

			if (rankBonus[nrOfIco]==9) {
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (true);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind="RareCrates";
				bonusQuantity=4;
				icoText.text = "4x";

				if (PlayerPrefs.GetInt("TotalScore")>rankClass.GetComponent<RankClass> ().PointsForActivate(nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoRareCrates.GetComponent<Button> ().interactable = true;
				} else {
					icoRareCrates.GetComponent<Button> ().interactable = false;
				}
			}

			if (rankBonus[nrOfIco]==10) {
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (true);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind="RareCrates";
				bonusQuantity=5;
				icoText.text = "5x";

				if (PlayerPrefs.GetInt("TotalScore")>rankClass.GetComponent<RankClass> ().PointsForActivate(nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoRareCrates.GetComponent<Button> ().interactable = true;
				} else {
					icoRareCrates.GetComponent<Button> ().interactable = false;
				}
			}

			// Codes 11 to 13 give 75mm with quantities 10, 12 and 14, that is 10 + 2 × (code −
			// 11). For example, code 12 gives "12x".
			if (rankBonus[nrOfIco]==11) {
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (true);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind="75mm";
				bonusQuantity=10;
				icoText.text = "10x";

				if (PlayerPrefs.GetInt("TotalScore")>rankClass.GetComponent<RankClass> ().PointsForActivate(nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					ico75mm.GetComponent<Button> ().interactable = true;
				} else {
					ico75mm.GetComponent<Button> ().interactable = false;
				}
			}

			if (rankBonus[nrOfIco]==12) {
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (true);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind="75mm";
				bonusQuantity=12;
				icoText.text = "12x";

				if (PlayerPrefs.GetInt("TotalScore")>rankClass.GetComponent<RankClass> ().PointsForActivate(nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					ico75mm.GetComponent<Button> ().interactable = true;
				} else {
					ico75mm.GetComponent<Button> ().interactable = false;
				}
			}

			if (rankBonus[nrOfIco]==13) {
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (true);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind="75mm";
				bonusQuantity=14;
				icoText.text = "14x";

				if (PlayerPrefs.GetInt("TotalScore")>rankClass.GetComponent<RankClass> ().PointsForActivate(nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					ico75mm.GetComponent<Button> ().interactable = true;
				} else {
					ico75mm.GetComponent<Button> ().interactable = false;
				}
			}

			// Codes 14 to 16 give HE with a quantity of code minus 13. For example, code 15 gives
			// 2.
			if (rankBonus[nrOfIco]==14) {
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (true);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind="HE";
				bonusQuantity=1;
				icoText.text = "1x";

				if (PlayerPrefs.GetInt("TotalScore")>rankClass.GetComponent<RankClass> ().PointsForActivate(nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoHE.GetComponent<Button> ().interactable = true;
				} else {
					icoHE.GetComponent<Button> ().interactable = false;
				}
			}

			if (rankBonus[nrOfIco]==15) {
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (true);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind="HE";
				bonusQuantity=2;
				icoText.text = "2x";

				if (PlayerPrefs.GetInt("TotalScore")>rankClass.GetComponent<RankClass> ().PointsForActivate(nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoHE.GetComponent<Button> ().interactable = true;
				} else {
					icoHE.GetComponent<Button> ().interactable = false;
				}
			}

			if (rankBonus[nrOfIco]==16) {
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (true);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind="HE";
				bonusQuantity=3;
				icoText.text = "3x";

				if (PlayerPrefs.GetInt("TotalScore")>rankClass.GetComponent<RankClass> ().PointsForActivate(nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoHE.GetComponent<Button> ().interactable = true;
				} else {
					icoHE.GetComponent<Button> ().interactable = false;
				}
			}

			// Codes 17 to 19 give AP with quantities 8, 12 and 16, that is 4 × (code − 15). For
			// example, code 18 gives "12x".
			if (rankBonus[nrOfIco]==17) {
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (true);
				icoFlames.SetActive (false);
				bonusKind="AP";
				bonusQuantity=8;
				icoText.text = "8x";

				if (PlayerPrefs.GetInt("TotalScore")>rankClass.GetComponent<RankClass> ().PointsForActivate(nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoAP.GetComponent<Button> ().interactable = true;
				} else {
					icoAP.GetComponent<Button> ().interactable = false;
				}
			}

			if (rankBonus[nrOfIco]==18) {
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (true);
				icoFlames.SetActive (false);
				bonusKind="AP";
				bonusQuantity=12;
				icoText.text = "12x";

				if (PlayerPrefs.GetInt("TotalScore")>rankClass.GetComponent<RankClass> ().PointsForActivate(nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoAP.GetComponent<Button> ().interactable = true;
				} else {
					icoAP.GetComponent<Button> ().interactable = false;
				}
			}

			if (rankBonus[nrOfIco]==19) {
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (true);
				icoFlames.SetActive (false);
				bonusKind="AP";
				bonusQuantity=16;
				icoText.text = "16x";

				if (PlayerPrefs.GetInt("TotalScore")>rankClass.GetComponent<RankClass> ().PointsForActivate(nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoAP.GetComponent<Button> ().interactable = true;
				} else {
					icoAP.GetComponent<Button> ().interactable = false;
				}
			}

			// Code 20 is the only lower code for Flames and gives a quantity of 1.
			if (rankBonus[nrOfIco]==20) {
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (true);
				bonusKind="Flames";
				bonusQuantity=1;
				icoText.text = "1x";

				if (PlayerPrefs.GetInt("TotalScore")>rankClass.GetComponent<RankClass> ().PointsForActivate(nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoFlames.GetComponent<Button> ().interactable = true;
				} else {
					icoFlames.GetComponent<Button> ().interactable = false;
				}
			}

			// Codes 21 to 25 give Dogtags again, in larger amounts: 5 × (code − 19), so 10, 15,
			// 20, 25 and 30. For example, code 23 gives "20x".
			if (rankBonus[nrOfIco]==21) {
				icoDogtags.SetActive (true);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind="Dogtags";
				bonusQuantity=10;
				icoText.text = "10x";

				if (PlayerPrefs.GetInt("TotalScore")>rankClass.GetComponent<RankClass> ().PointsForActivate(nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoDogtags.GetComponent<Button> ().interactable = true;
				} else {
					icoDogtags.GetComponent<Button> ().interactable = false;
				}
			}

			if (rankBonus[nrOfIco]==22) {
				icoDogtags.SetActive (true);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind="Dogtags";
				bonusQuantity=15;
				icoText.text = "15x";

				if (PlayerPrefs.GetInt("TotalScore")>rankClass.GetComponent<RankClass> ().PointsForActivate(nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoDogtags.GetComponent<Button> ().interactable = true;
				} else {
					icoDogtags.GetComponent<Button> ().interactable = false;
				}
			}

			if (rankBonus[nrOfIco]==23) {
				icoDogtags.SetActive (true);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind="Dogtags";
				bonusQuantity=20;
				icoText.text = "20x";

				if (PlayerPrefs.GetInt("TotalScore")>rankClass.GetComponent<RankClass> ().PointsForActivate(nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoDogtags.GetComponent<Button> ().interactable = true;
				} else {
					icoDogtags.GetComponent<Button> ().interactable = false;
				}
			}

			if (rankBonus[nrOfIco]==24) {
				icoDogtags.SetActive (true);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind="Dogtags";
				bonusQuantity=25;
				icoText.text = "25x";

				if (PlayerPrefs.GetInt("TotalScore")>rankClass.GetComponent<RankClass> ().PointsForActivate(nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoDogtags.GetComponent<Button> ().interactable = true;
				} else {
					icoDogtags.GetComponent<Button> ().interactable = false;
				}
			}

			if (rankBonus[nrOfIco]==25) {
				icoDogtags.SetActive (true);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind="Dogtags";
				bonusQuantity=30;
				icoText.text = "30x";

				if (PlayerPrefs.GetInt("TotalScore")>rankClass.GetComponent<RankClass> ().PointsForActivate(nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoDogtags.GetComponent<Button> ().interactable = true;
				} else {
					icoDogtags.GetComponent<Button> ().interactable = false;
				}
			}

			// Codes 26 to 30 give RareCrates with a quantity of code minus 20, continuing from the
			// 1 to 5 range of codes 6 to 10. For example, code 28 gives 8.
			if (rankBonus[nrOfIco]==26) {
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (true);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind="RareCrates";
				bonusQuantity=6;
				icoText.text = "6x";

				if (PlayerPrefs.GetInt("TotalScore")>rankClass.GetComponent<RankClass> ().PointsForActivate(nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoRareCrates.GetComponent<Button> ().interactable = true;
				} else {
					icoRareCrates.GetComponent<Button> ().interactable = false;
				}
			}

			if (rankBonus[nrOfIco]==27) {
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (true);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind="RareCrates";
				bonusQuantity=7;
				icoText.text = "7x";

				if (PlayerPrefs.GetInt("TotalScore")>rankClass.GetComponent<RankClass> ().PointsForActivate(nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoRareCrates.GetComponent<Button> ().interactable = true;
				} else {
					icoRareCrates.GetComponent<Button> ().interactable = false;
				}
			}

			if (rankBonus[nrOfIco]==28) {
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (true);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind="RareCrates";
				bonusQuantity=8;
				icoText.text = "8x";

				if (PlayerPrefs.GetInt("TotalScore")>rankClass.GetComponent<RankClass> ().PointsForActivate(nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoRareCrates.GetComponent<Button> ().interactable = true;
				} else {
					icoRareCrates.GetComponent<Button> ().interactable = false;
				}
			}

			if (rankBonus[nrOfIco]==29) {
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (true);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind="RareCrates";
				bonusQuantity=9;
				icoText.text = "9x";

				if (PlayerPrefs.GetInt("TotalScore")>rankClass.GetComponent<RankClass> ().PointsForActivate(nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoRareCrates.GetComponent<Button> ().interactable = true;
				} else {
					icoRareCrates.GetComponent<Button> ().interactable = false;
				}
			}

			if (rankBonus[nrOfIco]==30) {
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (true);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind="RareCrates";
				bonusQuantity=10;
				icoText.text = "10x";

				if (PlayerPrefs.GetInt("TotalScore")>rankClass.GetComponent<RankClass> ().PointsForActivate(nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoRareCrates.GetComponent<Button> ().interactable = true;
				} else {
					icoRareCrates.GetComponent<Button> ().interactable = false;
				}
			}

			// Codes 31 to 33 give 75mm with quantities 10 × (code − 29), so 20, 30 and 40.
			if (rankBonus[nrOfIco]==31) {
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (true);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind="75mm";
				bonusQuantity=20;
				icoText.text = "20x";

				if (PlayerPrefs.GetInt("TotalScore")>rankClass.GetComponent<RankClass> ().PointsForActivate(nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					ico75mm.GetComponent<Button> ().interactable = true;
				} else {
					ico75mm.GetComponent<Button> ().interactable = false;
				}
			}

			if (rankBonus[nrOfIco]==32) {
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (true);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind="75mm";
				bonusQuantity=30;
				icoText.text = "30x";

				if (PlayerPrefs.GetInt("TotalScore")>rankClass.GetComponent<RankClass> ().PointsForActivate(nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					ico75mm.GetComponent<Button> ().interactable = true;
				} else {
					ico75mm.GetComponent<Button> ().interactable = false;
				}
			}

			if (rankBonus[nrOfIco]==33) {
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (true);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind="75mm";
				bonusQuantity=40;
				icoText.text = "40x";

				if (PlayerPrefs.GetInt("TotalScore")>rankClass.GetComponent<RankClass> ().PointsForActivate(nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					ico75mm.GetComponent<Button> ().interactable = true;
				} else {
					ico75mm.GetComponent<Button> ().interactable = false;
				}
			}

			// Codes 34 to 36 give HE with quantities 5 × (code − 33), so 5, 10 and 15.
			if (rankBonus[nrOfIco]==34) {
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (true);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind="HE";
				bonusQuantity=5;
				icoText.text = "5x";

				if (PlayerPrefs.GetInt("TotalScore")>rankClass.GetComponent<RankClass> ().PointsForActivate(nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoHE.GetComponent<Button> ().interactable = true;
				} else {
					icoHE.GetComponent<Button> ().interactable = false;
				}
			}

			if (rankBonus[nrOfIco]==35) {
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (true);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind="HE";
				bonusQuantity=10;
				icoText.text = "10x";

				if (PlayerPrefs.GetInt("TotalScore")>rankClass.GetComponent<RankClass> ().PointsForActivate(nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoHE.GetComponent<Button> ().interactable = true;
				} else {
					icoHE.GetComponent<Button> ().interactable = false;
				}
			}

			if (rankBonus[nrOfIco]==36) {
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (true);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind="HE";
				bonusQuantity=15;
				icoText.text = "15x";

				if (PlayerPrefs.GetInt("TotalScore")>rankClass.GetComponent<RankClass> ().PointsForActivate(nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoHE.GetComponent<Button> ().interactable = true;
				} else {
					icoHE.GetComponent<Button> ().interactable = false;
				}
			}

			// Codes 37 to 39 give AP with quantities 20 × (code − 36), so 20, 40 and 60. For
			// example, code 38 gives "40x".
			if (rankBonus[nrOfIco]==37) {
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (true);
				icoFlames.SetActive (false);
				bonusKind="AP";
				bonusQuantity=20;
				icoText.text = "20x";

				if (PlayerPrefs.GetInt("TotalScore")>rankClass.GetComponent<RankClass> ().PointsForActivate(nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoAP.GetComponent<Button> ().interactable = true;
				} else {
					icoAP.GetComponent<Button> ().interactable = false;
				}
			}

			if (rankBonus[nrOfIco]==38) {
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (true);
				icoFlames.SetActive (false);
				bonusKind="AP";
				bonusQuantity=40;
				icoText.text = "40x";

				if (PlayerPrefs.GetInt("TotalScore")>rankClass.GetComponent<RankClass> ().PointsForActivate(nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoAP.GetComponent<Button> ().interactable = true;
				} else {
					icoAP.GetComponent<Button> ().interactable = false;
				}
			}

			if (rankBonus[nrOfIco]==39) {
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (true);
				icoFlames.SetActive (false);
				bonusKind="AP";
				bonusQuantity=60;
				icoText.text = "60x";

				if (PlayerPrefs.GetInt("TotalScore")>rankClass.GetComponent<RankClass> ().PointsForActivate(nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoAP.GetComponent<Button> ().interactable = true;
				} else {
					icoAP.GetComponent<Button> ().interactable = false;
				}
			}

			// Code 40 is the highest value Random.Range(1, 41) can return. It gives Flames with a
			// quantity of 3.
			if (rankBonus[nrOfIco]==40) {
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (true);
				bonusKind="Flames";
				bonusQuantity=3;
				icoText.text = "3x";

				if (PlayerPrefs.GetInt("TotalScore")>rankClass.GetComponent<RankClass> ().PointsForActivate(nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoFlames.GetComponent<Button> ().interactable = true;
				} else {
					icoFlames.GetComponent<Button> ().interactable = false;
				}
			}
		}
	}
}
