/*
 * Fills a panel of ten ability rows from the player's rank; each row is a current-level bar, a
 * next-level bar and a value label. Start calls ProgressBarsRefresh once. The method asks the
 * RankClass component on rankClassObject for the rank position. A chain of per-rank branches then
 * writes fixed fill amounts and label strings for ranks 0 to 17, and any other rank is shown like
 * rank 0. After the chain, a nonzero PlayerPrefs integer under generalofarmies sets every row to
 * its top values, whatever the rank.
 */
using UnityEngine;
using UnityEngine.UI;

public class Abilities : MonoBehaviour
{
    /// <summary>
    /// Must carry a RankClass component. Otherwise GetComponent returns null and the refresh throws
    /// a NullReferenceException before it touches any bar.
    /// </summary>
    public GameObject rankClassObject;
    /// <summary>
    /// Read at the start of each refresh and used only to pick a branch. Every call overwrites it,
    /// so nothing should rely on it between calls.
    /// </summary>
    private int rank;


    /// <summary>
    /// Each row pairs a RankBar filled to the current level, a NextRankBar filled to the level of
    /// the following rank, and a Text holding the value string. Equal fills mean the next rank
    /// brings no gain for that row. Speed advances in sixths, rounded to 0.17, 0.34, 0.51, 0.68,
    /// 0.85 and 1.
    /// </summary>
    public Image speedRankBar;
    public Image speedNextRankBar;
    public Text speedText;

    /// <summary>
    /// Aim uses the same sixth steps as speed but reaches some levels at other ranks. For example,
    /// aim reaches 0.68 at rank 5, while speed gets there only at rank 6.
    /// </summary>
    public Image aimRankBar;
    public Image aimNextRankBar;
    public Text aimText;

    /// <summary>
    /// The mm75 row moves in quarters, four levels. Its label falls from 3 to 1.5 as the bar fills.
    /// </summary>
    public Image mm75RankBar;
    public Image mm75NextRankBar;
    public Text mm75Text;

    /// <summary>
    /// The hE row also uses quarter steps, and its bar reaches 1 at rank 12.
    /// </summary>
    public Image hERankBar;
    public Image hENextRankBar;
    public Text hEText;

    /// <summary>
    /// The aP row uses quarter steps and reaches 1 at rank 10, with its label dropping from 0.4 to
    /// 0.1 along the way.
    /// </summary>
    public Image aPRankBar;
    public Image aPNextRankBar;
    public Text aPText;

    /// <summary>
    /// Flames also use quarter steps and are the last quarter row to fill, at rank 14.
    /// </summary>
    public Image flamesRankBar;
    public Image flamesNextRankBar;
    public Text flamesText;

    /// <summary>
    /// Repair moves in tenths, ten levels from 0.1 to 1. Its label is two numbers joined by a slash
    /// and is written verbatim, not parsed here.
    /// </summary>
    public Image repairRankBar;
    public Image repairNextRankBar;
    public Text repairText;

    /// <summary>
    /// The artillery row moves in ninths rounded to two places: 0.11, 0.22 and so on up to 0.89,
    /// then 1.
    /// </summary>
    public Image hEArtileryRankBar;
    public Image hEArtileryNextRankBar;
    public Text hEArtileryText;

    /// <summary>
    /// Trap moves in eighths rounded to two places: 0.13, 0.26, 0.39, 0.51, 0.63, 0.75, 0.87, 1. It
    /// is the last row to reach 1, at rank 17.
    /// </summary>
    public Image trapRankBar;
    public Image trapNextRankBar;
    public Text trapText;

    /// <summary>
    /// Airstrike uses the same ninth steps as the artillery row and reaches 1 at rank 16.
    /// </summary>
    public Image airstrikeRankBar;
    public Image airstrikeNextRankBar;
    public Text airstrikeText;


    /// <summary>
    /// Runs once before the first frame, so the panel shows the rank as it stands when this object
    /// starts.
    /// </summary>
    void Start()
    {
        // Nothing here listens for rank changes. After a promotion, some caller must invoke
        // ProgressBarsRefresh again, or the bars stay at the old rank.
        ProgressBarsRefresh();
    }

    /// <summary>
    /// Picks one branch by rank, then applies the generalofarmies override. Every branch sets all
    /// ten rows, so no value from an earlier call survives. Throws if any of the thirty public UI
    /// references is unassigned.
    /// </summary>
    public void ProgressBarsRefresh()
    {

        // GetComponent runs on every call rather than being cached, so the component found on
        // rankClassObject is looked up fresh each refresh.
        rank = rankClassObject.GetComponent<RankClass>().GetRankPosition();

        // Lowest rank: every bar sits on its first step. The final else branch repeats these
        // values for ranks outside 0 to 17 when the flag is unset.
        if (rank==0)
        {
            speedRankBar.fillAmount = 0.17f;
            // A next bar always holds the current fill of the following rank. Here, 0.34 is
            // speed's fill at rank 1, and the same relation holds in every branch.
            speedNextRankBar.fillAmount = 0.34f;
            speedText.text = "0.5";

            aimRankBar.fillAmount = 0.17f;
            aimNextRankBar.fillAmount = 0.34f;
            aimText.text = "0.5";

            mm75RankBar.fillAmount = 0.25f;
            // Equal fills mean no change at the next rank. For example, mm75 stays at 0.25 through
            // rank 1 and rises to 0.5 only at rank 2.
            mm75NextRankBar.fillAmount = 0.25f;
            mm75Text.text = "3";

            hERankBar.fillAmount = 0.25f;
            hENextRankBar.fillAmount = 0.25f;
            hEText.text = "6";

            aPRankBar.fillAmount = 0.25f;
            aPNextRankBar.fillAmount = 0.25f;
            aPText.text = "0.4";

            flamesRankBar.fillAmount = 0.25f;
            flamesNextRankBar.fillAmount = 0.25f;
            flamesText.text = "6";

            repairRankBar.fillAmount = 0.1f;
            repairNextRankBar.fillAmount = 0.2f;
            // Labels are literal strings chosen per branch, not computed from the bar. Editing a
            // fill does not change the text, so the two must be updated together.
            repairText.text = "500/10";

            hEArtileryRankBar.fillAmount = 0.11f;
            hEArtileryNextRankBar.fillAmount = 0.22f;
            hEArtileryText.text = "150/6";

            trapRankBar.fillAmount = 0.13f;
            trapNextRankBar.fillAmount = 0.26f;
            trapText.text = "6/4";

            airstrikeRankBar.fillAmount = 0.11f;
            airstrikeNextRankBar.fillAmount = 0.22f;
            // At rank 0 every next bar is above its current bar, except the four quarter rows,
            // which hold until rank 1 or later.
            airstrikeText.text = "8/6";
        }
        else if(rank==1)
        {
            // Rank 1: speed and aim take their second step to 0.34, and their labels move from 0.5
            // to 0.6.
            speedRankBar.fillAmount = 0.34f;
            speedNextRankBar.fillAmount = 0.34f;
            speedText.text = "0.6";

            aimRankBar.fillAmount = 0.34f;
            aimNextRankBar.fillAmount = 0.34f;
            aimText.text = "0.6";

            mm75RankBar.fillAmount = 0.25f;
            // This 0.5 anticipates mm75's rise at rank 2, where its label also changes from 3 to
            // 2.5.
            mm75NextRankBar.fillAmount = 0.5f;
            mm75Text.text = "3";

            hERankBar.fillAmount = 0.25f;
            hENextRankBar.fillAmount = 0.25f;
            hEText.text = "6";

            aPRankBar.fillAmount = 0.25f;
            aPNextRankBar.fillAmount = 0.5f;
            aPText.text = "0.4";

            flamesRankBar.fillAmount = 0.25f;
            flamesNextRankBar.fillAmount = 0.25f;
            flamesText.text = "6";

            repairRankBar.fillAmount = 0.2f;
            repairNextRankBar.fillAmount = 0.3f;
            // Repair's label changes one of its two numbers at a time: 500/10, 500/9, 400/9, 400/8
            // across ranks 0 to 3.
            repairText.text = "500/9";

            hEArtileryRankBar.fillAmount = 0.22f;
            hEArtileryNextRankBar.fillAmount = 0.33f;
            hEArtileryText.text = "120/6";

            trapRankBar.fillAmount = 0.26f;
            trapNextRankBar.fillAmount = 0.39f;
            trapText.text = "5/4";

            airstrikeRankBar.fillAmount = 0.22f;
            airstrikeNextRankBar.fillAmount = 0.33f;
            airstrikeText.text = "7/6";
        }
        else if(rank==2)
        {
            // Rank 2: the quarter rows mm75 and aP take their second step while speed and aim
            // hold.
            speedRankBar.fillAmount = 0.34f;
            speedNextRankBar.fillAmount = 0.51f;
            speedText.text = "0.6";

            aimRankBar.fillAmount = 0.34f;
            aimNextRankBar.fillAmount = 0.51f;
            aimText.text = "0.6";

            mm75RankBar.fillAmount = 0.5f;
            mm75NextRankBar.fillAmount = 0.5f;
            mm75Text.text = "2.5";

            hERankBar.fillAmount = 0.25f;
            hENextRankBar.fillAmount = 0.5f;
            hEText.text = "6";

            aPRankBar.fillAmount = 0.5f;
            aPNextRankBar.fillAmount = 0.5f;
            aPText.text = "0.3";

            flamesRankBar.fillAmount = 0.25f;
            flamesNextRankBar.fillAmount = 0.25f;
            flamesText.text = "6";

            repairRankBar.fillAmount = 0.3f;
            repairNextRankBar.fillAmount = 0.4f;
            repairText.text = "400/9";

            hEArtileryRankBar.fillAmount = 0.33f;
            hEArtileryNextRankBar.fillAmount = 0.44f;
            hEArtileryText.text = "120/5";

            trapRankBar.fillAmount = 0.39f;
            trapNextRankBar.fillAmount = 0.51f;
            trapText.text = "4/4";

            airstrikeRankBar.fillAmount = 0.33f;
            airstrikeNextRankBar.fillAmount = 0.44f;
            airstrikeText.text = "7/5";
        }
        else if(rank==3)
        {
            // Rank 3: trap reaches 0.51, its fourth eighth, and its label changes from 4/4 to 4/3.
            speedRankBar.fillAmount = 0.51f;
            speedNextRankBar.fillAmount = 0.51f;
            speedText.text = "0.7";

            aimRankBar.fillAmount = 0.51f;
            aimNextRankBar.fillAmount = 0.51f;
            aimText.text = "0.7";

            mm75RankBar.fillAmount = 0.5f;
            mm75NextRankBar.fillAmount = 0.75f;
            mm75Text.text = "2.5";

            hERankBar.fillAmount = 0.5f;
            hENextRankBar.fillAmount = 0.5f;
            hEText.text = "5";

            aPRankBar.fillAmount = 0.5f;
            aPNextRankBar.fillAmount = 0.5f;
            aPText.text = "0.3";

            flamesRankBar.fillAmount = 0.25f;
            flamesNextRankBar.fillAmount = 0.5f;
            flamesText.text = "6";

            repairRankBar.fillAmount = 0.4f;
            repairNextRankBar.fillAmount = 0.4f;
            repairText.text = "400/8";

            hEArtileryRankBar.fillAmount = 0.44f;
            hEArtileryNextRankBar.fillAmount = 0.55f;
            // The artillery label follows a similar pattern: 150/6 at rank 0, then 120/6, 120/5,
            // and 100/5 at rank 3.
            hEArtileryText.text = "100/5";

            trapRankBar.fillAmount = 0.51f;
            trapNextRankBar.fillAmount = 0.63f;
            trapText.text = "4/3";

            airstrikeRankBar.fillAmount = 0.44f;
            airstrikeNextRankBar.fillAmount = 0.44f;
            airstrikeText.text = "6/5";
        }
        else if(rank==4)
        {
            // Rank 4: mm75 reaches 0.75 and flames take their second step, while trap and
            // airstrike hold.
            speedRankBar.fillAmount = 0.51f;
            speedNextRankBar.fillAmount = 0.51f;
            speedText.text = "0.7";

            aimRankBar.fillAmount = 0.51f;
            aimNextRankBar.fillAmount = 0.68f;
            aimText.text = "0.7";

            mm75RankBar.fillAmount = 0.75f;
            mm75NextRankBar.fillAmount = 0.75f;
            mm75Text.text = "2";

            hERankBar.fillAmount = 0.5f;
            hENextRankBar.fillAmount = 0.5f;
            hEText.text = "5";

            aPRankBar.fillAmount = 0.5f;
            aPNextRankBar.fillAmount = 0.75f;
            aPText.text = "0.3";

            flamesRankBar.fillAmount = 0.5f;
            flamesNextRankBar.fillAmount = 0.5f;
            flamesText.text = "5";

            repairRankBar.fillAmount = 0.4f;
            repairNextRankBar.fillAmount = 0.5f;
            repairText.text = "400/8";

            hEArtileryRankBar.fillAmount = 0.55f;
            hEArtileryNextRankBar.fillAmount = 0.55f;
            hEArtileryText.text = "100/4";

            trapRankBar.fillAmount = 0.63f;
            trapNextRankBar.fillAmount = 0.63f;
            trapText.text = "3/3";

            airstrikeRankBar.fillAmount = 0.44f;
            airstrikeNextRankBar.fillAmount = 0.55f;
            airstrikeText.text = "6/5";
        }
        else if(rank==5)
        {
            // Rank 5: aim takes its fourth step to 0.68 ahead of speed, which holds at 0.51 for a
            // third rank.
            speedRankBar.fillAmount = 0.51f;
            speedNextRankBar.fillAmount = 0.68f;
            speedText.text = "0.7";

            aimRankBar.fillAmount = 0.68f;
            aimNextRankBar.fillAmount = 0.68f;
            aimText.text = "0.8";

            mm75RankBar.fillAmount = 0.75f;
            mm75NextRankBar.fillAmount = 0.75f;
            mm75Text.text = "2";

            hERankBar.fillAmount = 0.5f;
            hENextRankBar.fillAmount = 0.5f;
            hEText.text = "5";

            aPRankBar.fillAmount = 0.75f;
            aPNextRankBar.fillAmount = 0.75f;
            aPText.text = "0.2";

            flamesRankBar.fillAmount = 0.5f;
            flamesNextRankBar.fillAmount = 0.5f;
            flamesText.text = "5";

            repairRankBar.fillAmount = 0.5f;
            repairNextRankBar.fillAmount = 0.6f;
            repairText.text = "300/8";

            hEArtileryRankBar.fillAmount = 0.55f;
            hEArtileryNextRankBar.fillAmount = 0.55f;
            hEArtileryText.text = "100/4";

            trapRankBar.fillAmount = 0.63f;
            trapNextRankBar.fillAmount = 0.75f;
            trapText.text = "3/3";

            airstrikeRankBar.fillAmount = 0.55f;
            airstrikeNextRankBar.fillAmount = 0.66f;
            airstrikeText.text = "6/4";
        }
        else if(rank==6)
        {
            // Rank 6: speed catches aim at 0.68, and trap reaches 0.75, where it stays through
            // rank 14.
            speedRankBar.fillAmount = 0.68f;
            speedNextRankBar.fillAmount = 0.68f;
            speedText.text = "0.8";

            aimRankBar.fillAmount = 0.68f;
            aimNextRankBar.fillAmount = 0.85f;
            aimText.text = "0.8";

            mm75RankBar.fillAmount = 0.75f;
            // mm75's next bar is full here because rank 7 fills it.
            mm75NextRankBar.fillAmount = 1f;
            mm75Text.text = "2";

            hERankBar.fillAmount = 0.5f;
            hENextRankBar.fillAmount = 0.75f;
            hEText.text = "5";

            aPRankBar.fillAmount = 0.75f;
            aPNextRankBar.fillAmount = 0.75f;
            aPText.text = "0.2";

            flamesRankBar.fillAmount = 0.5f;
            flamesNextRankBar.fillAmount = 0.5f;
            flamesText.text = "5";

            repairRankBar.fillAmount = 0.6f;
            repairNextRankBar.fillAmount = 0.6f;
            repairText.text = "300/7";

            hEArtileryRankBar.fillAmount = 0.55f;
            hEArtileryNextRankBar.fillAmount = 0.66f;
            hEArtileryText.text = "100/4";

            trapRankBar.fillAmount = 0.75f;
            trapNextRankBar.fillAmount = 0.75f;
            trapText.text = "3/2";

            airstrikeRankBar.fillAmount = 0.66f;
            airstrikeNextRankBar.fillAmount = 0.77f;
            airstrikeText.text = "5/4";
        }
        else if(rank==7)
        {
            // Rank 7: mm75 is the first row to reach a full bar, with its label at its lowest
            // value, 1.5.
            speedRankBar.fillAmount = 0.68f;
            speedNextRankBar.fillAmount = 0.68f;
            speedText.text = "0.8";

            aimRankBar.fillAmount = 0.85f;
            aimNextRankBar.fillAmount = 0.85f;
            aimText.text = "0.9";

            mm75RankBar.fillAmount = 1f;
            mm75NextRankBar.fillAmount = 1f;
            mm75Text.text = "1.5";

            hERankBar.fillAmount = 0.75f;
            hENextRankBar.fillAmount = 0.75f;
            hEText.text = "4";

            aPRankBar.fillAmount = 0.75f;
            aPNextRankBar.fillAmount = 0.75f;
            aPText.text = "0.2";

            flamesRankBar.fillAmount = 0.5f;
            flamesNextRankBar.fillAmount = 0.75f;
            flamesText.text = "5";

            repairRankBar.fillAmount = 0.6f;
            repairNextRankBar.fillAmount = 0.6f;
            repairText.text = "300/7";

            hEArtileryRankBar.fillAmount = 0.66f;
            hEArtileryNextRankBar.fillAmount = 0.77f;
            hEArtileryText.text = "80/4";

            trapRankBar.fillAmount = 0.75f;
            trapNextRankBar.fillAmount = 0.75f;
            trapText.text = "3/2";

            airstrikeRankBar.fillAmount = 0.77f;
            airstrikeNextRankBar.fillAmount = 0.77f;
            airstrikeText.text = "5/3";
        }
        else if(rank==8)
        {
            // Rank 8: flames reach 0.75, and aim's next bar shows the full fill it gets at rank 9.
            speedRankBar.fillAmount = 0.68f;
            speedNextRankBar.fillAmount = 0.85f;
            speedText.text = "0.8";

            aimRankBar.fillAmount = 0.85f;
            aimNextRankBar.fillAmount = 1f;
            aimText.text = "0.9";

            mm75RankBar.fillAmount = 1f;
            mm75NextRankBar.fillAmount = 1f;
            mm75Text.text = "1.5";

            hERankBar.fillAmount = 0.75f;
            hENextRankBar.fillAmount = 0.75f;
            hEText.text = "4";

            aPRankBar.fillAmount = 0.75f;
            aPNextRankBar.fillAmount = 0.75f;
            aPText.text = "0.2";

            flamesRankBar.fillAmount = 0.75f;
            flamesNextRankBar.fillAmount = 0.75f;
            flamesText.text = "4";

            repairRankBar.fillAmount = 0.6f;
            repairNextRankBar.fillAmount = 0.7f;
            repairText.text = "300/7";

            hEArtileryRankBar.fillAmount = 0.77f;
            hEArtileryNextRankBar.fillAmount = 0.77f;
            hEArtileryText.text = "80/3";

            trapRankBar.fillAmount = 0.75f;
            trapNextRankBar.fillAmount = 0.75f;
            trapText.text = "3/2";

            airstrikeRankBar.fillAmount = 0.77f;
            airstrikeNextRankBar.fillAmount = 0.77f;
            airstrikeText.text = "5/3";
        }
        else if(rank==9)
        {
            // Rank 9: aim is full with label 1, the second row to finish after mm75.
            speedRankBar.fillAmount = 0.85f;
            speedNextRankBar.fillAmount = 0.85f;
            speedText.text = "0.9";

            aimRankBar.fillAmount = 1f;
            aimNextRankBar.fillAmount = 1f;
            aimText.text = "1";

            mm75RankBar.fillAmount = 1f;
            mm75NextRankBar.fillAmount = 1f;
            mm75Text.text = "1.5";

            hERankBar.fillAmount = 0.75f;
            hENextRankBar.fillAmount = 0.75f;
            hEText.text = "4";

            aPRankBar.fillAmount = 0.75f;
            aPNextRankBar.fillAmount = 1f;
            aPText.text = "0.2";

            flamesRankBar.fillAmount = 0.75f;
            flamesNextRankBar.fillAmount = 0.75f;
            flamesText.text = "4";

            repairRankBar.fillAmount = 0.7f;
            repairNextRankBar.fillAmount = 0.7f;
            repairText.text = "300/6";

            hEArtileryRankBar.fillAmount = 0.77f;
            hEArtileryNextRankBar.fillAmount = 0.77f;
            hEArtileryText.text = "80/3";

            trapRankBar.fillAmount = 0.75f;
            trapNextRankBar.fillAmount = 0.75f;
            trapText.text = "3/2";

            airstrikeRankBar.fillAmount = 0.77f;
            airstrikeNextRankBar.fillAmount = 0.89f;
            // 0.89 is airstrike's fill at rank 10, one ninth step above 0.77.
            airstrikeText.text = "5/3";
        }
        else if(rank==10)
        {
            // Rank 10: aP fills completely and its label drops to 0.1, and airstrike takes its
            // eighth ninth, 0.89.
            speedRankBar.fillAmount = 0.85f;
            speedNextRankBar.fillAmount = 0.85f;
            speedText.text = "0.9";

            aimRankBar.fillAmount = 1f;
            aimNextRankBar.fillAmount = 1f;
            aimText.text = "1";

            mm75RankBar.fillAmount = 1f;
            mm75NextRankBar.fillAmount = 1f;
            mm75Text.text = "1.5";

            hERankBar.fillAmount = 0.75f;
            hENextRankBar.fillAmount = 0.75f;
            hEText.text = "4";

            aPRankBar.fillAmount = 1f;
            aPNextRankBar.fillAmount = 1f;
            aPText.text = "0.1";

            flamesRankBar.fillAmount = 0.75f;
            flamesNextRankBar.fillAmount = 0.75f;
            flamesText.text = "4";

            repairRankBar.fillAmount = 0.7f;
            repairNextRankBar.fillAmount = 0.8f;
            repairText.text = "300/6";

            hEArtileryRankBar.fillAmount = 0.77f;
            hEArtileryNextRankBar.fillAmount = 0.89f;
            hEArtileryText.text = "80/3";

            trapRankBar.fillAmount = 0.75f;
            trapNextRankBar.fillAmount = 0.75f;
            trapText.text = "3/2";

            airstrikeRankBar.fillAmount = 0.89f;
            airstrikeNextRankBar.fillAmount = 0.89f;
            airstrikeText.text = "5/2";
        }
        else if(rank==11)
        {
            // Rank 11: repair reaches 0.8 with label 200/6, and the artillery bar reaches 0.89.
            speedRankBar.fillAmount = 0.85f;
            speedNextRankBar.fillAmount = 0.85f;
            speedText.text = "0.9";

            aimRankBar.fillAmount = 1f;
            aimNextRankBar.fillAmount = 1f;
            aimText.text = "1";

            mm75RankBar.fillAmount = 1f;
            mm75NextRankBar.fillAmount = 1f;
            mm75Text.text = "1.5";

            hERankBar.fillAmount = 0.75f;
            hENextRankBar.fillAmount = 1f;
            hEText.text = "4";

            aPRankBar.fillAmount = 1f;
            aPNextRankBar.fillAmount = 1f;
            aPText.text = "0.1";

            flamesRankBar.fillAmount = 0.75f;
            flamesNextRankBar.fillAmount = 0.75f;
            flamesText.text = "4";

            repairRankBar.fillAmount = 0.8f;
            repairNextRankBar.fillAmount = 0.9f;
            repairText.text = "200/6";

            hEArtileryRankBar.fillAmount = 0.89f;
            hEArtileryNextRankBar.fillAmount = 0.89f;
            hEArtileryText.text = "80/2";

            trapRankBar.fillAmount = 0.75f;
            trapNextRankBar.fillAmount = 0.75f;
            trapText.text = "3/2";

            airstrikeRankBar.fillAmount = 0.89f;
            airstrikeNextRankBar.fillAmount = 0.89f;
            airstrikeText.text = "5/2";
        }

        else if(rank==12)
        {
            // Rank 12: hE fills and its label drops to 3, and speed's next bar shows the full fill
            // of rank 13.
            speedRankBar.fillAmount = 0.85f;
            speedNextRankBar.fillAmount = 1f;
            speedText.text = "0.9";

            aimRankBar.fillAmount = 1f;
            aimNextRankBar.fillAmount = 1f;
            aimText.text = "1";

            mm75RankBar.fillAmount = 1f;
            mm75NextRankBar.fillAmount = 1f;
            mm75Text.text = "1.5";

            hERankBar.fillAmount = 1f;
            hENextRankBar.fillAmount = 1f;
            hEText.text = "3";

            aPRankBar.fillAmount = 1f;
            aPNextRankBar.fillAmount = 1f;
            aPText.text = "0.1";

            flamesRankBar.fillAmount = 0.75f;
            flamesNextRankBar.fillAmount = 0.75f;
            flamesText.text = "4";

            repairRankBar.fillAmount = 0.9f;
            repairNextRankBar.fillAmount = 0.9f;
            repairText.text = "200/5";

            hEArtileryRankBar.fillAmount = 0.89f;
            hEArtileryNextRankBar.fillAmount = 1f;
            hEArtileryText.text = "80/2";

            trapRankBar.fillAmount = 0.75f;
            trapNextRankBar.fillAmount = 0.75f;
            trapText.text = "3/2";

            airstrikeRankBar.fillAmount = 0.89f;
            airstrikeNextRankBar.fillAmount = 0.89f;
            airstrikeText.text = "5/2";
        }
        else if(rank==13)
        {
            // Rank 13: speed and artillery reach 1, leaving flames, repair, trap and airstrike
            // below full.
            speedRankBar.fillAmount = 1f;
            speedNextRankBar.fillAmount = 1f;
            speedText.text = "1";

            aimRankBar.fillAmount = 1f;
            aimNextRankBar.fillAmount = 1f;
            aimText.text = "1";

            mm75RankBar.fillAmount = 1f;
            mm75NextRankBar.fillAmount = 1f;
            mm75Text.text = "1.5";

            hERankBar.fillAmount = 1f;
            hENextRankBar.fillAmount = 1f;
            hEText.text = "3";

            aPRankBar.fillAmount = 1f;
            aPNextRankBar.fillAmount = 1f;
            aPText.text = "0.1";

            flamesRankBar.fillAmount = 0.75f;
            flamesNextRankBar.fillAmount = 1f;
            flamesText.text = "4";

            repairRankBar.fillAmount = 0.9f;
            repairNextRankBar.fillAmount = 0.9f;
            repairText.text = "200/5";

            hEArtileryRankBar.fillAmount = 1f;
            hEArtileryNextRankBar.fillAmount = 1f;
            hEArtileryText.text = "50/2";

            trapRankBar.fillAmount = 0.75f;
            trapNextRankBar.fillAmount = 0.75f;
            trapText.text = "3/2";

            airstrikeRankBar.fillAmount = 0.89f;
            airstrikeNextRankBar.fillAmount = 0.89f;
            airstrikeText.text = "5/2";
        }
        else if(rank==14)
        {
            // Rank 14: flames fill and their label drops to 3, and trap's next bar shows the 0.87
            // it reaches at rank 15.
            speedRankBar.fillAmount = 1f;
            speedNextRankBar.fillAmount = 1f;
            speedText.text = "1";

            aimRankBar.fillAmount = 1f;
            aimNextRankBar.fillAmount = 1f;
            aimText.text = "1";

            mm75RankBar.fillAmount = 1f;
            mm75NextRankBar.fillAmount = 1f;
            mm75Text.text = "1.5";

            hERankBar.fillAmount = 1f;
            hENextRankBar.fillAmount = 1f;
            hEText.text = "3";

            aPRankBar.fillAmount = 1f;
            aPNextRankBar.fillAmount = 1f;
            aPText.text = "0.1";

            flamesRankBar.fillAmount = 1f;
            flamesNextRankBar.fillAmount = 1f;
            flamesText.text = "3";

            repairRankBar.fillAmount = 0.9f;
            repairNextRankBar.fillAmount = 1f;
            repairText.text = "200/5";

            hEArtileryRankBar.fillAmount = 1f;
            hEArtileryNextRankBar.fillAmount = 1f;
            hEArtileryText.text = "50/2";

            trapRankBar.fillAmount = 0.75f;
            // 0.87 is seven eighths rounded, and trap reaches it at rank 15.
            trapNextRankBar.fillAmount = 0.87f;
            trapText.text = "3/2";

            airstrikeRankBar.fillAmount = 0.89f;
            airstrikeNextRankBar.fillAmount = 0.89f;
            airstrikeText.text = "5/2";
        }
        else if(rank==15)
        {
            // Rank 15: repair fills with label 100/5, and trap reaches 0.87 with label 2/2.
            speedRankBar.fillAmount = 1f;
            speedNextRankBar.fillAmount = 1f;
            speedText.text = "1";

            aimRankBar.fillAmount = 1f;
            aimNextRankBar.fillAmount = 1f;
            aimText.text = "1";

            mm75RankBar.fillAmount = 1f;
            mm75NextRankBar.fillAmount = 1f;
            mm75Text.text = "1.5";

            hERankBar.fillAmount = 1f;
            hENextRankBar.fillAmount = 1f;
            hEText.text = "3";

            aPRankBar.fillAmount = 1f;
            aPNextRankBar.fillAmount = 1f;
            aPText.text = "0.1";

            flamesRankBar.fillAmount = 1f;
            flamesNextRankBar.fillAmount = 1f;
            flamesText.text = "3";

            repairRankBar.fillAmount = 1f;
            repairNextRankBar.fillAmount = 1f;
            repairText.text = "100/5";

            hEArtileryRankBar.fillAmount = 1f;
            hEArtileryNextRankBar.fillAmount = 1f;
            hEArtileryText.text = "50/2";

            trapRankBar.fillAmount = 0.87f;
            trapNextRankBar.fillAmount = 0.87f;
            trapText.text = "2/2";

            airstrikeRankBar.fillAmount = 0.89f;
            airstrikeNextRankBar.fillAmount = 1f;
            airstrikeText.text = "5/2";
        }
        else if(rank==16)
        {
            // Rank 16: airstrike fills with label 4/2, leaving trap as the only row below full.
            speedRankBar.fillAmount = 1f;
            speedNextRankBar.fillAmount = 1f;
            speedText.text = "1";

            aimRankBar.fillAmount = 1f;
            aimNextRankBar.fillAmount = 1f;
            aimText.text = "1";

            mm75RankBar.fillAmount = 1f;
            mm75NextRankBar.fillAmount = 1f;
            mm75Text.text = "1.5";

            hERankBar.fillAmount = 1f;
            hENextRankBar.fillAmount = 1f;
            hEText.text = "3";

            aPRankBar.fillAmount = 1f;
            aPNextRankBar.fillAmount = 1f;
            aPText.text = "0.1";

            flamesRankBar.fillAmount = 1f;
            flamesNextRankBar.fillAmount = 1f;
            flamesText.text = "3";

            repairRankBar.fillAmount = 1f;
            repairNextRankBar.fillAmount = 1f;
            repairText.text = "100/5";

            hEArtileryRankBar.fillAmount = 1f;
            hEArtileryNextRankBar.fillAmount = 1f;
            hEArtileryText.text = "50/2";

            trapRankBar.fillAmount = 0.87f;
            // Trap's is the only next bar at rank 16 that sits above its current bar.
            trapNextRankBar.fillAmount = 1f;
            trapText.text = "2/2";

            airstrikeRankBar.fillAmount = 1f;
            airstrikeNextRankBar.fillAmount = 1f;
            airstrikeText.text = "4/2";
        }
        else if (rank==17 || PlayerPrefs.GetInt("generalofarmies") != 0)
        {
            // Rank 17 is the top of the table, with every bar at 1. The flag test here matters
            // only for a rank outside 0 to 16, and its values match the override block below.
            speedRankBar.fillAmount = 1f;
            speedNextRankBar.fillAmount = 1f;
            speedText.text = "1";

            aimRankBar.fillAmount = 1f;
            aimNextRankBar.fillAmount = 1f;
            aimText.text = "1";

            mm75RankBar.fillAmount = 1f;
            mm75NextRankBar.fillAmount = 1f;
            mm75Text.text = "1.5";

            hERankBar.fillAmount = 1f;
            hENextRankBar.fillAmount = 1f;
            hEText.text = "3";

            aPRankBar.fillAmount = 1f;
            aPNextRankBar.fillAmount = 1f;
            aPText.text = "0.1";

            flamesRankBar.fillAmount = 1f;
            flamesNextRankBar.fillAmount = 1f;
            flamesText.text = "3";

            repairRankBar.fillAmount = 1f;
            repairNextRankBar.fillAmount = 1f;
            repairText.text = "100/5";

            hEArtileryRankBar.fillAmount = 1f;
            hEArtileryNextRankBar.fillAmount = 1f;
            hEArtileryText.text = "50/2";

            trapRankBar.fillAmount = 1f;
            trapNextRankBar.fillAmount = 1f;
            // Trap's last label step, from 2/2 to 2/1, happens only at rank 17 or under the flag.
            trapText.text = "2/1";

            airstrikeRankBar.fillAmount = 1f;
            airstrikeNextRankBar.fillAmount = 1f;
            airstrikeText.text = "4/2";
        }
        else
        {
            // Any rank below 0 or above 17 with the flag unset lands here and shows rank 0's
            // values, so no bar keeps a value from an earlier call.
            speedRankBar.fillAmount = 0.17f;
            speedNextRankBar.fillAmount = 0.34f;
            speedText.text = "0.5";

            aimRankBar.fillAmount = 0.17f;
            aimNextRankBar.fillAmount = 0.34f;
            aimText.text = "0.5";

            mm75RankBar.fillAmount = 0.25f;
            mm75NextRankBar.fillAmount = 0.25f;
            mm75Text.text = "3";

            hERankBar.fillAmount = 0.25f;
            hENextRankBar.fillAmount = 0.25f;
            hEText.text = "6";

            aPRankBar.fillAmount = 0.25f;
            aPNextRankBar.fillAmount = 0.25f;
            aPText.text = "0.4";

            flamesRankBar.fillAmount = 0.25f;
            flamesNextRankBar.fillAmount = 0.25f;
            flamesText.text = "6";

            repairRankBar.fillAmount = 0.1f;
            repairNextRankBar.fillAmount = 0.2f;
            repairText.text = "500/10";

            hEArtileryRankBar.fillAmount = 0.11f;
            hEArtileryNextRankBar.fillAmount = 0.22f;
            hEArtileryText.text = "150/6";

            trapRankBar.fillAmount = 0.13f;
            trapNextRankBar.fillAmount = 0.26f;
            trapText.text = "6/4";

            airstrikeRankBar.fillAmount = 0.11f;
            airstrikeNextRankBar.fillAmount = 0.22f;
            airstrikeText.text = "8/6";
        }

        // Runs after the chain so it overwrites whatever branch ran. A nonzero generalofarmies
        // value shows every row at its top values for any rank, even rank 0. PlayerPrefs.GetInt
        // returns 0 for a missing key, so without that key the chain's result stands.
        if (PlayerPrefs.GetInt("generalofarmies") != 0)
        {
            speedRankBar.fillAmount = 1f;
            speedNextRankBar.fillAmount = 1f;
            // The label strings in this block are identical to those in the rank 17 branch.
            speedText.text = "1";

            aimRankBar.fillAmount = 1f;
            aimNextRankBar.fillAmount = 1f;
            aimText.text = "1";

            mm75RankBar.fillAmount = 1f;
            mm75NextRankBar.fillAmount = 1f;
            mm75Text.text = "1.5";

            hERankBar.fillAmount = 1f;
            hENextRankBar.fillAmount = 1f;
            hEText.text = "3";

            aPRankBar.fillAmount = 1f;
            aPNextRankBar.fillAmount = 1f;
            aPText.text = "0.1";

            flamesRankBar.fillAmount = 1f;
            flamesNextRankBar.fillAmount = 1f;
            flamesText.text = "3";

            repairRankBar.fillAmount = 1f;
            repairNextRankBar.fillAmount = 1f;
            repairText.text = "100/5";

            hEArtileryRankBar.fillAmount = 1f;
            hEArtileryNextRankBar.fillAmount = 1f;
            hEArtileryText.text = "50/2";

            trapRankBar.fillAmount = 1f;
            trapNextRankBar.fillAmount = 1f;
            // As at rank 17, trap ends on 2/1. Keep this block and the rank 17 branch in step when
            // editing the values.
            trapText.text = "2/1";

            airstrikeRankBar.fillAmount = 1f;
            airstrikeNextRankBar.fillAmount = 1f;
            airstrikeText.text = "4/2";
        }
    } 

}
