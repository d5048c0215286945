/*
 * Shows one rank-bonus slot on screen. Each frame it fetches bonus codes from a RankClass
 * component and takes the entry at index nrOfIco. That code, from 1 to 40, is mapped to one of six
 * reward icons and a quantity label, and a code of 0 is first replaced by a random code. A
 * matching branch shows its icon, hides the other five, and records the reward kind and amount in
 * public fields. The shown icon's Button becomes clickable only when the saved total score is
 * above the slot's activation points and this slot's character in the saved "RankBonus" string is
 * high enough.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

/// <summary>
/// Start and Update both call SetBonus, so the icon, label and button state are rebuilt every frame
/// whether or not anything changed.
/// </summary>
public class Bonus_Icon_2 : MonoBehaviour {

	/// <summary>
	/// Amount of the current reward, written only by the branch that matches the code. If the code
	/// matches no branch, it keeps its previous value. Across the 40 codes it ranges from 1 to 60.
	/// </summary>
	public int bonusQuantity;
	/// <summary>
	/// Reward kind set alongside bonusQuantity. It is one of "Dogtags", "RareCrates", "75mm", "HE",
	/// "AP" or "Flames", and keeps its last value when no branch matches.
	/// </summary>
	public string bonusKind;
	/// <summary>
	/// Filled once in Start. SetBonus never reads this field; it reads the "RankBonus" key from
	/// PlayerPrefs again on every check.
	/// </summary>
	public string rankBonusesStatus;

	/// <summary>
	/// The six reward icons. Every matching branch calls SetActive on all six, so each must be
	/// assigned in the Inspector. Each must also carry a Button, because the branch reads
	/// GetComponent&lt;Button&gt;() on the icon it shows and uses the result directly.
	/// </summary>
	public GameObject icoDogtags;
	public GameObject icoRareCrates;
	public GameObject ico75mm;
	public GameObject icoHE;
	public GameObject icoAP;
	public GameObject icoFlames;
	/// <summary>
	/// Receives the quantity as text with an "x" suffix. For example, code 18 writes "12x", and
	/// code 39 writes "60x".
	/// </summary>
	public Text icoText;
	/// <summary>
	/// Object holding the RankClass component. SetBonus looks that component up twice at the start
	/// of each call and once more inside the matched branch's condition.
	/// </summary>
	public GameObject rankClass;

    /// <summary>
    /// All slot codes as returned by RankClass.GetRankBonus on the latest call. Only the element at
    /// index nrOfIco is read or written here.
    /// </summary>
    private int[] rankBonus;
	/// <summary>
	/// Index into the saved "RankBonus" string, taken from RankClass.GetRankPosition on each call.
	/// The character at this index gates whether the shown button is clickable.
	/// </summary>
	private int rankBonusPosition;
	/// <summary>
	/// Slot number for this component. It fixes the rankBonus index that is read, the argument
	/// passed to PointsForActivate, and the character threshold 47 + 2 = 49 used in every unlock
	/// check.
	/// </summary>
	private int nrOfIco = 2;

	// Use this for initialization
	void Start () {
		// Runs before rankBonusesStatus is loaded on the next line. SetBonus does not use that
		// field, so this order does not affect the first frame's result.
		SetBonus();
        // The default string of zeros is returned only when the key has never been saved.
        // Otherwise the stored string comes back unchanged.
        rankBonusesStatus = PlayerPrefs.GetString("RankBonus", "000000000000000000");
    }

	// Update is called once per frame
	void Update () {
		// Refreshing every frame means a change in rank, TotalScore or the saved string shows up
		// on the next frame. The cost is repeating all the component lookups and PlayerPrefs reads
		// each frame.
		SetBonus ();
	}

	/// <summary>
	/// Reads the current codes and rank position from RankClass, resolves this slot's code (drawing
	/// one if it is 0), and then runs the matching branch. That branch sets the visible icon, the
	/// label, bonusKind, bonusQuantity and the shown button's interactable flag. Public, so other
	/// code can force a refresh.
	/// </summary>
	public void SetBonus(){
		// The array is fetched fresh each call. The random draw below writes into whatever array
		// this call returned, and the next frame reads whatever GetRankBonus returns then.
		rankBonus = rankClass.GetComponent<RankClass> ().GetRankBonus ();
		// Position within the saved "RankBonus" string. Every unlock check below indexes that
		// string here, so the string must be at least rankBonusPosition + 1 characters long, or
		// the indexer throws.
		rankBonusPosition = rankClass.GetComponent<RankClass> ().GetRankPosition ();

        // Arrays with zero or one entries skip the whole mapping. Icons, label and fields then
        // stay as the last successful call left them.
        if (rankBonus.Length > 1) {

			// A code of 0 means the slot has no reward chosen yet. It is replaced before the
			// branch tests, so the same call already shows the drawn reward.
			if (rankBonus [nrOfIco] == 0) {
				// The int overload of Random.Range excludes its maximum, so this draws 1 to 40,
				// one value for each branch below. By count of codes, Dogtags and RareCrates have
				// 10 each (25% apiece), 75mm, HE and AP have 6 each (15%), and Flames has 2 (5%).
				rankBonus [nrOfIco] = UnityEngine.Random.Range (1, 41);
			}
			// The branches are separate ifs, not else-ifs, but each tests a different value, so at
			// most one runs. Negative codes or codes above 40 match nothing and leave the previous
			// frame's display untouched.
			if (rankBonus [nrOfIco] == 1) { // 1x Dogtags
				// Every branch writes all six SetActive flags, not just the new one. Switching
				// from, say, an HE code to a Dogtags code therefore never leaves two icons
				// visible.
				icoDogtags.SetActive (true);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				// These two fields are the data-side result of the mapping. The label text below
				// only repeats bonusQuantity with an "x" suffix.
				bonusKind = "Dogtags";
				bonusQuantity = 1;
				icoText.text = "1x"; 

				// Two tests must both pass. First, TotalScore (0 if never saved) must be strictly
				// greater than PointsForActivate(2); if that returned 500, a score of 500 fails
				// and 501 passes. Second, the saved character is compared as a UTF-16 code against
				// 49, the code of '1'. So '2' (50) or any higher digit passes, while '0' or '1'
				// fails.
				if (PlayerPrefs.GetInt ("TotalScore") > rankClass.GetComponent<RankClass> ().PointsForActivate (nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					// Only the visible icon's Button is updated. The five hidden icons keep
					// whatever interactable flag they had from earlier frames.
					icoDogtags.GetComponent<Button> ().interactable = true;
				} else {
					// The icon stays visible with its label even when locked; only clicking is
					// disabled.
					icoDogtags.GetComponent<Button> ().interactable = false;
				}
			}
			// Codes 1 to 5 cover Dogtags quantities 1 to 5, so code n gives n tags. Codes 21 to 25
			// continue the Dogtags range at larger amounts.
			if (rankBonus [nrOfIco] == 2) { // 2x Dogtags
				icoDogtags.SetActive (true);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind = "Dogtags";
				bonusQuantity = 2;
				icoText.text = "2x"; 

				if (PlayerPrefs.GetInt ("TotalScore") > rankClass.GetComponent<RankClass> ().PointsForActivate (nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoDogtags.GetComponent<Button> ().interactable = true;
				} else {
					icoDogtags.GetComponent<Button> ().interactable = false;
				}
			}
			if (rankBonus [nrOfIco] == 3) { // 3x Dogtags
				icoDogtags.SetActive (true);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind = "Dogtags";
				bonusQuantity = 3;
				icoText.text = "3x"; 

				if (PlayerPrefs.GetInt ("TotalScore") > rankClass.GetComponent<RankClass> ().PointsForActivate (nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoDogtags.GetComponent<Button> ().interactable = true;
				} else {
					icoDogtags.GetComponent<Button> ().interactable = false;
				}
			}
			if (rankBonus [nrOfIco] == 4) { // 4x Dogtags
				icoDogtags.SetActive (true);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind = "Dogtags";
				bonusQuantity = 4;
				icoText.text = "4x"; 

				if (PlayerPrefs.GetInt ("TotalScore") > rankClass.GetComponent<RankClass> ().PointsForActivate (nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoDogtags.GetComponent<Button> ().interactable = true;
				} else {
					icoDogtags.GetComponent<Button> ().interactable = false;
				}
			}
			// Top of the first Dogtags block. The next block, codes 6 to 10, switches to the
			// RareCrates icon.
			if (rankBonus [nrOfIco] == 5) { // 5x Dogtags
				icoDogtags.SetActive (true);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind = "Dogtags";
				bonusQuantity = 5;
				icoText.text = "5x"; 

				if (PlayerPrefs.GetInt ("TotalScore") > rankClass.GetComponent<RankClass> ().PointsForActivate (nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoDogtags.GetComponent<Button> ().interactable = true;
				} else {
					icoDogtags.GetComponent<Button> ().interactable = false;
				}
			}
			// Codes 6 to 10 map to RareCrates quantities 1 to 5, so quantity equals code minus 5;
			// for example, code 8 gives 3 crates. The button gated is icoRareCrates, not the
			// Dogtags one.
			if (rankBonus [nrOfIco] == 6) { // 1x RareCrates
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (true);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind = "RareCrates";
				bonusQuantity = 1;
				icoText.text = "1x"; 

				if (PlayerPrefs.GetInt ("TotalScore") > rankClass.GetComponent<RankClass> ().PointsForActivate (nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoRareCrates.GetComponent<Button> ().interactable = true;
				} else {
					icoRareCrates.GetComponent<Button> ().interactable = false;
				}
			}
			// Same unlock test as every other branch. Whether a reward is clickable depends only
			// on the slot and score, never on the reward kind or quantity.
			if (rankBonus [nrOfIco] == 7) { // 2x RareCrates
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (true);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind = "RareCrates";
				bonusQuantity = 2;
				icoText.text = "2x"; 

				if (PlayerPrefs.GetInt ("TotalScore") > rankClass.GetComponent<RankClass> ().PointsForActivate (nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoRareCrates.GetComponent<Button> ().interactable = true;
				} else {
					icoRareCrates.GetComponent<Button> ().interactable = false;
				}
			}
			if (rankBonus [nrOfIco] == 8) { // 3x RareCrates
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (true);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind = "RareCrates";
				bonusQuantity = 3;
				icoText.text = "3x"; 

				if (PlayerPrefs.GetInt ("TotalScore") > rankClass.GetComponent<RankClass> ().PointsForActivate (nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoRareCrates.GetComponent<Button> ().interactable = true;
				} else {
					icoRareCrates.GetComponent<Button> ().interactable = false;
				}
			}
			if (rankBonus [nrOfIco] == 9) { // 4x RareCrates
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (true);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind = "RareCrates";
				bonusQuantity = 4;
				icoText.text = "4x"; 

				if (PlayerPrefs.GetInt ("TotalScore") > rankClass.GetComponent<RankClass> ().PointsForActivate (nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoRareCrates.GetComponent<Button> ().interactable = true;
				} else {
					icoRareCrates.GetComponent<Button> ().interactable = false;
				}
			}
			// Last of the small RareCrates codes. Codes 26 to 30 continue at 6 to 10 crates.
			if (rankBonus [nrOfIco] == 10) { // 5x RareCrates
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (true);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind = "RareCrates";
				bonusQuantity = 5;
				icoText.text = "5x"; 

				if (PlayerPrefs.GetInt ("TotalScore") > rankClass.GetComponent<RankClass> ().PointsForActivate (nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoRareCrates.GetComponent<Button> ().interactable = true;
				} else {
					icoRareCrates.GetComponent<Button> ().interactable = false;
				}
			}
			// Codes 11 to 13 map to 75mm at 10, 12 and 14. These steps of 2 do not follow a
			// formula on the code, so each quantity is written out literally.
			if (rankBonus [nrOfIco] == 11) { // 10x 75mm
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (true);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind = "75mm";
				bonusQuantity = 10;
				icoText.text = "10x"; 

				if (PlayerPrefs.GetInt ("TotalScore") > rankClass.GetComponent<RankClass> ().PointsForActivate (nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					ico75mm.GetComponent<Button> ().interactable = true;
				} else {
					ico75mm.GetComponent<Button> ().interactable = false;
				}
			}
			// Middle 75mm code. The label text and bonusQuantity must be changed together if this
			// amount is edited.
			if (rankBonus [nrOfIco] == 12) { // 12x 75mm
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (true);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind = "75mm";
				bonusQuantity = 12;
				icoText.text = "12x"; 

				if (PlayerPrefs.GetInt ("TotalScore") > rankClass.GetComponent<RankClass> ().PointsForActivate (nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					ico75mm.GetComponent<Button> ().interactable = true;
				} else {
					ico75mm.GetComponent<Button> ().interactable = false;
				}
			}
			// Highest of the first 75mm group. The second 75mm group (codes 31 to 33) starts at
			// 20.
			if (rankBonus [nrOfIco] == 13) { // 14x 75mm
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (true);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind = "75mm";
				bonusQuantity = 14;
				icoText.text = "14x"; 

				if (PlayerPrefs.GetInt ("TotalScore") > rankClass.GetComponent<RankClass> ().PointsForActivate (nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					ico75mm.GetComponent<Button> ().interactable = true;
				} else {
					ico75mm.GetComponent<Button> ().interactable = false;
				}
			}
			// Codes 14 to 16 map to HE quantities 1 to 3, so quantity equals code minus 13; for
			// example, code 15 gives 2.
			if (rankBonus [nrOfIco] == 14) { // 1x HE
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (true);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind = "HE";
				bonusQuantity = 1;
				icoText.text = "1x"; 

				if (PlayerPrefs.GetInt ("TotalScore") > rankClass.GetComponent<RankClass> ().PointsForActivate (nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoHE.GetComponent<Button> ().interactable = true;
				} else {
					icoHE.GetComponent<Button> ().interactable = false;
				}
			}
			if (rankBonus [nrOfIco] == 15) { // 2x HE
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (true);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind = "HE";
				bonusQuantity = 2;
				icoText.text = "2x"; 

				if (PlayerPrefs.GetInt ("TotalScore") > rankClass.GetComponent<RankClass> ().PointsForActivate (nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoHE.GetComponent<Button> ().interactable = true;
				} else {
					icoHE.GetComponent<Button> ().interactable = false;
				}
			}
			// Last low HE code. Codes 34 to 36 give larger HE amounts of 5, 10 and 15.
			if (rankBonus [nrOfIco] == 16) { // 3x HE
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (true);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind = "HE";
				bonusQuantity = 3;
				icoText.text = "3x"; 

				if (PlayerPrefs.GetInt ("TotalScore") > rankClass.GetComponent<RankClass> ().PointsForActivate (nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoHE.GetComponent<Button> ().interactable = true;
				} else {
					icoHE.GetComponent<Button> ().interactable = false;
				}
			}
			// Codes 17 to 19 map to AP at 8, 12 and 16, steps of 4, so quantity equals (code minus
			// 15) times 4; for example, code 19 gives 4 × 4 = 16.
			if (rankBonus [nrOfIco] == 17) { // 8x AP
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (true);
				icoFlames.SetActive (false);
				bonusKind = "AP";
				bonusQuantity = 8;
				icoText.text = "8x"; 

				if (PlayerPrefs.GetInt ("TotalScore") > rankClass.GetComponent<RankClass> ().PointsForActivate (nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoAP.GetComponent<Button> ().interactable = true;
				} else {
					icoAP.GetComponent<Button> ().interactable = false;
				}
			}
			if (rankBonus [nrOfIco] == 18) { // 12x AP
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (true);
				icoFlames.SetActive (false);
				bonusKind = "AP";
				bonusQuantity = 12;
				icoText.text = "12x"; 

				if (PlayerPrefs.GetInt ("TotalScore") > rankClass.GetComponent<RankClass> ().PointsForActivate (nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoAP.GetComponent<Button> ().interactable = true;
				} else {
					icoAP.GetComponent<Button> ().interactable = false;
				}
			}
			// Top of the first AP group. The second AP group (codes 37 to 39) jumps to 20, 40 and
			// 60.
			if (rankBonus [nrOfIco] == 19) { // 16x AP
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (true);
				icoFlames.SetActive (false);
				bonusKind = "AP";
				bonusQuantity = 16;
				icoText.text = "16x"; 

				if (PlayerPrefs.GetInt ("TotalScore") > rankClass.GetComponent<RankClass> ().PointsForActivate (nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoAP.GetComponent<Button> ().interactable = true;
				} else {
					icoAP.GetComponent<Button> ().interactable = false;
				}
			}
			// Only codes 20 and 40 show Flames, with 1 and 3 respectively. That makes Flames the
			// rarest kind under the random draw at 2 in 40.
			if (rankBonus [nrOfIco] == 20) { // 1x Flames
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (true);
				bonusKind = "Flames";
				bonusQuantity = 1;
				icoText.text = "1x"; 

				if (PlayerPrefs.GetInt ("TotalScore") > rankClass.GetComponent<RankClass> ().PointsForActivate (nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoFlames.GetComponent<Button> ().interactable = true;
				} else {
					icoFlames.GetComponent<Button> ().interactable = false;
				}
			}
			// Codes 21 to 25 map to Dogtags at 10, 15, 20, 25 and 30, so quantity equals (code
			// minus 19) times 5; for example, code 23 gives 4 × 5 = 20.
			if (rankBonus [nrOfIco] == 21) { // 10x Dogtags
				icoDogtags.SetActive (true);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind = "Dogtags";
				bonusQuantity = 10;
				icoText.text = "10x"; 

				if (PlayerPrefs.GetInt ("TotalScore") > rankClass.GetComponent<RankClass> ().PointsForActivate (nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoDogtags.GetComponent<Button> ().interactable = true;
				} else {
					icoDogtags.GetComponent<Button> ().interactable = false;
				}
			}
			if (rankBonus [nrOfIco] == 22) { // 15x Dogtags
				icoDogtags.SetActive (true);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind = "Dogtags";
				bonusQuantity = 15;
				icoText.text = "15x"; 

				if (PlayerPrefs.GetInt ("TotalScore") > rankClass.GetComponent<RankClass> ().PointsForActivate (nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoDogtags.GetComponent<Button> ().interactable = true;
				} else {
					icoDogtags.GetComponent<Button> ().interactable = false;
				}
			}
			// Same icon and gating as the small Dogtags codes; only the amount differs.
			if (rankBonus [nrOfIco] == 23) { // 20x Dogtags
				icoDogtags.SetActive (true);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind = "Dogtags";
				bonusQuantity = 20;
				icoText.text = "20x"; 

				if (PlayerPrefs.GetInt ("TotalScore") > rankClass.GetComponent<RankClass> ().PointsForActivate (nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoDogtags.GetComponent<Button> ().interactable = true;
				} else {
					icoDogtags.GetComponent<Button> ().interactable = false;
				}
			}
			if (rankBonus [nrOfIco] == 24) { // 25x Dogtags
				icoDogtags.SetActive (true);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind = "Dogtags";
				bonusQuantity = 25;
				icoText.text = "25x"; 

				if (PlayerPrefs.GetInt ("TotalScore") > rankClass.GetComponent<RankClass> ().PointsForActivate (nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoDogtags.GetComponent<Button> ().interactable = true;
				} else {
					icoDogtags.GetComponent<Button> ().interactable = false;
				}
			}
			// Largest Dogtags amount of any code.
			if (rankBonus [nrOfIco] == 25) { // 30x Dogtags
				icoDogtags.SetActive (true);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind = "Dogtags";
				bonusQuantity = 30;
				icoText.text = "30x"; 

				if (PlayerPrefs.GetInt ("TotalScore") > rankClass.GetComponent<RankClass> ().PointsForActivate (nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoDogtags.GetComponent<Button> ().interactable = true;
				} else {
					icoDogtags.GetComponent<Button> ().interactable = false;
				}
			}
			// Codes 26 to 30 map to RareCrates 6 to 10, so quantity equals code minus 20; for
			// example, code 28 gives 8. Together with codes 6 to 10, this gives RareCrates every
			// amount from 1 to 10.
			if (rankBonus [nrOfIco] == 26) { // 6x RareCrates
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (true);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind = "RareCrates";
				bonusQuantity = 6;
				icoText.text = "6x"; 

				if (PlayerPrefs.GetInt ("TotalScore") > rankClass.GetComponent<RankClass> ().PointsForActivate (nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoRareCrates.GetComponent<Button> ().interactable = true;
				} else {
					icoRareCrates.GetComponent<Button> ().interactable = false;
				}
			}
			if (rankBonus [nrOfIco] == 27) { // 7x RareCrates
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (true);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind = "RareCrates";
				bonusQuantity = 7;
				icoText.text = "7x"; 

				if (PlayerPrefs.GetInt ("TotalScore") > rankClass.GetComponent<RankClass> ().PointsForActivate (nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoRareCrates.GetComponent<Button> ().interactable = true;
				} else {
					icoRareCrates.GetComponent<Button> ().interactable = false;
				}
			}
			if (rankBonus [nrOfIco] == 28) { // 8x RareCrates
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (true);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind = "RareCrates";
				bonusQuantity = 8;
				icoText.text = "8x"; 

				if (PlayerPrefs.GetInt ("TotalScore") > rankClass.GetComponent<RankClass> ().PointsForActivate (nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoRareCrates.GetComponent<Button> ().interactable = true;
				} else {
					icoRareCrates.GetComponent<Button> ().interactable = false;
				}
			}
			if (rankBonus [nrOfIco] == 29) { // 9x RareCrates
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (true);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind = "RareCrates";
				bonusQuantity = 9;
				icoText.text = "9x"; 

				if (PlayerPrefs.GetInt ("TotalScore") > rankClass.GetComponent<RankClass> ().PointsForActivate (nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoRareCrates.GetComponent<Button> ().interactable = true;
				} else {
					icoRareCrates.GetComponent<Button> ().interactable = false;
				}
			}
			// Largest RareCrates amount. It shares the "10x" label text with codes 11, 21 and 35,
			// so the icon, not the label, tells the kinds apart.
			if (rankBonus [nrOfIco] == 30) { // 10x RareCrates
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (true);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind = "RareCrates";
				bonusQuantity = 10;
				icoText.text = "10x"; 

				if (PlayerPrefs.GetInt ("TotalScore") > rankClass.GetComponent<RankClass> ().PointsForActivate (nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoRareCrates.GetComponent<Button> ().interactable = true;
				} else {
					icoRareCrates.GetComponent<Button> ().interactable = false;
				}
			}
			// Codes 31 to 33 map to 75mm at 20, 30 and 40, so quantity equals (code minus 29)
			// times 10; for example, code 33 gives 4 × 10 = 40.
			if (rankBonus [nrOfIco] == 31) { // 20x 75mm
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (true);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind = "75mm";
				bonusQuantity = 20;
				icoText.text = "20x"; 

				if (PlayerPrefs.GetInt ("TotalScore") > rankClass.GetComponent<RankClass> ().PointsForActivate (nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					ico75mm.GetComponent<Button> ().interactable = true;
				} else {
					ico75mm.GetComponent<Button> ().interactable = false;
				}
			}
			if (rankBonus [nrOfIco] == 32) { // 30x 75mm
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (true);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind = "75mm";
				bonusQuantity = 30;
				icoText.text = "30x"; 

				if (PlayerPrefs.GetInt ("TotalScore") > rankClass.GetComponent<RankClass> ().PointsForActivate (nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					ico75mm.GetComponent<Button> ().interactable = true;
				} else {
					ico75mm.GetComponent<Button> ().interactable = false;
				}
			}
			// Largest 75mm amount of any code.
			if (rankBonus [nrOfIco] == 33) { // 40x 75mm
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (true);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind = "75mm";
				bonusQuantity = 40;
				icoText.text = "40x"; 

				if (PlayerPrefs.GetInt ("TotalScore") > rankClass.GetComponent<RankClass> ().PointsForActivate (nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					ico75mm.GetComponent<Button> ().interactable = true;
				} else {
					ico75mm.GetComponent<Button> ().interactable = false;
				}
			}
			// Codes 34 to 36 map to HE at 5, 10 and 15, so quantity equals (code minus 33) times
			// 5; for example, code 36 gives 3 × 5 = 15.
			if (rankBonus [nrOfIco] == 34) { // 5x HE
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (true);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind = "HE";
				bonusQuantity = 5;
				icoText.text = "5x"; 

				if (PlayerPrefs.GetInt ("TotalScore") > rankClass.GetComponent<RankClass> ().PointsForActivate (nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoHE.GetComponent<Button> ().interactable = true;
				} else {
					icoHE.GetComponent<Button> ().interactable = false;
				}
			}
			if (rankBonus [nrOfIco] == 35) { // 10x HE
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (true);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind = "HE";
				bonusQuantity = 10;
				icoText.text = "10x"; 

				if (PlayerPrefs.GetInt ("TotalScore") > rankClass.GetComponent<RankClass> ().PointsForActivate (nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoHE.GetComponent<Button> ().interactable = true;
				} else {
					icoHE.GetComponent<Button> ().interactable = false;
				}
			}
			// Largest HE amount of any code.
			if (rankBonus [nrOfIco] == 36) { // 15x HE
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (true);
				icoAP.SetActive (false);
				icoFlames.SetActive (false);
				bonusKind = "HE";
				bonusQuantity = 15;
				icoText.text = "15x"; 

				if (PlayerPrefs.GetInt ("TotalScore") > rankClass.GetComponent<RankClass> ().PointsForActivate (nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoHE.GetComponent<Button> ().interactable = true;
				} else {
					icoHE.GetComponent<Button> ().interactable = false;
				}
			}
			// Codes 37 to 39 map to AP at 20, 40 and 60, the only non-Dogtags codes above 40 in
			// quantity.
			if (rankBonus [nrOfIco] == 37) { // 20x AP
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (true);
				icoFlames.SetActive (false);
				bonusKind = "AP";
				bonusQuantity = 20;
				icoText.text = "20x"; 

				if (PlayerPrefs.GetInt ("TotalScore") > rankClass.GetComponent<RankClass> ().PointsForActivate (nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoAP.GetComponent<Button> ().interactable = true;
				} else {
					icoAP.GetComponent<Button> ().interactable = false;
				}
			}
			if (rankBonus [nrOfIco] == 38) { // 40x AP
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (true);
				icoFlames.SetActive (false);
				bonusKind = "AP";
				bonusQuantity = 40;
				icoText.text = "40x"; 

				if (PlayerPrefs.GetInt ("TotalScore") > rankClass.GetComponent<RankClass> ().PointsForActivate (nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoAP.GetComponent<Button> ().interactable = true;
				} else {
					icoAP.GetComponent<Button> ().interactable = false;
				}
			}
			// Largest quantity of any code, 60, and the widest label text ("60x") the slot has to
			// fit.
			if (rankBonus [nrOfIco] == 39) { // 60x AP
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (true);
				icoFlames.SetActive (false);
				bonusKind = "AP";
				bonusQuantity = 60;
				icoText.text = "60x"; 

				if (PlayerPrefs.GetInt ("TotalScore") > rankClass.GetComponent<RankClass> ().PointsForActivate (nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoAP.GetComponent<Button> ().interactable = true;
				} else {
					icoAP.GetComponent<Button> ().interactable = false;
				}
			}
			// Highest code the random draw can produce. It is the second of the two Flames codes.
			if (rankBonus [nrOfIco] == 40) { // 3x Flames
				icoDogtags.SetActive (false);
				icoRareCrates.SetActive (false);
				ico75mm.SetActive (false);
				icoHE.SetActive (false);
				icoAP.SetActive (false);
				icoFlames.SetActive (true);
				bonusKind = "Flames";
				bonusQuantity = 3;
				icoText.text = "3x"; 

				// Same strict score test and character threshold of 49 as every branch, evaluated
				// again each frame. The button can therefore switch from locked to clickable as
				// soon as the saved values change.
				if (PlayerPrefs.GetInt ("TotalScore") > rankClass.GetComponent<RankClass> ().PointsForActivate (nrOfIco) && PlayerPrefs.GetString ("RankBonus") [rankBonusPosition] > 47 + nrOfIco) {
					icoFlames.GetComponent<Button> ().interactable = true;
				} else {
					// When locked, only this visible Flames button is disabled; the other five
					// icons are hidden and not touched.
					icoFlames.GetComponent<Button> ().interactable = false;
				}
			}
		}
	}
}
