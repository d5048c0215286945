/*
 * Maps a total score to a military rank label using fixed score bands; both public methods hold
 * the same band table and return the same string for any score.
 */
using UnityEngine;

public static class Ranks_Class_script {

	/// <summary>
	/// Each band is half-open, lower bound included and upper excluded, so the checks never overlap
	/// and at most one assignment runs, whatever the order of the if blocks. For example, 12000
	/// fails every test except 10000 to 20000 and yields STAFF, then SERGEANT on a second line.
	/// </summary>
	public static string RankName(int totalScore) {
		/* This function checks what is the score required to be a ranked. */
		string rank = string.Empty;

		if (totalScore >= 0 && totalScore < 1000) {
			rank = "PRIVATE";
		}

		if (totalScore >= 1000 && totalScore < 5000) {
			rank = "CORPORAL";
		}

		if (totalScore >= 5000 && totalScore < 10000) {
			rank = "SERGEANT";
		}

		if (totalScore >= 10000 && totalScore < 20000) {
			// The embedded newline breaks two-word ranks onto two lines where the label is shown.
			rank = "STAFF\nSERGEANT";
		}

		if (totalScore >= 20000 && totalScore < 40000) {
			rank = "TECHNICAL\nSERGEANT";
		}

		if (totalScore >= 40000 && totalScore < 80000) {
			rank = "FIRST\nSERGEANT";
		}

		if (totalScore >= 80000 && totalScore < 150000) {
			rank = "MASTER\nSERGEANT";
		}

		if (totalScore >= 150000 && totalScore < 250000) {
			rank = "SECOND\nLIEUTENANT";
		}

		if (totalScore >= 250000 && totalScore < 350000) {
			rank = "FIRST\nLIEUTENANT";
		}

		if (totalScore >= 350000 && totalScore < 450000) {
			rank = "CAPTAIN";
		}

		if (totalScore >= 450000 && totalScore < 550000) {
			rank = "MAJOR";
		}

		if (totalScore >= 550000 && totalScore < 650000) {
			rank = "LIEUTENANT\nCOLONEL";
		}

		if (totalScore >= 650000 && totalScore < 750000) {
			rank = "COLONEL";
		}

		if (totalScore >= 750000 && totalScore < 850000) {
			rank = "BRIGADIER\nGENERAL";
		}

		if (totalScore >= 850000 && totalScore < 950000) {
			rank = "MAJOR\nGENERAL";
		}

		if (totalScore >= 950000 && totalScore < 1050000) {
			rank = "LIEUTENANT\nGENERAL";
		}

		if (totalScore >= 1050000 && totalScore < 1500000) {
			rank = "GENERAL";
		}

		// The top band has no upper bound, so any score from 1500000 up to int.MaxValue lands
		// here.
		if (totalScore >= 1500000) {
			rank = "GENERAL\nOF THE ARMY";
		}

		return rank;
	}

	/// <summary>
	/// Uses the same bands and strings as RankName, newlines included, so changing a threshold or
	/// label in only one of them makes the two disagree.
	/// </summary>
	public static string RankNameText(int totalScore) {
		/* This function checks what is the score required to be a ranked. */
		string rank = string.Empty;
		
		if (totalScore >= 0 && totalScore < 1000) {
			rank = "PRIVATE";
		}
		
		if (totalScore >= 1000 && totalScore < 5000) {
			rank = "CORPORAL";
		}
		
		if (totalScore >= 5000 && totalScore < 10000) {
			rank = "SERGEANT";
		}
		
		if (totalScore >= 10000 && totalScore < 20000) {
			rank = "STAFF\nSERGEANT";
		}
		
		if (totalScore >= 20000 && totalScore < 40000) {
			rank = "TECHNICAL\nSERGEANT";
		}
		
		if (totalScore >= 40000 && totalScore < 80000) {
			rank = "FIRST\nSERGEANT";
		}
		
		if (totalScore >= 80000 && totalScore < 150000) {
			rank = "MASTER\nSERGEANT";
		}
		
		if (totalScore >= 150000 && totalScore < 250000) {
			rank = "SECOND\nLIEUTENANT";
		}
		
		if (totalScore >= 250000 && totalScore < 350000) {
			rank = "FIRST\nLIEUTENANT";
		}
		
		if (totalScore >= 350000 && totalScore < 450000) {
			rank = "CAPTAIN";
		}
		
		if (totalScore >= 450000 && totalScore < 550000) {
			rank = "MAJOR";
		}
		
		if (totalScore >= 550000 && totalScore < 650000) {
			rank = "LIEUTENANT\nCOLONEL";
		}
		
		if (totalScore >= 650000 && totalScore < 750000) {
			rank = "COLONEL";
		}
		
		if (totalScore >= 750000 && totalScore < 850000) {
			rank = "BRIGADIER\nGENERAL";
		}
		
		if (totalScore >= 850000 && totalScore < 950000) {
			rank = "MAJOR\nGENERAL";
		}
		
		if (totalScore >= 950000 && totalScore < 1050000) {
			rank = "LIEUTENANT\nGENERAL";
		}
		
		if (totalScore >= 1050000 && totalScore < 1500000) {
			rank = "GENERAL";
		}
		
		if (totalScore >= 1500000) {
			rank = "GENERAL\nOF THE ARMY";
		}
		
		return rank;
	}


}
