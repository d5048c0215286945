/*
 * Chooses and shows one rank reward for slot 3 of a reward panel, and refreshes it every frame.
 * SetBonus takes the slot codes and a rank position from the RankClass component on rankClass.
 * When the slot holds 0 it rolls a code from 1 to 40, then maps the code to one of six icons, a
 * kind string, an amount and an "Nx" label. The shown icon's Button is interactable only when the
 * saved TotalScore is above RankClass's threshold for this slot and the saved RankBonus character
 * at the rank position is '3' or higher. Start and Update both call SetBonus, so the icon always
 * follows the latest saved values and RankClass data.
 */
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Each instance serves only the slot fixed by nrOfIco. SetBonus dereferences every icon object,
/// the label and rankClass without null checks, so all of them must be assigned before the first
/// frame.
/// </summary>
public class Bonus_Icon_3 : MonoBehaviour {
    /// <summary>
    /// Amount of the current reward, written together with icoText from the same table entry. It
    /// keeps its last value when no entry matches or the code array is too short.
    /// </summary>
    public int bonusQuantity;
    /// <summary>
    /// Kind name that matches the icon left active: "Dogtags", "RareCrates", "75mm", "HE", "AP" or
    /// "Flames".
    /// </summary>
    public string bonusKind;
    /// <summary>
    /// Copy of the saved RankBonus string, taken once in Start. With no save it becomes the default
    /// run of '0' characters.
    /// </summary>
    public string rankBonusesStatus;

    /// <summary>
    /// The six reward icons. Each valid code turns exactly one on and the other five off, and the
    /// one it turns on must carry a Button component for the unlock test to have something to set.
    /// </summary>
    public GameObject icoDogtags, icoRareCrates, ico75mm, icoHE, icoAP, icoFlames;
    /// <summary>
    /// Label that shows the amount as digits followed by "x", for example "12x".
    /// </summary>
    public Text icoText;
    /// <summary>
    /// Holds the RankClass component that supplies the codes, the rank position and the score
    /// threshold. GetComponent is looked up again at each use, up to three times per SetBonus call.
    /// </summary>
    public GameObject rankClass;

    /// <summary>
    /// Slot codes returned by GetRankBonus. Only index nrOfIco is read, and a 0 there means no
    /// reward has been chosen yet.
    /// </summary>
    int[] rankBonus;
    /// <summary>
    /// Index into the saved RankBonus string whose character decides whether the icon buttons
    /// unlock. It must be less than that string's length, or the string indexer throws.
    /// </summary>
    int rankBonusPosition;
    /// <summary>
    /// Slot number 3, used three ways: as the array index, as the argument to PointsForActivate,
    /// and in the character test. There 47 + 3 = 50, so the saved character must compare above '2',
    /// which for digits means '3' or higher.
    /// </summary>
    int nrOfIco = 3;


    // Use this for initialization
    void Start () {
        // Sets the icon up before the first frame is drawn. SetBonus reads PlayerPrefs on its own,
        // so running it before the next line does not change what it shows.
        SetBonus();
        // GetString returns the given default only when the key has never been saved.
        rankBonusesStatus = PlayerPrefs.GetString("RankBonus", "000000000000000000");
    }
	
	// Update is called once per frame
	void Update ()
    {
        // Recomputes everything each frame. A new TotalScore, a new saved RankBonus string or
        // changed RankClass data therefore shows on the next frame without any event wiring, at
        // the cost of several GetComponent and PlayerPrefs lookups per frame.
        SetBonus();
    }


    /// <summary>
    /// Codes 1–20 and 21–40 form two tiers that list kinds in the same order: Dogtags, RareCrates,
    /// 75mm, HE, AP, Flames, with larger amounts in the second tier. The tests below are separate
    /// ifs rather than else-ifs, but all of them compare the same code and no branch changes it, so
    /// at most one runs. A code outside 1–40 runs none and leaves icons, label and fields as they
    /// were.
    /// </summary>
    public void SetBonus()
    {
        // Fetched anew on every call; the roll below writes into this returned array.
        rankBonus = rankClass.GetComponent<RankClass>().GetRankBonus();
        // Also fetched on every call, so a rank change inside RankClass moves the test to another
        // character of the saved string at once.
        rankBonusPosition = rankClass.GetComponent<RankClass>().GetRankPosition();

        // With an empty or one-element array, SetBonus returns without touching the icons, label
        // or fields.
        if (rankBonus.Length > 1)
        {
            // Only an exact 0 counts as unrolled. Any other value, even one with no table entry,
            // is kept as it is.
            if (rankBonus[nrOfIco] == 0)
            {
                // The int overload of Random.Range excludes its upper bound, so this draws 1 to
                // 40, one value per table entry. By kind that gives Dogtags 10 of 40 codes,
                // RareCrates 10, 75mm 6, HE 6, AP 6 and Flames 2, so Flames comes up one roll in
                // twenty. Whether the roll is still there next frame depends on whether
                // GetRankBonus returns the same array.
                rankBonus[nrOfIco] = UnityEngine.Random.Range(1, 41);
            }

            //------Dogtags------//

            if (rankBonus[nrOfIco] == 1) 
            {
                // Every branch sets all six icons, not only its own, so an icon left on by an
                // earlier code is switched off here.
                icoDogtags.SetActive(true);
                // The icons are switched before the unlock test, and only the icon turned on has
                // its Button read or changed in this branch.
                icoRareCrates.SetActive(false);
                ico75mm.SetActive(false);
                icoHE.SetActive(false);
                icoAP.SetActive(false);
                icoFlames.SetActive(false);

                // In the first-tier Dogtags group, codes 1 to 5 give an amount equal to the code.
                bonusKind = "Dogtags";
                bonusQuantity = 1;
                // The label is a separate literal from bonusQuantity. To change an amount, change
                // both lines, or the shown and stored amounts disagree.
                icoText.text = "1x";

                // Both tests must pass, and the first is strict. With PointsForActivate(3)
                // returning 400, a TotalScore of 400 keeps the button off and 401 unlocks it. A
                // missing TotalScore key reads as 0. The second test compares a char with an int,
                // so a saved '3' (51) passes and a '2' (50) fails.
                if (PlayerPrefs.GetInt("TotalScore") > rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco) && 
                    PlayerPrefs.GetString("RankBonus")[rankBonusPosition] > 47 + nrOfIco)
                {
                    // Only the active icon's Button is touched, so a hidden icon keeps whatever
                    // interactable state it had last.
                    icoDogtags.GetComponent<Button>().interactable = true;
                }
                else
                {
                    // The default save lands here, because every character is '0' (48), which is
                    // not above 50.
                    icoDogtags.GetComponent<Button>().interactable = false;
                }
            }

            // Code 2: Dogtags, amount 2.
            if (rankBonus[nrOfIco] == 2)
            {
                icoDogtags.SetActive(true);
                icoRareCrates.SetActive(false);
                ico75mm.SetActive(false);
                icoHE.SetActive(false);
                icoAP.SetActive(false);
                icoFlames.SetActive(false);

                bonusKind = "Dogtags";
                bonusQuantity = 2;
                icoText.text = "2x";

                if (PlayerPrefs.GetInt("TotalScore") > rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco) &&
                    PlayerPrefs.GetString("RankBonus")[rankBonusPosition] > 47 + nrOfIco)
                {
                    icoDogtags.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoDogtags.GetComponent<Button>().interactable = false;
                }
            }

            // Code 3: Dogtags, amount 3.
            if (rankBonus[nrOfIco] == 3)
            {
                icoDogtags.SetActive(true);
                icoRareCrates.SetActive(false);
                ico75mm.SetActive(false);
                icoHE.SetActive(false);
                icoAP.SetActive(false);
                icoFlames.SetActive(false);

                bonusKind = "Dogtags";
                bonusQuantity = 3;
                icoText.text = "3x";

                if (PlayerPrefs.GetInt("TotalScore") > rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco) &&
                    PlayerPrefs.GetString("RankBonus")[rankBonusPosition] > 47 + nrOfIco)
                {
                    icoDogtags.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoDogtags.GetComponent<Button>().interactable = false;
                }
            }

            // Code 4: Dogtags, amount 4.
            if (rankBonus[nrOfIco] == 4)
            {
                icoDogtags.SetActive(true);
                icoRareCrates.SetActive(false);
                ico75mm.SetActive(false);
                icoHE.SetActive(false);
                icoAP.SetActive(false);
                icoFlames.SetActive(false);

                bonusKind = "Dogtags";
                bonusQuantity = 4;
                icoText.text = "4x";

                if (PlayerPrefs.GetInt("TotalScore") > rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco) &&
                    PlayerPrefs.GetString("RankBonus")[rankBonusPosition] > 47 + nrOfIco)
                {
                    icoDogtags.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoDogtags.GetComponent<Button>().interactable = false;
                }
            }
            // Code 5 gives the largest first-tier Dogtags amount; the next code switches kind.
            if (rankBonus[nrOfIco] == 5)
            {
                icoDogtags.SetActive(true);
                icoRareCrates.SetActive(false);
                ico75mm.SetActive(false);
                icoHE.SetActive(false);
                icoAP.SetActive(false);
                icoFlames.SetActive(false);

                bonusKind = "Dogtags";
                bonusQuantity = 5;
                icoText.text = "5x";

                if (PlayerPrefs.GetInt("TotalScore") > rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco) &&
                    PlayerPrefs.GetString("RankBonus")[rankBonusPosition] > 47 + nrOfIco)
                {
                    icoDogtags.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoDogtags.GetComponent<Button>().interactable = false;
                }
            }



           //-----RareCrates-----//

            if (rankBonus[nrOfIco] == 6)
            {
              icoDogtags.SetActive(false);
              icoRareCrates.SetActive(true);
              ico75mm.SetActive(false);
              icoHE.SetActive(false);
              icoAP.SetActive(false);
              icoFlames.SetActive(false);

                // Codes 6 to 10 give RareCrates with amount code minus 5. For code 8 that is 8 − 5
                // = 3, which matches bonusQuantity 3 and the "3x" label set for that code.
                bonusKind = "RareCrates";
                bonusQuantity = 1;
                icoText.text = "1x";

                // This is the same two-part unlock test as in every branch; only the Button it
                // sets differs, here the one on the RareCrates icon.
                if (PlayerPrefs.GetInt("TotalScore") > rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco) &&
                    PlayerPrefs.GetString("RankBonus")[rankBonusPosition] > 47 + nrOfIco)
                {
                    icoRareCrates.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoRareCrates.GetComponent<Button>().interactable = false;
                }
            }

            if (rankBonus[nrOfIco] == 7)
            {
                // Each branch lists all six icons. A seventh icon would need its SetActive(false)
                // added to all forty branches, or it would stay on once another code replaced its
                // own.
                icoDogtags.SetActive(false);
                icoRareCrates.SetActive(true);
                ico75mm.SetActive(false);
                icoHE.SetActive(false);
                icoAP.SetActive(false);
                icoFlames.SetActive(false);

                bonusKind = "RareCrates";
                bonusQuantity = 2;
                icoText.text = "2x";

                if (PlayerPrefs.GetInt("TotalScore") > rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco) &&
                    PlayerPrefs.GetString("RankBonus")[rankBonusPosition] > 47 + nrOfIco)
                {
                    // Unlocked under the same two conditions as the Dogtags buttons; nothing in
                    // the test depends on the amount.
                    icoRareCrates.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoRareCrates.GetComponent<Button>().interactable = false;
                }
            }

            if (rankBonus[nrOfIco] == 8)
            {
                icoDogtags.SetActive(false);
                icoRareCrates.SetActive(true);
                ico75mm.SetActive(false);
                icoHE.SetActive(false);
                icoAP.SetActive(false);
                icoFlames.SetActive(false);

                bonusKind = "RareCrates";
                bonusQuantity = 3;
                icoText.text = "3x";

                if (PlayerPrefs.GetInt("TotalScore") > rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco) &&
                    PlayerPrefs.GetString("RankBonus")[rankBonusPosition] > 47 + nrOfIco)
                {
                    icoRareCrates.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoRareCrates.GetComponent<Button>().interactable = false;
                }
            }

            if (rankBonus[nrOfIco] == 9)
            {
                icoDogtags.SetActive(false);
                icoRareCrates.SetActive(true);
                ico75mm.SetActive(false);
                icoHE.SetActive(false);
                icoAP.SetActive(false);
                icoFlames.SetActive(false);

                bonusKind = "RareCrates";
                bonusQuantity = 4;
                icoText.text = "4x";

                if (PlayerPrefs.GetInt("TotalScore") > rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco) &&
                    PlayerPrefs.GetString("RankBonus")[rankBonusPosition] > 47 + nrOfIco)
                {
                    icoRareCrates.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoRareCrates.GetComponent<Button>().interactable = false;
                }
            }
            // Code 10 closes the first-tier RareCrates group at amount 5.
            if (rankBonus[nrOfIco] == 10)
            {
                icoDogtags.SetActive(false);
                icoRareCrates.SetActive(true);
                ico75mm.SetActive(false);
                icoHE.SetActive(false);
                icoAP.SetActive(false);
                icoFlames.SetActive(false);

                bonusKind = "RareCrates";
                bonusQuantity = 5;
                icoText.text = "5x";

                if (PlayerPrefs.GetInt("TotalScore") > rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco) &&
                    PlayerPrefs.GetString("RankBonus")[rankBonusPosition] > 47 + nrOfIco)
                {
                    icoRareCrates.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoRareCrates.GetComponent<Button>().interactable = false;
                }
            }



            //------75mm------//

            if (rankBonus[nrOfIco] == 11)
            {
                icoDogtags.SetActive(false);
                icoRareCrates.SetActive(false);
                // From this group on, the amount no longer rises by one per code; each kind group
                // has its own step.
                ico75mm.SetActive(true);
                icoHE.SetActive(false);
                icoAP.SetActive(false);
                icoFlames.SetActive(false);

                // The 75mm group covers codes 11 to 13 and steps by 2 from 10: amount = 10 + 2 ×
                // (code − 11), so 13 gives 10 + 4 = 14.
                bonusKind = "75mm";
                bonusQuantity = 10;
                icoText.text = "10x";

                if (PlayerPrefs.GetInt("TotalScore") > rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco) &&
                   PlayerPrefs.GetString("RankBonus")[rankBonusPosition] > 47 + nrOfIco)
                {
                    // Only ico75mm's Button changes. The label was set before this test, so the
                    // amount is visible even while the button is off.
                    ico75mm.GetComponent<Button>().interactable = true;
                }
                else
                {
                    ico75mm.GetComponent<Button>().interactable = false;
                }
            }

            // Code 12: 75mm, amount 12.
            if (rankBonus[nrOfIco] == 12)
            {
                icoDogtags.SetActive(false);
                icoRareCrates.SetActive(false);
                ico75mm.SetActive(true);
                icoHE.SetActive(false);
                icoAP.SetActive(false);
                icoFlames.SetActive(false);

                bonusKind = "75mm";
                bonusQuantity = 12;
                icoText.text = "12x";

                if (PlayerPrefs.GetInt("TotalScore") > rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco) &&
                    PlayerPrefs.GetString("RankBonus")[rankBonusPosition] > 47 + nrOfIco)
                {
                    ico75mm.GetComponent<Button>().interactable = true;
                }
                else
                {
                    ico75mm.GetComponent<Button>().interactable = false;
                }
            }

            if (rankBonus[nrOfIco] == 13)
            {
                icoDogtags.SetActive(false);
                icoRareCrates.SetActive(false);
                ico75mm.SetActive(true);
                icoHE.SetActive(false);
                icoAP.SetActive(false);
                icoFlames.SetActive(false);

                bonusKind = "75mm";
                bonusQuantity = 14;
                icoText.text = "14x";

                if (PlayerPrefs.GetInt("TotalScore") > rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco) &&
                    PlayerPrefs.GetString("RankBonus")[rankBonusPosition] > 47 + nrOfIco)
                {
                    ico75mm.GetComponent<Button>().interactable = true;
                }
                else
                {
                    ico75mm.GetComponent<Button>().interactable = false;
                }
            }



            //---------HE--------//

            if (rankBonus[nrOfIco] == 14)
            {
                icoDogtags.SetActive(false);
                icoRareCrates.SetActive(false);
                ico75mm.SetActive(false);
                icoHE.SetActive(true);
                icoAP.SetActive(false);
                icoFlames.SetActive(false);

                // HE group, codes 14 to 16: amount = code − 13, giving 1, 2 and 3.
                bonusKind = "HE";
                bonusQuantity = 1;
                icoText.text = "1x";

                if (PlayerPrefs.GetInt("TotalScore") > rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco) &&
                    PlayerPrefs.GetString("RankBonus")[rankBonusPosition] > 47 + nrOfIco)
                {
                    // Reached only when the code is 14; codes 15 and 16 repeat this test in their
                    // own branches.
                    icoHE.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoHE.GetComponent<Button>().interactable = false;
                }
            }

            if (rankBonus[nrOfIco] == 15)
            {
                icoDogtags.SetActive(false);
                icoRareCrates.SetActive(false);
                ico75mm.SetActive(false);
                icoHE.SetActive(true);
                icoAP.SetActive(false);
                icoFlames.SetActive(false);

                bonusKind = "HE";
                bonusQuantity = 2;
                icoText.text = "2x";

                if (PlayerPrefs.GetInt("TotalScore") > rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco) &&
                    PlayerPrefs.GetString("RankBonus")[rankBonusPosition] > 47 + nrOfIco)
                {
                    icoHE.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoHE.GetComponent<Button>().interactable = false;
                }
            }

            if (rankBonus[nrOfIco] == 16)
            {
                icoDogtags.SetActive(false);
                icoRareCrates.SetActive(false);
                ico75mm.SetActive(false);
                icoHE.SetActive(true);
                icoAP.SetActive(false);
                icoFlames.SetActive(false);

                bonusKind = "HE";
                bonusQuantity = 3;
                icoText.text = "3x";

                if (PlayerPrefs.GetInt("TotalScore") > rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco) &&
                    PlayerPrefs.GetString("RankBonus")[rankBonusPosition] > 47 + nrOfIco)
                {
                    icoHE.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoHE.GetComponent<Button>().interactable = false;
                }
            }

            //---------AP--------//

            if (rankBonus[nrOfIco] == 17)
            {
                icoDogtags.SetActive(false);
                icoRareCrates.SetActive(false);
                ico75mm.SetActive(false);
                icoHE.SetActive(false);
                icoAP.SetActive(true);
                icoFlames.SetActive(false);

                // AP group, codes 17 to 19, stepping by 4 from 8: 17 gives 8, 18 gives 12 and 19
                // gives 16.
                bonusKind = "AP";
                bonusQuantity = 8;
                icoText.text = "8x";

                if (PlayerPrefs.GetInt("TotalScore") > rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco) &&
                    PlayerPrefs.GetString("RankBonus")[rankBonusPosition] > 47 + nrOfIco)
                {
                    // The test does not depend on the kind, so an AP reward unlocks at the same
                    // score as a Dogtags reward in this slot.
                    icoAP.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoAP.GetComponent<Button>().interactable = false;
                }
            }

            if (rankBonus[nrOfIco] == 18)
            {
                icoDogtags.SetActive(false);
                icoRareCrates.SetActive(false);
                ico75mm.SetActive(false);
                icoHE.SetActive(false);
                icoAP.SetActive(true);
                icoFlames.SetActive(false);

                bonusKind = "AP";
                bonusQuantity = 12;
                icoText.text = "12x";

                if (PlayerPrefs.GetInt("TotalScore") > rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco) &&
                    PlayerPrefs.GetString("RankBonus")[rankBonusPosition] > 47 + nrOfIco)
                {
                    icoAP.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoAP.GetComponent<Button>().interactable = false;
                }
            }

            if (rankBonus[nrOfIco] == 19)
            {
                icoDogtags.SetActive(false);
                icoRareCrates.SetActive(false);
                ico75mm.SetActive(false);
                icoHE.SetActive(false);
                icoAP.SetActive(true);
                icoFlames.SetActive(false);

                bonusKind = "AP";
                bonusQuantity = 16;
                icoText.text = "16x";

                if (PlayerPrefs.GetInt("TotalScore") > rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco) &&
                    PlayerPrefs.GetString("RankBonus")[rankBonusPosition] > 47 + nrOfIco)
                {
                    icoAP.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoAP.GetComponent<Button>().interactable = false;
                }
            }


            //-------Flames-------//

            if (rankBonus[nrOfIco] == 20)
            {
                icoDogtags.SetActive(false);
                icoRareCrates.SetActive(false);
                ico75mm.SetActive(false);
                icoHE.SetActive(false);
                icoAP.SetActive(false);
                // The Flames icon is active only for codes 20 and 40.
                icoFlames.SetActive(true);

                // Code 20 is the only first-tier Flames entry, with amount 1, and the last code of
                // the first tier.
                bonusKind = "Flames";
                bonusQuantity = 1;
                icoText.text = "1x";

                // Neither the threshold nor the character test depends on the code, so the tier
                // does not change what unlocks the button.
                if (PlayerPrefs.GetInt("TotalScore") > rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco) && 
                    PlayerPrefs.GetString("RankBonus")[rankBonusPosition] > 47 + nrOfIco)
                {
                    // With a score above the threshold and a saved '5' at the rank position, this
                    // line runs and the Flames icon becomes clickable.
                    icoFlames.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoFlames.GetComponent<Button>().interactable = false;
                }
            } 



            //-------------------------------------------------------------------RANK 2-------------------------------------------------------------------//


            //------Dogtags------//

            if (rankBonus[nrOfIco] == 21)
            {
                // Second-tier entries reuse the same six icons; only the amount and label tell the
                // tiers apart on screen.
                icoDogtags.SetActive(true);
                icoRareCrates.SetActive(false);
                ico75mm.SetActive(false);
                icoHE.SetActive(false);
                icoAP.SetActive(false);
                icoFlames.SetActive(false);

                // Second-tier Dogtags, codes 21 to 25: amount = 10 + 5 × (code − 21), so 23 gives
                // 10 + 10 = 20.
                bonusKind = "Dogtags";
                bonusQuantity = 10;
                icoText.text = "10x";

                if (PlayerPrefs.GetInt("TotalScore") > rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco) &&
                    PlayerPrefs.GetString("RankBonus")[rankBonusPosition] > 47 + nrOfIco)
                {
                    // The same unlock rule as for first-tier Dogtags, so both tiers of a kind
                    // unlock together for this slot.
                    icoDogtags.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoDogtags.GetComponent<Button>().interactable = false;
                }
            }

            if (rankBonus[nrOfIco] == 22)
            {
                icoDogtags.SetActive(true);
                icoRareCrates.SetActive(false);
                ico75mm.SetActive(false);
                icoHE.SetActive(false);
                icoAP.SetActive(false);
                icoFlames.SetActive(false);

                bonusKind = "Dogtags";
                bonusQuantity = 15;
                icoText.text = "15x";

                if (PlayerPrefs.GetInt("TotalScore") > rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco) &&
                    PlayerPrefs.GetString("RankBonus")[rankBonusPosition] > 47 + nrOfIco)
                {
                    icoDogtags.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoDogtags.GetComponent<Button>().interactable = false;
                }
            }

            if (rankBonus[nrOfIco] == 23)
            {
                icoDogtags.SetActive(true);
                icoRareCrates.SetActive(false);
                ico75mm.SetActive(false);
                icoHE.SetActive(false);
                icoAP.SetActive(false);
                icoFlames.SetActive(false);

                bonusKind = "Dogtags";
                bonusQuantity = 20;
                icoText.text = "20x";

                if (PlayerPrefs.GetInt("TotalScore") > rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco) &&
                    PlayerPrefs.GetString("RankBonus")[rankBonusPosition] > 47 + nrOfIco)
                {
                    icoDogtags.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoDogtags.GetComponent<Button>().interactable = false;
                }
            }

            if (rankBonus[nrOfIco] == 24)
            {
                icoDogtags.SetActive(true);
                icoRareCrates.SetActive(false);
                ico75mm.SetActive(false);
                icoHE.SetActive(false);
                icoAP.SetActive(false);
                icoFlames.SetActive(false);

                bonusKind = "Dogtags";
                bonusQuantity = 25;
                icoText.text = "25x";

                if (PlayerPrefs.GetInt("TotalScore") > rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco) &&
                    PlayerPrefs.GetString("RankBonus")[rankBonusPosition] > 47 + nrOfIco)
                {
                    icoDogtags.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoDogtags.GetComponent<Button>().interactable = false;
                }
            }

            if (rankBonus[nrOfIco] == 25)
            {
                icoDogtags.SetActive(true);
                icoRareCrates.SetActive(false);
                ico75mm.SetActive(false);
                icoHE.SetActive(false);
                icoAP.SetActive(false);
                icoFlames.SetActive(false);

                bonusKind = "Dogtags";
                // Code 25 tops the Dogtags group at 30, three times the group's first amount of
                // 10.
                bonusQuantity = 30;
                icoText.text = "30x";

                if (PlayerPrefs.GetInt("TotalScore") > rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco) &&
                    PlayerPrefs.GetString("RankBonus")[rankBonusPosition] > 47 + nrOfIco)
                {
                    icoDogtags.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoDogtags.GetComponent<Button>().interactable = false;
                }
            }



            //-----RareCrates-----//

            if (rankBonus[nrOfIco] == 26)
            {
                icoDogtags.SetActive(false);
                icoRareCrates.SetActive(true);
                ico75mm.SetActive(false);
                icoHE.SetActive(false);
                icoAP.SetActive(false);
                icoFlames.SetActive(false);

                // Second-tier RareCrates, codes 26 to 30: amount = code − 20, continuing at 6
                // right after the first tier's 5.
                bonusKind = "RareCrates";
                bonusQuantity = 6;
                icoText.text = "6x";

                if (PlayerPrefs.GetInt("TotalScore") > rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco) &&
                    PlayerPrefs.GetString("RankBonus")[rankBonusPosition] > 47 + nrOfIco)
                {
                    // Sets the Button on the RareCrates icon, the same component the first-tier
                    // RareCrates codes use.
                    icoRareCrates.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoRareCrates.GetComponent<Button>().interactable = false;
                }
            }

            if (rankBonus[nrOfIco] == 27)
            {
                icoDogtags.SetActive(false);
                icoRareCrates.SetActive(true);
                ico75mm.SetActive(false);
                icoHE.SetActive(false);
                icoAP.SetActive(false);
                icoFlames.SetActive(false);

                bonusKind = "RareCrates";
                bonusQuantity = 7;
                icoText.text = "7x";

                if (PlayerPrefs.GetInt("TotalScore") > rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco) &&
                    PlayerPrefs.GetString("RankBonus")[rankBonusPosition] > 47 + nrOfIco)
                {
                    icoRareCrates.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoRareCrates.GetComponent<Button>().interactable = false;
                }
            }

            if (rankBonus[nrOfIco] == 28)
            {
                icoDogtags.SetActive(false);
                icoRareCrates.SetActive(true);
                ico75mm.SetActive(false);
                icoHE.SetActive(false);
                icoAP.SetActive(false);
                icoFlames.SetActive(false);

                bonusKind = "RareCrates";
                bonusQuantity = 8;
                icoText.text = "8x";

                if (PlayerPrefs.GetInt("TotalScore") > rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco) &&
                    PlayerPrefs.GetString("RankBonus")[rankBonusPosition] > 47 + nrOfIco)
                {
                    icoRareCrates.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoRareCrates.GetComponent<Button>().interactable = false;
                }
            }

            if (rankBonus[nrOfIco] == 29)
            {
                icoDogtags.SetActive(false);
                icoRareCrates.SetActive(true);
                ico75mm.SetActive(false);
                icoHE.SetActive(false);
                icoAP.SetActive(false);
                icoFlames.SetActive(false);

                bonusKind = "RareCrates";
                bonusQuantity = 9;
                icoText.text = "9x";

                if (PlayerPrefs.GetInt("TotalScore") > rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco) &&
                    PlayerPrefs.GetString("RankBonus")[rankBonusPosition] > 47 + nrOfIco)
                {
                    icoRareCrates.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoRareCrates.GetComponent<Button>().interactable = false;
                }
            }
            if (rankBonus[nrOfIco] == 30)
            {
                icoDogtags.SetActive(false);
                icoRareCrates.SetActive(true);
                ico75mm.SetActive(false);
                icoHE.SetActive(false);
                icoAP.SetActive(false);
                icoFlames.SetActive(false);

                bonusKind = "RareCrates";
                bonusQuantity = 10;
                // Code 30 gives 10 RareCrates, double the first tier's top amount of 5.
                icoText.text = "10x";

                if (PlayerPrefs.GetInt("TotalScore") > rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco) &&
                    PlayerPrefs.GetString("RankBonus")[rankBonusPosition] > 47 + nrOfIco)
                {
                    icoRareCrates.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoRareCrates.GetComponent<Button>().interactable = false;
                }
            }



            //------75mm------//

            if (rankBonus[nrOfIco] == 31)
            {
                icoDogtags.SetActive(false);
                icoRareCrates.SetActive(false);
                ico75mm.SetActive(true);
                icoHE.SetActive(false);
                icoAP.SetActive(false);
                icoFlames.SetActive(false);

                // Second-tier 75mm, codes 31 to 33: amount = 10 × (code − 29), so 31 gives 20 and
                // 33 gives 40.
                bonusKind = "75mm";
                bonusQuantity = 20;
                icoText.text = "20x";

                if (PlayerPrefs.GetInt("TotalScore") > rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco) &&
                   PlayerPrefs.GetString("RankBonus")[rankBonusPosition] > 47 + nrOfIco)
                {
                    // For a code of 31 with a saved '2' at the rank position, the icon still shows
                    // "20x", but this line does not run and the else branch disables the button.
                    ico75mm.GetComponent<Button>().interactable = true;
                }
                else
                {
                    ico75mm.GetComponent<Button>().interactable = false;
                }
            }

            if (rankBonus[nrOfIco] == 32)
            {
                icoDogtags.SetActive(false);
                icoRareCrates.SetActive(false);
                ico75mm.SetActive(true);
                icoHE.SetActive(false);
                icoAP.SetActive(false);
                icoFlames.SetActive(false);

                bonusKind = "75mm";
                bonusQuantity = 30;
                icoText.text = "30x";

                if (PlayerPrefs.GetInt("TotalScore") > rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco) &&
                    PlayerPrefs.GetString("RankBonus")[rankBonusPosition] > 47 + nrOfIco)
                {
                    ico75mm.GetComponent<Button>().interactable = true;
                }
                else
                {
                    ico75mm.GetComponent<Button>().interactable = false;
                }
            }

            if (rankBonus[nrOfIco] == 33)
            {
                icoDogtags.SetActive(false);
                icoRareCrates.SetActive(false);
                ico75mm.SetActive(true);
                icoHE.SetActive(false);
                icoAP.SetActive(false);
                icoFlames.SetActive(false);

                bonusKind = "75mm";
                bonusQuantity = 40;
                icoText.text = "40x";

                if (PlayerPrefs.GetInt("TotalScore") > rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco) &&
                    PlayerPrefs.GetString("RankBonus")[rankBonusPosition] > 47 + nrOfIco)
                {
                    ico75mm.GetComponent<Button>().interactable = true;
                }
                else
                {
                    ico75mm.GetComponent<Button>().interactable = false;
                }
            }



            //---------HE--------//

            if (rankBonus[nrOfIco] == 34)
            {
                icoDogtags.SetActive(false);
                icoRareCrates.SetActive(false);
                ico75mm.SetActive(false);
                icoHE.SetActive(true);
                icoAP.SetActive(false);
                icoFlames.SetActive(false);

                // Second-tier HE, codes 34 to 36: amount = 5 × (code − 33), giving 5, 10 and 15.
                bonusKind = "HE";
                bonusQuantity = 5;
                icoText.text = "5x";

                if (PlayerPrefs.GetInt("TotalScore") > rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco) &&
                    PlayerPrefs.GetString("RankBonus")[rankBonusPosition] > 47 + nrOfIco)
                {
                    // Sets the same HE Button that codes 14 to 16 use.
                    icoHE.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoHE.GetComponent<Button>().interactable = false;
                }
            }

            if (rankBonus[nrOfIco] == 35)
            {
                icoDogtags.SetActive(false);
                icoRareCrates.SetActive(false);
                ico75mm.SetActive(false);
                icoHE.SetActive(true);
                icoAP.SetActive(false);
                icoFlames.SetActive(false);

                bonusKind = "HE";
                bonusQuantity = 10;
                icoText.text = "10x";

                if (PlayerPrefs.GetInt("TotalScore") > rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco) &&
                    PlayerPrefs.GetString("RankBonus")[rankBonusPosition] > 47 + nrOfIco)
                {
                    icoHE.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoHE.GetComponent<Button>().interactable = false;
                }
            }

            if (rankBonus[nrOfIco] == 36)
            {
                icoDogtags.SetActive(false);
                icoRareCrates.SetActive(false);
                ico75mm.SetActive(false);
                icoHE.SetActive(true);
                icoAP.SetActive(false);
                icoFlames.SetActive(false);

                bonusKind = "HE";
                bonusQuantity = 15;
                icoText.text = "15x";

                if (PlayerPrefs.GetInt("TotalScore") > rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco) &&
                    PlayerPrefs.GetString("RankBonus")[rankBonusPosition] > 47 + nrOfIco)
                {
                    icoHE.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoHE.GetComponent<Button>().interactable = false;
                }
            }

            //---------AP--------//

            if (rankBonus[nrOfIco] == 37)
            {
                icoDogtags.SetActive(false);
                icoRareCrates.SetActive(false);
                ico75mm.SetActive(false);
                icoHE.SetActive(false);
                icoAP.SetActive(true);
                icoFlames.SetActive(false);

                // Second-tier AP, codes 37 to 39: amount = 20 × (code − 36), giving 20, 40 and 60.
                bonusKind = "AP";
                bonusQuantity = 20;
                icoText.text = "20x";

                if (PlayerPrefs.GetInt("TotalScore") > rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco) &&
                    PlayerPrefs.GetString("RankBonus")[rankBonusPosition] > 47 + nrOfIco)
                {
                    // The unlock test here is identical to the first-tier AP test; only the amount
                    // differs.
                    icoAP.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoAP.GetComponent<Button>().interactable = false;
                }
            }

            if (rankBonus[nrOfIco] == 38)
            {
                icoDogtags.SetActive(false);
                icoRareCrates.SetActive(false);
                ico75mm.SetActive(false);
                icoHE.SetActive(false);
                icoAP.SetActive(true);
                icoFlames.SetActive(false);

                bonusKind = "AP";
                bonusQuantity = 40;
                icoText.text = "40x";

                if (PlayerPrefs.GetInt("TotalScore") > rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco) &&
                    PlayerPrefs.GetString("RankBonus")[rankBonusPosition] > 47 + nrOfIco)
                {
                    icoAP.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoAP.GetComponent<Button>().interactable = false;
                }
            }

            if (rankBonus[nrOfIco] == 39)
            {
                icoDogtags.SetActive(false);
                icoRareCrates.SetActive(false);
                ico75mm.SetActive(false);
                icoHE.SetActive(false);
                icoAP.SetActive(true);
                icoFlames.SetActive(false);

                bonusKind = "AP";
                // Code 39's amount of 60 is the largest in the table.
                bonusQuantity = 60;
                icoText.text = "60x";

                if (PlayerPrefs.GetInt("TotalScore") > rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco) &&
                    PlayerPrefs.GetString("RankBonus")[rankBonusPosition] > 47 + nrOfIco)
                {
                    icoAP.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoAP.GetComponent<Button>().interactable = false;
                }
            }


            //-------Flames-------//

            if (rankBonus[nrOfIco] == 40)
            {
                icoDogtags.SetActive(false);
                icoRareCrates.SetActive(false);
                ico75mm.SetActive(false);
                icoHE.SetActive(false);
                icoAP.SetActive(false);
                icoFlames.SetActive(true);

                // Code 40, the largest value the roll can produce, is the second-tier Flames entry
                // with amount 3.
                bonusKind = "Flames";
                bonusQuantity = 3;
                icoText.text = "3x";

                // For code 40, a score above the threshold and a saved '0' at the rank position,
                // the Flames icon shows "3x" but stays non-interactable.
                if (PlayerPrefs.GetInt("TotalScore") > rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco) && 
                    PlayerPrefs.GetString("RankBonus")[rankBonusPosition] > 47 + nrOfIco)
                {
                    icoFlames.GetComponent<Button>().interactable = true;
                }
                else
                {
                    // This is the last branch. A stored code of 41 or more passes every test, and
                    // the icon from an earlier call stays shown.
                    icoFlames.GetComponent<Button>().interactable = false;
                }
            }
        }
    }
}
