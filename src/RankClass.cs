/*
 * Maps a player's total score to one of eighteen military rank titles, with a stored
 * "generalofarmies" flag able to override them all with a nineteenth. RankNameText is the base
 * table and gives two-line titles with a newline between words; RankByLanguage and
 * NextRankNameText work on that form. RankName flattens the newlines to spaces, and RankRange,
 * GetRankBonus and GetRankPosition compare against this spaced form. Score and flag come from
 * PlayerPrefs, and GetRankPosition picks which character of the stored "RankBonus" string belongs
 * to the current rank. ChangePrefString rewrites that one character, and PointsForActivate splits
 * a rank's score range into equal steps by the length of its bonus array.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RankClass : MonoBehaviour {

	/// <summary>
	/// Written by GetRankPosition on each call; no other method here reads it.
	/// </summary>
	private string sceneName;

	public string RankName(int totalScore) {
		string rankName = RankNameText(totalScore);
		// Turns titles such as "STAFF\nSERGEANT" into "STAFF SERGEANT". RankRange, GetRankBonus
		// and GetRankPosition match this spaced form, so a title changed in RankNameText must be
		// changed in them too.
		rankName = rankName.Replace ("\n", " ");
		return rankName;
	}


	//function calculates the rank from ts - total score.
	public string RankNameText(int totalScore) {

		//private options - rank name
		string rankName = string.Empty;

		// The bands are half-open and contiguous, so each score from 0 upward lands in exactly one
		// of them. Example: 999 is PRIVATE and 1000 is CORPORAL. A negative score matches none and
		// leaves the empty string.
		if (totalScore>=0 && totalScore<1000) {//private
			rankName = "PRIVATE";
		}

		if (totalScore>=1000 && totalScore<3000) {//corporal
			rankName = "CORPORAL";
		}

		if (totalScore>=3000 && totalScore<6000) {//sergeant
			rankName = "SERGEANT";
		}

		if (totalScore>=6000 && totalScore<10000) {//staff sergeant
			rankName = "STAFF\nSERGEANT";
		}

		if (totalScore>=10000 && totalScore<15000) {//technical sergeant
			rankName = "TECHNICAL\nSERGEANT";
		}

		if (totalScore>=15000 && totalScore<22000) {//first sergeant
			rankName = "FIRST\nSERGEANT";
		}

		if (totalScore>=22000 && totalScore<30000) {//master sergeant
			rankName = "MASTER\nSERGEANT";
		}

		if (totalScore>=30000 && totalScore<40000) {//second lieutenant
			rankName = "SECOND\nLIEUTENANT";
		}

		if (totalScore>=40000 && totalScore<50000) {//first lieutenant
			rankName = "FIRST\nLIEUTENANT";
		}

		if (totalScore>=50000 && totalScore<60000) {//captain
			rankName = "CAPTAIN";
		}

		if (totalScore>=60000 && totalScore<70000) {//major
			rankName = "MAJOR";
		}

		if (totalScore>=70000 && totalScore<80000) {//lieutenant colonel
			rankName = "LIEUTENANT\nCOLONEL";
		}

		if (totalScore>=80000 && totalScore<90000) {//colonel
			rankName = "COLONEL";
		}

		if (totalScore>=90000 && totalScore<110000) {//brigadier general
			rankName = "BRIGADIER\nGENERAL";
		}

		if (totalScore>=110000 && totalScore<130000) {//major general
			rankName = "MAJOR\nGENERAL";
		}

		if (totalScore>=130000 && totalScore<150000) {//lieutenant general
			rankName = "LIEUTENANT\nGENERAL";
		}

		if (totalScore>=150000 && totalScore<200000) {//general
			rankName = "GENERAL";
		}

		if (totalScore>=200000) {//general of the army
			rankName = "GENERAL\nOF THE ARMY";
		}

		// Checked last, so a stored flag of exactly 1 overrides whatever the score gave, including
		// the empty result for a negative score.
		if (PlayerPrefs.GetInt("generalofarmies")==1) {
			rankName = "GENERAL\nOF THE ARMIES";
		}
		
		return rankName;
	}
	
	/// <summary>
	/// Any language other than "czech" gets the English text back unchanged, newlines included. The
	/// Czech branch is a chain of separate ifs, yet each title is mapped at most once because no
	/// Czech result equals an English key tested after it. Text matching no key, such as a spaced
	/// "STAFF SERGEANT" or an empty string, passes through as it is.
	/// </summary>
	public string RankByLanguage(int totalScore, string rankText, string language) {
		if (rankText=="0") {//if text contains zero, then we ignore it
			rankText = RankNameText(totalScore);
		}
		
		if (language=="czech") {
			if (rankText=="PRIVATE") {
				rankText = "VOJÍN";
			}
			
			if (rankText=="CORPORAL") {
				rankText = "DESÁTNÍK";
			}
			
			if (rankText=="SERGEANT") {
				rankText = "ČETAŘ";
			}
			
			if (rankText=="STAFF\nSERGEANT") {
				rankText = "ROTNÝ";
			}
			
			if (rankText=="TECHNICAL\nSERGEANT") {
				rankText = "TECHNICKÝ\nROTNÝ";
			}
			
			if (rankText=="FIRST\nSERGEANT") {
				rankText = "ROTMISTR";
			}
			
			if (rankText=="MASTER\nSERGEANT") {
				rankText = "NADROTMISTR";
			}
			
			if (rankText=="SECOND\nLIEUTENANT") {
				rankText = "PORUČÍK";
			}
			
			if (rankText=="FIRST\nLIEUTENANT") {
				rankText = "NADPORUČÍK";
			}
			
			if (rankText=="CAPTAIN") {
				rankText = "KAPITÁN";
			}
			
			if (rankText=="MAJOR") {
				rankText = "MAJOR";
			}
			
			if (rankText=="LIEUTENANT\nCOLONEL") {
				rankText = "PODPLUKOVNÍK";
			}
			
			if (rankText=="COLONEL") {
				rankText = "PLUKOVNÍK";
			}
			
			if (rankText=="BRIGADIER\nGENERAL") {
				rankText = "BRIGÁDNÍ\nGENERÁL";
			}
			
			if (rankText=="MAJOR\nGENERAL") {
				rankText = "GENERÁLMAJOR";
			}
			
			if (rankText=="LIEUTENANT\nGENERAL") {
				rankText = "GENERÁLPORUČÍK";
			}
			
			if (rankText=="GENERAL") {
				rankText = "GENERÁL";
			}
			
			if (rankText=="GENERAL\nOF THE ARMY") {
				rankText = "ARMÁDNÍ\nGENERÁL";
			}

			if (rankText=="GENERAL\nOF THE ARMIES") {
				rankText = "GENERÁL\n VŠECH ARMÁD";
			}

		}


		return rankText;
	}

	//returns min and max for rank's from total score number
	public int[] RankRange (int totalScore) {
		// Uses the spaced name. When the flag forces "GENERAL OF THE ARMIES", or a negative score
		// gives an empty name, no branch matches and the method falls through to {0, 0}.
		string rank = RankName(totalScore);
		if (rank=="PRIVATE") {
			//{0...999}
			int[] binaryRange = {0, 999};
			return binaryRange;
		}
		if (rank=="CORPORAL") {
			//{1000...2999}
			int[] binaryRange = {1000, 2999};
			return binaryRange;
		}
		if (rank=="SERGEANT") {
			//{3000...5999}
			int[] binaryRange = {3000, 5999};
			return binaryRange;
		}
		if (rank=="STAFF SERGEANT") {
			//{6000...9999}
			int[] binaryRange = {6000, 9999};
			return binaryRange;
		}
		if (rank=="TECHNICAL SERGEANT") {
			//{10000...14999}
			int[] binaryRange = {10000, 14999};
			return binaryRange;
		}
		if (rank=="FIRST SERGEANT") {
			//{15000...21999}
			int[] binaryRange = {15000, 21999};
			return binaryRange;
		}
		if (rank=="MASTER SERGEANT") {
			//{22000...29999}
			int[] binaryRange = {22000, 29999};
			return binaryRange;
		}
		if (rank=="SECOND LIEUTENANT") {
			//{30000...39999}
			int[] binaryRange = {30000, 39999};
			return binaryRange;
		}
		if (rank=="FIRST LIEUTENANT") {
			//{40000...49999}
			int[] binaryRange = {40000, 49999};
			return binaryRange;
		}
		if (rank=="CAPTAIN") {
			//{50000...59999}
			int[] binaryRange = {50000, 59999};
			return binaryRange;
		}
		if (rank=="MAJOR") {
			//{60000...69999}
			int[] binaryRange = {60000, 69999};
			return binaryRange;
		}
		if (rank=="LIEUTENANT COLONEL") {
			//{70000...79999}
			int[] binaryRange = {70000, 79999};
			return binaryRange;
		}
		if (rank=="COLONEL") {
			//{80000...89999}
			int[] binaryRange = {80000, 89999};
			return binaryRange;
		}
		if (rank=="BRIGADIER GENERAL") {
			//{90000...109999}
			int[] binaryRange = {90000, 109999};
			return binaryRange;
		}
		if (rank=="MAJOR GENERAL") {
			//{110000...129999}
			int[] binaryRange = {110000, 129999};
			return binaryRange;
		}
		if (rank=="LIEUTENANT GENERAL") {
			//{130000...149999}
			int[] binaryRange = {130000, 149999};
			return binaryRange;
		}
		if (rank=="GENERAL") {
			//{150000...199999}
			int[] binaryRange = {150000, 199999};
			return binaryRange;
		}
		// RankNameText puts no upper limit on this band; 999999 is only the bound reported to
		// callers, so a higher score still counts as this rank.
		if (rank=="GENERAL OF THE ARMY") {
			//{200000...999999}
			int[] binaryRange = {200000, 999999};
			return binaryRange;
		}
		//если нет других предложений - вернёт то, что записано здесь
		int[] other = new int [2];
		// A new int[2] holds {0, 0}, so PointsForActivate divides a zero-width range and returns 0
		// for any bonus number.
		return other;
	}
	
	//returns next rank name
	public string NextRankNameText(int totalScore) {
		//записываем текущий ранг
		name = RankNameText(totalScore);
		
		// Compares the two-line form, so results can go straight into RankByLanguage. The forced
		// "GENERAL\nOF THE ARMIES" title and the empty name of a negative score both reach the
		// final empty return.
		if (name=="PRIVATE") {
			return "CORPORAL";//следующий - ранг ефрейтора
		}
		
		if (name=="CORPORAL") {
			return "SERGEANT";
		}
		
		if (name=="SERGEANT") {
			return "STAFF\nSERGEANT";
		}
		
		if (name=="STAFF\nSERGEANT") {
			return "TECHNICAL\nSERGEANT";
		}
		
		if (name=="TECHNICAL\nSERGEANT") {
			return "FIRST\nSERGEANT";
		}
		
		if (name=="FIRST\nSERGEANT") {
			return "MASTER\nSERGEANT";
		}
		
		if (name=="MASTER\nSERGEANT") {
			return "SECOND\nLIEUTENANT";
		}
		
		if (name=="SECOND\nLIEUTENANT") {
			return "FIRST\nLIEUTENANT";
		}
		
		if (name=="FIRST\nLIEUTENANT") {
			return "CAPTAIN";
		}
		
		if (name=="CAPTAIN") {
			return "MAJOR";
		}
		
		if (name=="MAJOR") {
			return "LIEUTENANT\nCOLONEL";
		}
		
		if (name=="LIEUTENANT\nCOLONEL") {
			return "COLONEL";
		}
		
		if (name=="COLONEL") {
			return "BRIGADIER\nGENERAL";
		}
		
		if (name=="BRIGADIER\nGENERAL") {
			return "MAJOR\nGENERAL";
		}
		
		if (name=="MAJOR\nGENERAL") {
			return "LIEUTENANT\nGENERAL";
		}
		
		if (name=="LIEUTENANT\nGENERAL") {
			return "GENERAL";
		}
		
		if (name=="GENERAL") {
			return "GENERAL\nOF THE ARMY";
		}
		
		// The highest score-based rank has no successor, so callers get an empty string.
		if (name=="GENERAL\nOF THE ARMY") {
			return string.Empty;
		}
		
		//если нет других предложений - вернёт то, что записано здесь
		return string.Empty;
	}

	//returns next rank name
	public string NextRankName(int totalScore) {
		// Same flattening as RankName, so the result matches spaced titles; an empty next rank
		// stays empty.
		string nextRankName = NextRankNameText(totalScore);
		nextRankName = nextRankName.Replace ("\n", " ");
		return nextRankName;
	}

	//recognize rank by total score
	public int[] GetRankBonus () {
		// Reads the stored total score itself instead of taking a parameter. Each array starts
		// with the rank's order number, 1 to 18, followed by one to four more values. Its length,
		// 2 to 5, is what PointsForActivate divides the rank range by.
		string rank = RankName(PlayerPrefs.GetInt("TotalScore"));
		if (rank=="PRIVATE") {
			int[] bonusRank = {1, 15};
			return bonusRank;
		}
		if (rank=="CORPORAL") {
			int[] bonusRank = {2, 1, 6};
			return bonusRank;
		}
		if (rank=="SERGEANT") {
			int[] bonusRank = {3, 2, 12, 7};
			return bonusRank;
		}
		if (rank=="STAFF SERGEANT") {
			int[] bonusRank = {4, 3, 11, 18};
			return bonusRank;
		}
		if (rank=="TECHNICAL SERGEANT") {
			int[] bonusRank = {5, 4, 13, 20};
			return bonusRank;
		}
		if (rank=="FIRST SERGEANT") {
			int[] bonusRank = {6, 3, 5, 8};
			return bonusRank;
		}
		if (rank=="MASTER SERGEANT") {
			int[] bonusRank = {7, 13, 19, 9};
			return bonusRank;
		}
		if (rank=="SECOND LIEUTENANT") {
			int[] bonusRank = {8, 5, 13, 10, 21};
			return bonusRank;
		}
		if (rank=="FIRST LIEUTENANT") {
			int[] bonusRank = {9, 34, 31, 37, 22};
			return bonusRank;
		}
		if (rank=="CAPTAIN") {
			int[] bonusRank = {10, 32, 35, 21, 26};
			return bonusRank;
		}
		if (rank=="MAJOR") {
			int[] bonusRank = {11, 35, 38, 40, 23};
			return bonusRank;
		}
		if (rank=="LIEUTENANT COLONEL") {
			int[] bonusRank = {12, 33, 36, 39, 40};
			return bonusRank;
		}
		if (rank=="COLONEL") {
			int[] bonusRank = {13, 22, 23, 24, 25};
			return bonusRank;
		}
		if (rank=="BRIGADIER GENERAL") {
			int[] bonusRank = {14, 36, 39, 27, 25};
			return bonusRank;
		}
		if (rank=="MAJOR GENERAL") {
			int[] bonusRank = {15, 23, 26, 23, 26};
			return bonusRank;
		}
		if (rank=="LIEUTENANT GENERAL") {
			int[] bonusRank = {16, 26, 27, 28, 29};
			return bonusRank;
		}
		if (rank=="GENERAL") {
			int[] bonusRank = {17, 24, 29, 24, 29};
			return bonusRank;
		}
		if (rank=="GENERAL OF THE ARMY") {
			int[] bonusRank = {18, 25, 25, 30, 30};
			return bonusRank;
		}
		// Reached when the flag forces the armies title or the score is negative, giving {18, 0}.
		int[] other = new int [2];
		other[0] = 18;
		other[1] = 0;
		return other;
	}

	//get position in playerprefs string, rank position number
	public int GetRankPosition() {
		//playerprefs own string
		string ownString = PlayerPrefs.GetString("RankBonus");
		//get rankname
		string rankName = RankName (PlayerPrefs.GetInt("TotalScore"));
		//get scene name
		sceneName  = SceneManager.GetActiveScene().name;
		
		//recognize position in the string
		if (sceneName=="Tutorial") {
			// The Tutorial scene always uses position 4, before the flag or the score is looked
			// at.
			return 4;
		}

		// Any nonzero flag selects position 17 here, while RankNameText switches the title only
		// when the flag is exactly 1.
		if (PlayerPrefs.GetInt("generalofarmies")!=0) {//general of armies
			return 17;
		}
		
		if (rankName=="PRIVATE") {
			return 0;
		}
		if (rankName=="CORPORAL") {
			return 1;
		}
		if (rankName=="SERGEANT") {
			return 2;
		}
		if (rankName=="STAFF SERGEANT") {
			return 3;
		}
		if (rankName=="TECHNICAL SERGEANT") {
			return 4;
		}
		if (rankName=="FIRST SERGEANT") {
			return 5;
		}
		if (rankName=="MASTER SERGEANT") {
			return 6;
		}
		if (rankName=="SECOND LIEUTENANT") {
			return 7;
		}
		if (rankName=="FIRST LIEUTENANT") {
			return 8;
		}
		if (rankName=="CAPTAIN") {
			return 9;
		}
		if (rankName=="MAJOR") {
			return 10;
		}
		if (rankName=="LIEUTENANT COLONEL") {
			return 11;
		}
		if (rankName=="COLONEL") {
			return 12;
		}
		if (rankName=="BRIGADIER GENERAL") {
			return 13;
		}
		if (rankName=="MAJOR GENERAL") {
			return 14;
		}
		if (rankName=="LIEUTENANT GENERAL") {
			return 15;
		}
		if (rankName=="GENERAL") {
			return 16;
		}
		if (rankName=="GENERAL OF THE ARMY") {
			return 17;
		}
		
		// Reached only for a name matching no rank, which RankName gives for a negative score with
		// the flag unset.
		return 0;
	}

	//rank range is divided by the number of bonuses in the rank,
	//parameter represents position of bonus number.
	public int PointsForActivate(int bonusNr) {
		// The result is minValue plus bonusNr equal steps, where each step is the range width
		// divided by the bonus count using integer division. Example: SERGEANT has range {3000,
		// 5999} and four bonuses, so the step is 2999 / 4 = 749, and bonusNr 2 gives 3000 + 1498 =
		// 4498. bonusNr 0 returns minValue itself.
		int pointsNeeded = 1;
		//range of current rank
		int[] rankRange = RankRange (PlayerPrefs.GetInt("TotalScore"));
		int minValue = rankRange [0];
		int maxValue = rankRange [1];
		//calculate how many promotions should ring contain. The rank class function return
		//certain chunck, which then it has to be divided.
		pointsNeeded = (maxValue-minValue) / GetRankBonus ().Length;
		//multiply by bonus position
		pointsNeeded *= bonusNr;
		//add min value
		pointsNeeded += minValue;
		return pointsNeeded;
	}

	//change string rank bonus, args - 0 means value 1, 1 value 2, 2 value 3, 3 value 4, 4 value 5, else value 0
	public void ChangePrefString(int icoNumber) {
		// Only the character at GetRankPosition is replaced before the string is saved back; every
		// other rank's character is kept. The stored string must be longer than that position, or
		// the StringBuilder index setter throws.
		string ownString = PlayerPrefs.GetString("RankBonus");//own string
		//using string builder because operates string faster
		System.Text.StringBuilder builder = new System.Text.StringBuilder(ownString);
		//then test type of number and prepare character in the string. It is for collecting bonuses.
		if (icoNumber == 0) {
			// icoNumber 0 to 4 becomes the digit '1' to '5'; any other value, negative ones
			// included, writes '0'.
			builder [GetRankPosition ()] = '1';
		} else if (icoNumber == 1) {
			builder [GetRankPosition ()] = '2';
		} else if (icoNumber == 2) {
			builder [GetRankPosition ()] = '3';
		} else if (icoNumber == 3) {
			builder [GetRankPosition ()] = '4';
		} else if (icoNumber == 4) {
			builder [GetRankPosition ()] = '5';
		} else {
			builder [GetRankPosition ()] = '0';
		}
		//return it as prepared string
		ownString = builder.ToString();
		//sent back to prefs
		PlayerPrefs.SetString ("RankBonus", ownString);
	}



}
