/*
 * Refreshes a rank screen from the stored TotalScore. RankClass turns the score into an uppercase
 * English rank name, the badge matching that name is shown and every other badge is hidden. For
 * each matched rank but the highest, full progress is reported on its achievement through the
 * Social API, and the result callback does nothing. The title then gets RankClass's translated
 * name. For Czech, the three captions are replaced with Czech text.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class NewRankInfo : MonoBehaviour {

	/// <summary>
	/// Object holding the RankClass component, used both for the score-to-rank lookup and for its
	/// translation.
	/// </summary>
	public GameObject rankClass;
	string language;
	public Text rankName, text2, text3, text4;
	public	GameObject 	badgePrivate, badgeCorporal, badgeSergeant, badgeStaffSergeant, badgeTechnicalSergeant,
						badgeFirstSergeant, badgeMasterSergeant, badgeSecondLieutenant, badgeFirstLieutenant,
						badgeCaptain, badgeMajor,badgeLieutenantColonel, badgeColonel, badgeBrigadierGeneral,
						badgeMajorGeneral, badgeLieutenantGeneral, badgeGeneral, badgeGeneralOfTheArmy, badgeGeneralOfTheArmies;

	public void ActualizeRank () {
		language = PlayerPrefs.GetString ("language");
		// Writes "rank" to the Menu preference, the same key OptionsMenuManager_script sets to
		// "options".
		PlayerPrefs.SetString ("Menu", "rank");
		// The comparisons below rely on the exact strings RankClass returns, including a newline
		// between the words of two-word ranks. A name that matches no case leaves every badge
		// hidden.
		string rank = rankClass.GetComponent<RankClass> ().RankNameText (PlayerPrefs.GetInt ("TotalScore"));

		// Each block both shows and hides its badge, so a badge left on by an earlier call is
		// turned off when the rank changes. Reporting 100 percent completes the achievement, and
		// the report is repeated every time this rank is shown.
		if (rank == "PRIVATE") {
			badgePrivate.SetActive (true);
			Social.ReportProgress("ACHIEVEMENT_ID_PRIVATE", 100.0f, (bool success) => {
			});

		} else {
			badgePrivate.SetActive (false);
		}

		if (rank == "CORPORAL") {
			badgeCorporal.SetActive (true);
			Social.ReportProgress("ACHIEVEMENT_ID_CORPORAL", 100.0f, (bool success) => {
			});
		} else {
			badgeCorporal.SetActive (false);
		}

		if (rank == "SERGEANT") {
			badgeSergeant.SetActive (true);
			Social.ReportProgress("ACHIEVEMENT_ID_SERGEANT", 100.0f, (bool success) => {
			});
		} else {
			badgeSergeant.SetActive (false);
		}

		// Two-word rank names are matched with the newline RankClass places between the words.
		if (rank == "STAFF\nSERGEANT") {
			badgeStaffSergeant.SetActive (true);
			Social.ReportProgress("ACHIEVEMENT_ID_STAFF_SERGEANT", 100.0f, (bool success) => {
			});
		} else {
			badgeStaffSergeant.SetActive (false);
		}

		if (rank == "TECHNICAL\nSERGEANT") {
			badgeTechnicalSergeant.SetActive (true);
			Social.ReportProgress("ACHIEVEMENT_ID_TECHNICAL_SERGEANT", 100.0f, (bool success) => {
			});
		} else {
			badgeTechnicalSergeant.SetActive (false);
		}

		if (rank == "FIRST\nSERGEANT") {
			badgeFirstSergeant.SetActive (true);
			Social.ReportProgress("ACHIEVEMENT_ID_FIRST_SERGEANT", 100.0f, (bool success) => {
			});
		} else {
			badgeFirstSergeant.SetActive (false);
		}

		if (rank == "MASTER\nSERGEANT") {
			badgeMasterSergeant.SetActive (true);
			Social.ReportProgress("ACHIEVEMENT_ID_MASTER_SERGEANT", 100.0f, (bool success) => {
			});
		} else {
			badgeMasterSergeant.SetActive (false);
		}

		if (rank == "SECOND\nLIEUTENANT") {
			badgeSecondLieutenant.SetActive (true);
			Social.ReportProgress("ACHIEVEMENT_ID_SECOND_LIEUTENANT", 100.0f, (bool success) => {
			});
		} else {
			badgeSecondLieutenant.SetActive (false);
		}

		if (rank == "FIRST\nLIEUTENANT") {
			badgeFirstLieutenant.SetActive (true);
			Social.ReportProgress("ACHIEVEMENT_ID_FIRST_LIEUTENANT", 100.0f, (bool success) => {
			});
		} else {
			badgeFirstLieutenant.SetActive (false);
		}

		if (rank == "CAPTAIN") {
			badgeCaptain.SetActive (true);
			Social.ReportProgress("ACHIEVEMENT_ID_CAPTAIN", 100.0f, (bool success) => {
			});
		} else {
			badgeCaptain.SetActive (false);
		}

		if (rank == "MAJOR") {
			badgeMajor.SetActive (true);
			Social.ReportProgress("ACHIEVEMENT_ID_MAJOR", 100.0f, (bool success) => {
			});
		} else {
			badgeMajor.SetActive (false);
		}

		if (rank == "LIEUTENANT\nCOLONEL") {
			badgeLieutenantColonel.SetActive (true);
			Social.ReportProgress("ACHIEVEMENT_ID_LIEUTENANT_COLONEL", 100.0f, (bool success) => {
			});
		} else {
			badgeLieutenantColonel.SetActive (false);
		}

		if (rank == "COLONEL") {
			badgeColonel.SetActive (true);
			Social.ReportProgress("ACHIEVEMENT_ID_COLONEL", 100.0f, (bool success) => {
			});
		} else {
			badgeColonel.SetActive (false);
		}

		if (rank == "BRIGADIER\nGENERAL") {
			badgeBrigadierGeneral.SetActive (true);
			Social.ReportProgress("ACHIEVEMENT_ID_BRIGADIER_GENERAL", 100.0f, (bool success) => {
			});
		} else {
			badgeBrigadierGeneral.SetActive (false);
		}

		if (rank == "MAJOR\nGENERAL") {
			badgeMajorGeneral.SetActive (true);
			Social.ReportProgress("ACHIEVEMENT_ID_MAJOR_GENERAL", 100.0f, (bool success) => {
			});
		} else {
			badgeMajorGeneral.SetActive (false);
		}

		if (rank == "LIEUTENANT\nGENERAL") {
			badgeLieutenantGeneral.SetActive (true);
			Social.ReportProgress("ACHIEVEMENT_ID_LIEUTENANT_GENERAL", 100.0f, (bool success) => {
			});
		} else {
			badgeLieutenantGeneral.SetActive (false);
		}

		if (rank == "GENERAL") {
			badgeGeneral.SetActive (true);
			Social.ReportProgress("ACHIEVEMENT_ID_GENERAL", 100.0f, (bool success) => {
			});
		} else {
			badgeGeneral.SetActive (false);
		}

		if (rank == "GENERAL\nOF THE ARMY") {
			badgeGeneralOfTheArmy.SetActive (true);
			Social.ReportProgress("ACHIEVEMENT_ID_GENERAL_OF_THE_ARMY", 100.0f, (bool success) => {
			});
		} else {
			badgeGeneralOfTheArmy.SetActive (false);
		}

		// The highest rank only toggles its badge; no achievement is reported for it here.
		if (rank == "GENERAL\nOF THE ARMIES") {
			badgeGeneralOfTheArmies.SetActive (true);
		} else {
			badgeGeneralOfTheArmies.SetActive (false);
		}


		// The English name is passed with the score and language so RankClass can return the
		// translated name. Newlines are then turned into spaces, so a result of
		// "LIEUTENANT\nCOLONEL" is shown as "LIEUTENANT COLONEL".
		string localizedRank = rankClass.GetComponent<RankClass> ().RankByLanguage (PlayerPrefs.GetInt ("TotalScore"), rank,	language);
		localizedRank = localizedRank.Replace ("\n", " ");
		rankName.text = localizedRank;

		// Only Czech replaces the three captions; for any other language the Text components keep
		// their current content.
		if (language == "czech") {
			text2.text = "GRATULUJEME";
			text3.text = "K NOVĚ DOSAŽENÉ HODNOSTI!";
			text4.text = "POVÝŠEN!";
		}
	}
}
