/*
 * Shows one bonus slot as one of six icon objects plus a quantity label, chosen from the integer
 * at index nrOfIco of the array returned by the RankClass component on rankClass. SetBonus runs
 * once from Start and then every frame from Update. Each run refreshes the visible icon,
 * bonusKind, bonusQuantity and the active icon's Button.interactable flag from that array and from
 * stored PlayerPrefs values. A zero in the slot is replaced by a random code before it is read.
 * Each code from 1 to 40 maps to a fixed kind-and-quantity pair. The button is enabled only when
 * the stored TotalScore is above RankClass.PointsForActivate for the slot and the stored RankBonus
 * string holds a high enough character at the rank position.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every public GameObject and Text field must be assigned in the Inspector: SetBonus touches all
/// six icons, the label and rankClass on any matched code, and an unassigned one throws a
/// NullReferenceException there.
/// </summary>
public class Bonus_Icon_1 : MonoBehaviour
{
    /// <summary>
    /// Written by SetBonus along with the label, for example code 23 leaves 20 here and code 11
    /// leaves 10; when the code matches no branch it keeps its previous value.
    /// </summary>
    public int bonusQuantity;
    /// <summary>
    /// Holds one of "Dogtags", "RareCrates", "75mm", "HE", "AP" or "Flames", matching the icon
    /// SetBonus activated in the same branch.
    /// </summary>
    public string bonusKind;
    /// <summary>
    /// Copied once from the "RankBonus" preference in Start, after the first SetBonus call;
    /// SetBonus itself reads the preference directly on each call, so this copy does not follow
    /// later changes to the stored string.
    /// </summary>
    public string rankBonusesStatus;
    /// <summary>
    /// The six icon objects: each matched branch activates exactly one of them and deactivates the
    /// other five, and the active one must carry a Button component because that branch reads
    /// GetComponent&lt;Button&gt;() on it.
    /// </summary>
    public GameObject icoDogtags;
    public GameObject icoRareCrates;
    public GameObject ico75mm;
    public GameObject icoHE;
    public GameObject icoAP;
    public GameObject icoFlames;
    /// <summary>
    /// A single label shared by all six icons; each branch writes the quantity followed by "x" into
    /// it.
    /// </summary>
    public Text icoText;
    /// <summary>
    /// Expected to carry a RankClass component, which SetBonus looks up with GetComponent several
    /// times per call: for the array, for the position and for the activation points. If the
    /// component is missing, GetComponent returns null and the first call throws.
    /// </summary>
    public GameObject rankClass;


    /// <summary>
    /// Replaced at the top of every SetBonus call with whatever GetRankBonus returns. Only index
    /// nrOfIco is read here; its value, from 1 to 40, selects kind and quantity.
    /// </summary>
    private int[] rankBonus;
    /// <summary>
    /// Index into the stored "RankBonus" string; the character at this index is compared against
    /// '0' + nrOfIco to gate the button.
    /// </summary>
    private int rankBonusPosition;
    /// <summary>
    /// Fixed at 1 and used three ways: as the index into rankBonus, as the argument to
    /// PointsForActivate, and as the offset that turns '0' into the threshold value 49, the code of
    /// '1'.
    /// </summary>
    private int nrOfIco = 1;

    /// <summary>
    /// Calls SetBonus before the first Update so the correct icon and label are shown from the
    /// first rendered frame.
    /// </summary>
    void Start()
    {
        SetBonus();
        rankBonusesStatus = PlayerPrefs.GetString("RankBonus");

    }

    /// <summary>
    /// Re-runs the whole selection every frame, so the button becomes interactable in the same
    /// frame that TotalScore or the stored RankBonus string starts meeting the condition. The cost
    /// is several GetComponent and PlayerPrefs reads per frame.
    /// </summary>
    void Update()
    {
        SetBonus();
    }

    /// <summary>
    /// Reads the code at rankBonus[nrOfIco], draws one if it is 0, then runs through forty
    /// independent if blocks. Only the one matching the code applies its kind, quantity, label,
    /// icon visibility and button gate. Worked example: GetRankBonus returns {5, 0}, so slot 1 is 0
    /// and is replaced by a draw, say 17. Branch 17 then shows icoAP, hides the other five icons,
    /// sets bonusKind "AP", bonusQuantity 8 and label "8x", and enables icoAP's button only if both
    /// stored-value tests pass.
    /// </summary>
    public void SetBonus()
    {
        // The position is fetched from the same component right after the array, so the array slot
        // and the string character checked below come from one RankClass state.
        rankBonus = rankClass.GetComponent<RankClass>().GetRankBonus();
        rankBonusPosition = rankClass.GetComponent<RankClass>().GetRankPosition();
        // Index nrOfIco is 1, so the array needs at least two elements. A shorter array skips
        // everything below, and the icons, label and public fields keep whatever they showed last.
        if (rankBonus.Length > 1)//for being sure that we have a name for rank
        {
            // The int overload of Random.Range excludes its maximum, so the draw is 1 to 40,
            // exactly the codes handled below. Only 0 is replaced, and the drawn code is written
            // back into rankBonus, the array just returned by GetRankBonus.
            if (rankBonus[nrOfIco] == 0)
                rankBonus[nrOfIco] = UnityEngine.Random.Range(1, 41);

            // Codes 1 to 5 show the dogtag icon with quantity equal to the code, so code 1 gives
            // "1x". The blocks are separate ifs rather than else-ifs, but all compare the same
            // element, which no branch changes, so at most one branch matches per call. A code
            // above 40 or below 0 matches none.
            if (rankBonus[nrOfIco] == 1)
            {
                // Every branch sets all six active flags, not just the one it shows, so moving
                // from any code to any other never leaves two icons visible at once.
                icoDogtags.SetActive(true);
                icoRareCrates.SetActive(false);
                ico75mm.SetActive(false);
                icoHE.SetActive(false);
                icoAP.SetActive(false);
                icoFlames.SetActive(false);

                bonusKind = "Dogtags";
                bonusQuantity = 1;
                // The label is written literally in each branch rather than built from
                // bonusQuantity, so the two must be changed together when a quantity is edited.
                icoText.text = "1x";
                // The score test is strict: if TotalScore is 500 and PointsForActivate(1) returns
                // 500, the button stays disabled. The character test compares a char against the
                // int 49, so '1' through '9', and any character with a higher code, pass while '0'
                // fails. With a stored string "0210" and rankBonusPosition 1, '2' (50) passes.
                // Because && short-circuits, the string is indexed only after the score test
                // passes. It must then have a character at rankBonusPosition, or the index throws
                // IndexOutOfRangeException before the button is set.
                if (PlayerPrefs.GetInt("TotalScore") > (rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco)) && (PlayerPrefs.GetString("RankBonus")[rankBonusPosition] >= '0' + nrOfIco))
                {
                    icoDogtags.GetComponent<Button>().interactable = true;
                }
                else
                {
                    // Setting false explicitly lets a button that was enabled on an earlier frame
                    // turn off again once either test stops passing.
                    icoDogtags.GetComponent<Button>().interactable = false;
                }
            }
            // Code 2 is the dogtag icon with quantity 2; the gate is identical in every branch and
            // always acts on the Button of the icon that branch activated.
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
                if (PlayerPrefs.GetInt("TotalScore") > (rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco)) && (PlayerPrefs.GetString("RankBonus")[rankBonusPosition] >= '0' + nrOfIco))
                {
                    icoDogtags.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoDogtags.GetComponent<Button>().interactable = false;
                }
            }
            // Code 3, dogtags with quantity 3.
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
                if (PlayerPrefs.GetInt("TotalScore") > (rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco)) && (PlayerPrefs.GetString("RankBonus")[rankBonusPosition] >= '0' + nrOfIco))
                {
                    icoDogtags.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoDogtags.GetComponent<Button>().interactable = false;
                }
            }
            // Code 4, dogtags with quantity 4.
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
                if (PlayerPrefs.GetInt("TotalScore") > (rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco)) && (PlayerPrefs.GetString("RankBonus")[rankBonusPosition] >= '0' + nrOfIco))
                {
                    icoDogtags.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoDogtags.GetComponent<Button>().interactable = false;
                }
            }
            // Code 5 closes the first dogtag run at quantity 5; the next dogtag quantities begin
            // at code 21.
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
                if (PlayerPrefs.GetInt("TotalScore") > (rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco)) && (PlayerPrefs.GetString("RankBonus")[rankBonusPosition] >= '0' + nrOfIco))
                {
                    icoDogtags.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoDogtags.GetComponent<Button>().interactable = false;
                }
            }
            // Codes 6 to 10 show the rare-crate icon with quantity equal to the code minus 5, so
            // code 6 gives 1 and code 8 gives 3.
            if (rankBonus[nrOfIco] == 6)
            {
                icoDogtags.SetActive(false);
                icoRareCrates.SetActive(true);
                ico75mm.SetActive(false);
                icoHE.SetActive(false);
                icoAP.SetActive(false);
                icoFlames.SetActive(false);

                bonusKind = "RareCrates";
                bonusQuantity = 1;
                icoText.text = "1x";
                if (PlayerPrefs.GetInt("TotalScore") > (rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco)) && (PlayerPrefs.GetString("RankBonus")[rankBonusPosition] >= '0' + nrOfIco))
                {
                    // In rare-crate branches the gate acts on icoRareCrates' Button. The hidden
                    // dogtag button keeps whatever interactable flag it was last given until a
                    // dogtag code is matched again.
                    icoRareCrates.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoRareCrates.GetComponent<Button>().interactable = false;
                }
            }
            // Code 7, rare crates with quantity 2.
            if (rankBonus[nrOfIco] == 7)
            {
                icoDogtags.SetActive(false);
                icoRareCrates.SetActive(true);
                ico75mm.SetActive(false);
                icoHE.SetActive(false);
                icoAP.SetActive(false);
                icoFlames.SetActive(false);

                bonusKind = "RareCrates";
                bonusQuantity = 2;
                icoText.text = "2x";
                if (PlayerPrefs.GetInt("TotalScore") > (rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco)) && (PlayerPrefs.GetString("RankBonus")[rankBonusPosition] >= '0' + nrOfIco))
                {
                    icoRareCrates.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoRareCrates.GetComponent<Button>().interactable = false;
                }
            }
            // Code 8, rare crates with quantity 3.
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
                if (PlayerPrefs.GetInt("TotalScore") > (rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco)) && (PlayerPrefs.GetString("RankBonus")[rankBonusPosition] >= '0' + nrOfIco))
                {
                    icoRareCrates.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoRareCrates.GetComponent<Button>().interactable = false;
                }
            }
            // Code 9, rare crates with quantity 4.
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
                if (PlayerPrefs.GetInt("TotalScore") > (rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco)) && (PlayerPrefs.GetString("RankBonus")[rankBonusPosition] >= '0' + nrOfIco))
                {
                    icoRareCrates.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoRareCrates.GetComponent<Button>().interactable = false;
                }
            }
            // Code 10 ends the first rare-crate run at quantity 5.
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
                if (PlayerPrefs.GetInt("TotalScore") > (rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco)) && (PlayerPrefs.GetString("RankBonus")[rankBonusPosition] >= '0' + nrOfIco))
                {
                    icoRareCrates.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoRareCrates.GetComponent<Button>().interactable = false;
                }
            }
            // Codes 11 to 13 show the 75mm icon with quantities 10, 12 and 14, rising by 2 per
            // code: 10 + (code − 11) × 2, so code 13 gives 14.
            if (rankBonus[nrOfIco] == 11)
            {
                icoDogtags.SetActive(false);
                icoRareCrates.SetActive(false);
                ico75mm.SetActive(true);
                icoHE.SetActive(false);
                icoAP.SetActive(false);
                icoFlames.SetActive(false);

                bonusKind = "75mm";
                bonusQuantity = 10;
                icoText.text = "10x";
                if (PlayerPrefs.GetInt("TotalScore") > (rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco)) && (PlayerPrefs.GetString("RankBonus")[rankBonusPosition] >= '0' + nrOfIco))
                {
                    ico75mm.GetComponent<Button>().interactable = true;
                }
                else
                {
                    ico75mm.GetComponent<Button>().interactable = false;
                }
            }
            // Code 12, 75mm with quantity 12.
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
                if (PlayerPrefs.GetInt("TotalScore") > (rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco)) && (PlayerPrefs.GetString("RankBonus")[rankBonusPosition] >= '0' + nrOfIco))
                {
                    ico75mm.GetComponent<Button>().interactable = true;
                }
                else
                {
                    ico75mm.GetComponent<Button>().interactable = false;
                }
            }
            // Code 13, 75mm with quantity 14, the last 75mm value below code 31.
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
                if (PlayerPrefs.GetInt("TotalScore") > (rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco)) && (PlayerPrefs.GetString("RankBonus")[rankBonusPosition] >= '0' + nrOfIco))
                {
                    ico75mm.GetComponent<Button>().interactable = true;
                }
                else
                {
                    ico75mm.GetComponent<Button>().interactable = false;
                }
            }
            // Codes 14 to 16 show the HE icon with quantity equal to the code minus 13, so code 14
            // gives 1 and code 16 gives 3.
            if (rankBonus[nrOfIco] == 14)
            {
                icoDogtags.SetActive(false);
                icoRareCrates.SetActive(false);
                ico75mm.SetActive(false);
                icoHE.SetActive(true);
                icoAP.SetActive(false);
                icoFlames.SetActive(false);

                bonusKind = "HE";
                bonusQuantity = 1;
                icoText.text = "1x";
                if (PlayerPrefs.GetInt("TotalScore") > (rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco)) && (PlayerPrefs.GetString("RankBonus")[rankBonusPosition] >= '0' + nrOfIco))
                {
                    icoHE.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoHE.GetComponent<Button>().interactable = false;
                }
            }
            // Code 15, HE with quantity 2.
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
                if (PlayerPrefs.GetInt("TotalScore") > (rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco)) && (PlayerPrefs.GetString("RankBonus")[rankBonusPosition] >= '0' + nrOfIco))
                {
                    icoHE.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoHE.GetComponent<Button>().interactable = false;
                }
            }
            // Code 16, HE with quantity 3.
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
                if (PlayerPrefs.GetInt("TotalScore") > (rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco)) && (PlayerPrefs.GetString("RankBonus")[rankBonusPosition] >= '0' + nrOfIco))
                {
                    icoHE.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoHE.GetComponent<Button>().interactable = false;
                }
            }
            // Codes 17 to 19 show the AP icon with quantities 8, 12 and 16, rising by 4 per code:
            // 8 + (code − 17) × 4, so code 19 gives 16.
            if (rankBonus[nrOfIco] == 17)
            {
                icoDogtags.SetActive(false);
                icoRareCrates.SetActive(false);
                ico75mm.SetActive(false);
                icoHE.SetActive(false);
                icoAP.SetActive(true);
                icoFlames.SetActive(false);

                bonusKind = "AP";
                bonusQuantity = 8;
                icoText.text = "8x";
                if (PlayerPrefs.GetInt("TotalScore") > (rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco)) && (PlayerPrefs.GetString("RankBonus")[rankBonusPosition] >= '0' + nrOfIco))
                {
                    icoAP.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoAP.GetComponent<Button>().interactable = false;
                }
            }
            // Code 18, AP with quantity 12.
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
                if (PlayerPrefs.GetInt("TotalScore") > (rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco)) && (PlayerPrefs.GetString("RankBonus")[rankBonusPosition] >= '0' + nrOfIco))
                {
                    icoAP.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoAP.GetComponent<Button>().interactable = false;
                }
            }
            // Code 19, AP with quantity 16.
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
                if (PlayerPrefs.GetInt("TotalScore") > (rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco)) && (PlayerPrefs.GetString("RankBonus")[rankBonusPosition] >= '0' + nrOfIco))
                {
                    icoAP.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoAP.GetComponent<Button>().interactable = false;
                }
            }
            // Code 20 shows the flame icon with quantity 1. Only codes 20 and 40 ever activate
            // icoFlames, so a random draw lands on it two times in forty.
            if (rankBonus[nrOfIco] == 20)
            {
                icoDogtags.SetActive(false);
                icoRareCrates.SetActive(false);
                ico75mm.SetActive(false);
                icoHE.SetActive(false);
                icoAP.SetActive(false);
                icoFlames.SetActive(true);

                bonusKind = "Flames";
                bonusQuantity = 1;
                icoText.text = "1x";
                if (PlayerPrefs.GetInt("TotalScore") > (rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco)) && (PlayerPrefs.GetString("RankBonus")[rankBonusPosition] >= '0' + nrOfIco))
                {
                    // This is the only place besides code 40 where icoFlames' button is gated;
                    // otherwise it stays hidden with its last flag.
                    icoFlames.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoFlames.GetComponent<Button>().interactable = false;
                }
            }
            // Codes 21 to 25 reuse the dogtag icon with larger quantities in steps of 5: (code −
            // 19) × 5, so code 21 gives 10 and code 25 gives 30.
            if (rankBonus[nrOfIco] == 21)
            {
                icoDogtags.SetActive(true);
                icoRareCrates.SetActive(false);
                ico75mm.SetActive(false);
                icoHE.SetActive(false);
                icoAP.SetActive(false);
                icoFlames.SetActive(false);

                bonusKind = "Dogtags";
                bonusQuantity = 10;
                icoText.text = "10x";
                if (PlayerPrefs.GetInt("TotalScore") > (rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco)) && (PlayerPrefs.GetString("RankBonus")[rankBonusPosition] >= '0' + nrOfIco))
                {
                    icoDogtags.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoDogtags.GetComponent<Button>().interactable = false;
                }
            }
            // Code 22, dogtags with quantity 15.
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
                if (PlayerPrefs.GetInt("TotalScore") > (rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco)) && (PlayerPrefs.GetString("RankBonus")[rankBonusPosition] >= '0' + nrOfIco))
                {
                    icoDogtags.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoDogtags.GetComponent<Button>().interactable = false;
                }
            }
            // Code 23, dogtags with quantity 20.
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
                if (PlayerPrefs.GetInt("TotalScore") > (rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco)) && (PlayerPrefs.GetString("RankBonus")[rankBonusPosition] >= '0' + nrOfIco))
                {
                    icoDogtags.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoDogtags.GetComponent<Button>().interactable = false;
                }
            }
            // Code 24, dogtags with quantity 25.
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
                if (PlayerPrefs.GetInt("TotalScore") > (rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco)) && (PlayerPrefs.GetString("RankBonus")[rankBonusPosition] >= '0' + nrOfIco))
                {
                    icoDogtags.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoDogtags.GetComponent<Button>().interactable = false;
                }
            }
            // Code 25, dogtags with quantity 30, the largest dogtag amount any code produces.
            if (rankBonus[nrOfIco] == 25)
            {
                icoDogtags.SetActive(true);
                icoRareCrates.SetActive(false);
                ico75mm.SetActive(false);
                icoHE.SetActive(false);
                icoAP.SetActive(false);
                icoFlames.SetActive(false);

                bonusKind = "Dogtags";
                bonusQuantity = 30;
                icoText.text = "30x";
                if (PlayerPrefs.GetInt("TotalScore") > (rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco)) && (PlayerPrefs.GetString("RankBonus")[rankBonusPosition] >= '0' + nrOfIco))
                {
                    icoDogtags.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoDogtags.GetComponent<Button>().interactable = false;
                }
            }
            // Codes 26 to 30 reuse the rare-crate icon with quantity equal to the code minus 20,
            // so code 26 gives 6 and code 28 gives 8, continuing straight on from the 1 to 5 of
            // codes 6 to 10.
            if (rankBonus[nrOfIco] == 26)
            {
                icoDogtags.SetActive(false);
                icoRareCrates.SetActive(true);
                ico75mm.SetActive(false);
                icoHE.SetActive(false);
                icoAP.SetActive(false);
                icoFlames.SetActive(false);

                bonusKind = "RareCrates";
                bonusQuantity = 6;
                icoText.text = "6x";
                if (PlayerPrefs.GetInt("TotalScore") > (rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco)) && (PlayerPrefs.GetString("RankBonus")[rankBonusPosition] >= '0' + nrOfIco))
                {
                    icoRareCrates.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoRareCrates.GetComponent<Button>().interactable = false;
                }
            }
            // Code 27, rare crates with quantity 7.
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
                if (PlayerPrefs.GetInt("TotalScore") > (rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco)) && (PlayerPrefs.GetString("RankBonus")[rankBonusPosition] >= '0' + nrOfIco))
                {
                    icoRareCrates.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoRareCrates.GetComponent<Button>().interactable = false;
                }
            }
            // Code 28, rare crates with quantity 8.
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
                if (PlayerPrefs.GetInt("TotalScore") > (rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco)) && (PlayerPrefs.GetString("RankBonus")[rankBonusPosition] >= '0' + nrOfIco))
                {
                    icoRareCrates.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoRareCrates.GetComponent<Button>().interactable = false;
                }
            }
            // Code 29, rare crates with quantity 9.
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
                if (PlayerPrefs.GetInt("TotalScore") > (rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco)) && (PlayerPrefs.GetString("RankBonus")[rankBonusPosition] >= '0' + nrOfIco))
                {
                    icoRareCrates.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoRareCrates.GetComponent<Button>().interactable = false;
                }
            }
            // Code 30, rare crates with quantity 10.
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
                icoText.text = "10x";
                if (PlayerPrefs.GetInt("TotalScore") > (rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco)) && (PlayerPrefs.GetString("RankBonus")[rankBonusPosition] >= '0' + nrOfIco))
                {
                    icoRareCrates.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoRareCrates.GetComponent<Button>().interactable = false;
                }
            }
            // Codes 31 to 33 reuse the 75mm icon with quantities in steps of 10: (code − 29) × 10,
            // so code 31 gives 20 and code 33 gives 40.
            if (rankBonus[nrOfIco] == 31)
            {
                icoDogtags.SetActive(false);
                icoRareCrates.SetActive(false);
                ico75mm.SetActive(true);
                icoHE.SetActive(false);
                icoAP.SetActive(false);
                icoFlames.SetActive(false);

                bonusKind = "75mm";
                bonusQuantity = 20;
                icoText.text = "20x";
                if (PlayerPrefs.GetInt("TotalScore") > (rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco)) && (PlayerPrefs.GetString("RankBonus")[rankBonusPosition] >= '0' + nrOfIco))
                {
                    ico75mm.GetComponent<Button>().interactable = true;
                }
                else
                {
                    ico75mm.GetComponent<Button>().interactable = false;
                }
            }
            // Code 32, 75mm with quantity 30.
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
                if (PlayerPrefs.GetInt("TotalScore") > (rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco)) && (PlayerPrefs.GetString("RankBonus")[rankBonusPosition] >= '0' + nrOfIco))
                {
                    ico75mm.GetComponent<Button>().interactable = true;
                }
                else
                {
                    ico75mm.GetComponent<Button>().interactable = false;
                }
            }
            // Code 33, 75mm with quantity 40.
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
                if (PlayerPrefs.GetInt("TotalScore") > (rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco)) && (PlayerPrefs.GetString("RankBonus")[rankBonusPosition] >= '0' + nrOfIco))
                {
                    ico75mm.GetComponent<Button>().interactable = true;
                }
                else
                {
                    ico75mm.GetComponent<Button>().interactable = false;
                }
            }
            // Codes 34 to 36 reuse the HE icon with quantities in steps of 5: (code − 33) × 5, so
            // code 34 gives 5 and code 36 gives 15.
            if (rankBonus[nrOfIco] == 34)
            {
                icoDogtags.SetActive(false);
                icoRareCrates.SetActive(false);
                ico75mm.SetActive(false);
                icoHE.SetActive(true);
                icoAP.SetActive(false);
                icoFlames.SetActive(false);

                bonusKind = "HE";
                bonusQuantity = 5;
                icoText.text = "5x";
                if (PlayerPrefs.GetInt("TotalScore") > (rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco)) && (PlayerPrefs.GetString("RankBonus")[rankBonusPosition] >= '0' + nrOfIco))
                {
                    icoHE.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoHE.GetComponent<Button>().interactable = false;
                }
            }
            // Code 35, HE with quantity 10.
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
                if (PlayerPrefs.GetInt("TotalScore") > (rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco)) && (PlayerPrefs.GetString("RankBonus")[rankBonusPosition] >= '0' + nrOfIco))
                {
                    icoHE.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoHE.GetComponent<Button>().interactable = false;
                }
            }
            // Code 36, HE with quantity 15.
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
                if (PlayerPrefs.GetInt("TotalScore") > (rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco)) && (PlayerPrefs.GetString("RankBonus")[rankBonusPosition] >= '0' + nrOfIco))
                {
                    icoHE.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoHE.GetComponent<Button>().interactable = false;
                }
            }
            // Codes 37 to 39 reuse the AP icon with quantities in steps of 20: (code − 36) × 20,
            // so code 37 gives 20 and code 39 gives 60.
            if (rankBonus[nrOfIco] == 37)
            {
                icoDogtags.SetActive(false);
                icoRareCrates.SetActive(false);
                ico75mm.SetActive(false);
                icoHE.SetActive(false);
                icoAP.SetActive(true);
                icoFlames.SetActive(false);

                bonusKind = "AP";
                bonusQuantity = 20;
                icoText.text = "20x";
                if (PlayerPrefs.GetInt("TotalScore") > (rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco)) && (PlayerPrefs.GetString("RankBonus")[rankBonusPosition] >= '0' + nrOfIco))
                {
                    icoAP.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoAP.GetComponent<Button>().interactable = false;
                }
            }
            // Code 38, AP with quantity 40.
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
                if (PlayerPrefs.GetInt("TotalScore") > (rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco)) && (PlayerPrefs.GetString("RankBonus")[rankBonusPosition] >= '0' + nrOfIco))
                {
                    icoAP.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoAP.GetComponent<Button>().interactable = false;
                }
            }
            // Code 39, AP with quantity 60, the largest quantity any code produces.
            if (rankBonus[nrOfIco] == 39)
            {
                icoDogtags.SetActive(false);
                icoRareCrates.SetActive(false);
                ico75mm.SetActive(false);
                icoHE.SetActive(false);
                icoAP.SetActive(true);
                icoFlames.SetActive(false);

                bonusKind = "AP";
                bonusQuantity = 60;
                icoText.text = "60x";
                if (PlayerPrefs.GetInt("TotalScore") > (rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco)) && (PlayerPrefs.GetString("RankBonus")[rankBonusPosition] >= '0' + nrOfIco))
                {
                    icoAP.GetComponent<Button>().interactable = true;
                }
                else
                {
                    icoAP.GetComponent<Button>().interactable = false;
                }
            }
            // Code 40 shows the flame icon with quantity 3. It is the highest value the draw above
            // can return, since Range's upper bound 41 is excluded.
            if (rankBonus[nrOfIco] == 40)
            {
                icoDogtags.SetActive(false);
                icoRareCrates.SetActive(false);
                ico75mm.SetActive(false);
                icoHE.SetActive(false);
                icoAP.SetActive(false);
                icoFlames.SetActive(true);

                // Flames are the only kind whose second-tier quantity, 3, is set by a single code
                // rather than a run of codes.
                bonusKind = "Flames";
                bonusQuantity = 3;
                icoText.text = "3x";
                // Same gate as every other branch: stored TotalScore strictly above
                // PointsForActivate(1), then the RankBonus character at rankBonusPosition at or
                // above '1'.
                if (PlayerPrefs.GetInt("TotalScore") > (rankClass.GetComponent<RankClass>().PointsForActivate(nrOfIco)) && (PlayerPrefs.GetString("RankBonus")[rankBonusPosition] >= '0' + nrOfIco))
                {
                    icoFlames.GetComponent<Button>().interactable = true;
                }
                else
                {
                    // Disabling here, like in every branch, keeps the flame button in step with
                    // the current stored values on each frame's re-run from Update.
                    icoFlames.GetComponent<Button>().interactable = false;
                }

            }

        }
    }
}
