using UnityEngine;
using UnityEngine.UI;

public class Rank_menumanager_script : MonoBehaviour {

	public int oldTS;
	public float progressRefresh;
	private string language;
	public GameObject glowEffect;
	public GameObject abilities;
	public GameObject medals;
	public GameObject medalsGraphics;
	public GameObject barGOAS;//general of this has no individual score
	public GameObject abilityWindow;//window where player could read his ability list
	public bool showAbility = true;
	public GameObject bonusEffect;
	public GameObject soundsFXObject;
	public AudioSource[] sounds;
	private string rankIfAwake;


	//ALL OBJECTS IN SCENE
	//bonus icons - images
	public GameObject bonusIco1;
	public GameObject bonusIco2;
	public GameObject bonusIco3;
	public GameObject bonusIco4;
	//positions for bonus icons
	public GameObject bonusIcoPosition1;
	public GameObject bonusIcoPosition2;
	public GameObject bonusIcoPosition3;
	public GameObject bonusIcoPosition4;
	public GameObject bonusIcoPosition5;
	public GameObject bonusIcoPosition6;
	public GameObject bonusIcoPosition7;
	public GameObject bonusIcoPosition8;
	public GameObject bonusIcoPosition9;
	//next rank - icons
	//rank class holds info about bonuses and about rank names
	public GameObject rankClass;
	public int rankPosition;
	private int[] rankBonuses;
	//rank name
	public Text rankText;
	//next rank name
	public Text nextRankText;
	//next rank title - pop up message
	public Text nextRankTitle;
	//next rank badge
	public GameObject nextRankBadge;
	//rank progress bar
	public Image rankProgressBar;
	private float fillAmountProgress;
	//points at start
	private float currentRankProgress;
	//total score with penalty
	private float totalScore;
	//current rank - it is name in caps - recognizes sprite by name!!!
	private string rank;
	//next rank name - it is in caps
	private string nextRank;
	//min value for rank
	private float min;
	//max value for rank
	private float max;

	void Awake () {

		rankClass = GameObject.FindGameObjectWithTag("Rank Class");
		// RankName returns the flattened name with spaces, so it can be compared directly with the
		// value Update gets from RankName each frame.
		rankIfAwake = rankClass.GetComponent<RankClass>().RankName(PlayerPrefs.GetInt("TotalScore"));
		if (rankIfAwake == null) {
			rankIfAwake = "PRIVATE";
		}

		// Each character of the "RankBonus" preference tracks bonus collection for one rank,
		// indexed by GetRankPosition. A '0' at the current rank is first turned into '1' here, so
		// ShowBonuses has a starting state to compare against.
		if (PlayerPrefs.GetString ("RankBonus") [rankClass.GetComponent<RankClass>().GetRankPosition()]=='0') {
			rankClass.GetComponent<RankClass>().ChangePrefString(0);
		}
			

	}

	void Start () {
		// oldTS begins at the saved score and is raised by 20 on every refresh, until it passes
		// the score, so the progress bar fills in steps instead of jumping.
		oldTS = PlayerPrefs.GetInt("TotalScore");
		progressRefresh = Time.time;
		language = PlayerPrefs.GetString("language");
		//refresh progress bar
		Refresh();
		//audio sources
		sounds = soundsFXObject.GetComponents<AudioSource>();

		//get script reference for Abilities script which operates bars
		abilities = GameObject.FindGameObjectWithTag("Abilities");
		//get script reference for Rank Class script which serves as database
		rankClass = GameObject.FindGameObjectWithTag("Rank Class");
		//get script for ranklabel on screen
		rankText = GameObject.FindGameObjectWithTag("Rank Title").GetComponent<Text>();

		//call method that switches on and off medals and ribbons according to facts
		medalsGraphics.GetComponent<Battle_Medals_manager>().MenuActiveMedals();
		//show received medals
		medalsGraphics.GetComponent<Battle_Medals_manager>().ShowReceivedMedals();

		// When the "generalofarmies" flag is set, the per-rank progress widgets are hidden and
		// barGOAS is shown in their place. GameObject.Find only sees active objects, so these
		// names must be active in the scene when Start runs.
		if (PlayerPrefs.GetInt("generalofarmies")!=0) {
			GameObject.Find("Rank Progress bar").SetActive(false);
			GameObject.Find("Next Rank Badge").SetActive(false);
			GameObject.Find("Bonus Icons").SetActive(false);
			barGOAS.SetActive(true);
		}
	}

	/// <summary>
	/// Update calls Refresh every frame, so the progress bar, next rank, abilities bars and bonus
	/// icons are recomputed and looked up again on every frame.
	/// </summary>
	void Update () {



		Refresh();

		//recognize rank if player could reach next rank
		rank = rankClass.GetComponent<RankClass>().RankName(PlayerPrefs.GetInt("TotalScore"));

		// A change of rank name means a promotion has happened since the last frame. The bonus
		// icons are rebuilt for the new rank, and that rank's character in "RankBonus" is set to
		// '1', so its bonuses start uncollected.
		if (rank!=rankIfAwake) {
			rankIfAwake = rank;
			//reset rank bonus collecting
			ShowBonuses (GameObject.FindGameObjectWithTag("Rank Class").GetComponent<RankClass>().GetRankBonus());
			GameObject.FindGameObjectWithTag("Rank Class").GetComponent<RankClass>().ChangePrefString(0);

			//change rank big label
			gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_Rank_" + rank);
		}

		//refresh name
		rankText.text = rankClass.GetComponent<RankClass>().RankByLanguage(PlayerPrefs.GetInt("TotalScore"), "0", language);

		//refresh graphics
		gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_Rank_" + rank);

		if (Input.GetKeyDown (KeyCode.Escape)) {
			GameObject.Find("MainMenuManager").GetComponent<MainMenu_Manager_sc>().ChangeMenu("main");
		}
	}

	/// <summary>
	/// This does the same rank check as Update, on demand, with fresh lookups of the label and of
	/// RankClass.
	/// </summary>
	public void ShowRank() {
		//get script for ranklabel on screen
		rankText = GameObject.FindGameObjectWithTag("Rank Title").GetComponent<Text>();
		//get script reference for Rank Class script which serves as database
		rankClass = GameObject.FindGameObjectWithTag("Rank Class");
		//refresh name
		rankText.text = rankClass.GetComponent<RankClass>().RankByLanguage(PlayerPrefs.GetInt("TotalScore"), "0", language);
		
		//recognize rank if player could reach next rank
		rank = rankClass.GetComponent<RankClass>().RankName(PlayerPrefs.GetInt("TotalScore"));
		
		if (rank!=rankIfAwake) {
			print("Rank se prave ZMENIL! " + rank + ". Byl:" +rankIfAwake);
			rankIfAwake = rank;
			//reset rank bonus collecting
			ShowBonuses (GameObject.FindGameObjectWithTag("Rank Class").GetComponent<RankClass>().GetRankBonus());
			GameObject.FindGameObjectWithTag("Rank Class").GetComponent<RankClass>().ChangePrefString(0);
		}
		
		//refresh graphics
		gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_Rank_" + rank);
	}

	public void ShowNextRank() {
		//change next rank name
		nextRankTitle.text = rankClass.GetComponent<RankClass>().RankByLanguage(PlayerPrefs.GetInt("TotalScore"), rankClass.GetComponent<RankClass>().NextRankNameText(PlayerPrefs.GetInt("TotalScore")), language);
		//change next rank icon for grayscale color according to its owner till still not reached this rank
		rankClass.GetComponent<RankClass>().NextRankNameText(PlayerPrefs.GetInt("TotalScore"));
		//get next rank name
		nextRank = rankClass.GetComponent<RankClass>().NextRankName(PlayerPrefs.GetInt("TotalScore"));

		if (nextRank!="") {
			nextRankBadge.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_Rank_" + nextRank);
		} else {
			nextRankBadge.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_Rank-bckgrnd_mainmenu");
		}

	}

	/// <summary>
	/// RankRange gives inclusive bounds, e.g. {1000, 2999} for CORPORAL. At a score of 2000 the
	/// fill is (2000-1000)/(2999-1000) ≈ 0.50, and the label reads "1000/2000".
	/// </summary>
	public void RankProgressBar () {
		//get script reference for Rank Class script which serves as database
		rankClass = GameObject.FindGameObjectWithTag("Rank Class");
		//get rank progress bar image
		rankProgressBar = GameObject.FindGameObjectWithTag("Rankprogress bar").GetComponent<Image>();
		//recognize the range for rank according to Total Score
		//para[0] its min | para[1] its max
		int[] para = rankClass.GetComponent<RankClass>().RankRange(PlayerPrefs.GetInt("TotalScore"));
		min = para[0];
		max = para[1];
		//the progress bar should depends on difference of two numbers
		if (oldTS <= PlayerPrefs.GetInt("TotalScore")) {
			// min and max are floats, so the division keeps its fraction. oldTS is behind the real
			// score while the bar is animating, so the fill shows the animated value.
			rankProgressBar.fillAmount = (oldTS - min) / (max - min);
			oldTS += 20;
			progressRefresh = Time.time;
		} else {
			rankProgressBar.fillAmount = (PlayerPrefs.GetInt("TotalScore")-min) / (max-min);
		}
		//change text into
		nextRankText.text = (PlayerPrefs.GetInt("TotalScore")-min) + "/" + ((max-min)+1);
	}

	/// <summary>
	/// bonuses comes from GetRankBonus. Its first element is a rank id, so the number of
	/// collectable icons is Length - 1: for example, 5 elements give 4 icons.
	/// </summary>
	public void ShowBonuses(int[] bonuses) {
		//if player is not general of armies, show icons in standard ranks
		if (PlayerPrefs.GetInt("generalofarmies")!=1) {
			//how many available bonuses are now in rank
			int amoutOfBonuses = bonuses.Length;
			//first test if available bonuses of this rank keeps enough space for 4 bonus maximum
			if (amoutOfBonuses>=5) {
				//position 1 for every bonus size 3
				if (PlayerPrefs.GetString("RankBonus")[rankClass.GetComponent<RankClass>().GetRankPosition()]=='1') {
					bonusIco1.SetActive(true);
				} else {
					bonusIco1.SetActive(false);
				}
				// With four icons the layout uses positions 1, 4, 6 and 9. Smaller sets take other
				// slots so that they stay centred.
				bonusIco1.transform.position = bonusIcoPosition1.transform.position;

				//position 2 for 2 bonuses and 1 for 1 bonus
				if (PlayerPrefs.GetString("RankBonus")[rankClass.GetComponent<RankClass>().GetRankPosition()]<='2') {
					bonusIco2.SetActive(true);
				} else {
					bonusIco2.SetActive(false);
				}
				bonusIco2.transform.position = bonusIcoPosition4.transform.position;

				//position 3 for 3 bonuses and 2 for 2 bonuses and 1 for 1 bonus
				if (PlayerPrefs.GetString("RankBonus")[rankClass.GetComponent<RankClass>().GetRankPosition()]<='3') {
					bonusIco3.SetActive(true);
				} else {
					bonusIco3.SetActive(false);
				}
				bonusIco3.transform.position = bonusIcoPosition6.transform.position;

				//position 4
				if (PlayerPrefs.GetString("RankBonus")[rankClass.GetComponent<RankClass>().GetRankPosition()]<='4') {
					bonusIco4.SetActive(true);
				} else {
					bonusIco4.SetActive(false);
				}
				bonusIco4.transform.position = bonusIcoPosition9.transform.position;

				// The early return stops the later equality branches from running for lengths of 5
				// or more.
				return;
			}
			//if amount of bonuses is just 4
			if (amoutOfBonuses==4) {
				//if it is ico1
				if (PlayerPrefs.GetString("RankBonus")[rankClass.GetComponent<RankClass>().GetRankPosition()]=='1') {
					bonusIco1.SetActive(true);
					bonusIco1.transform.position = bonusIcoPosition2.transform.position;
				} else {
					bonusIco1.SetActive(false);
				}
				//if it is ico 2
				if (PlayerPrefs.GetString("RankBonus")[rankClass.GetComponent<RankClass>().GetRankPosition()]<='2') {
					bonusIco2.SetActive(true);
					bonusIco2.transform.position = bonusIcoPosition5.transform.position;
				} else {
					bonusIco2.SetActive(false);
				}

				//if it is ico 3
				if (PlayerPrefs.GetString("RankBonus")[rankClass.GetComponent<RankClass>().GetRankPosition()]<='3') {
					bonusIco3.SetActive(true);
					bonusIco3.transform.position = bonusIcoPosition8.transform.position;
				} else {
					bonusIco3.SetActive(false);
				}

				bonusIco4.SetActive(false);
			}
			//if amount of bonuses is just 3
			if (amoutOfBonuses==3) {
				//if it is ico1
				if (PlayerPrefs.GetString("RankBonus")[rankClass.GetComponent<RankClass>().GetRankPosition()]=='1') {
					bonusIco1.SetActive(true);
					bonusIco1.transform.position = bonusIcoPosition3.transform.position;
				} else {
					bonusIco1.SetActive(false);
				}
				//if it is ico 2
				if (PlayerPrefs.GetString("RankBonus")[rankClass.GetComponent<RankClass>().GetRankPosition()]<='2') {
					bonusIco2.SetActive(true);
					bonusIco2.transform.position = bonusIcoPosition7.transform.position;
				} else {
					bonusIco2.SetActive(false);
				}

				bonusIco3.SetActive(false);
				bonusIco4.SetActive(false);
			}
			//if amount of bonuses is just 2
			if (amoutOfBonuses==2) {
				//if it is ico1
				if (PlayerPrefs.GetString("RankBonus")[rankClass.GetComponent<RankClass>().GetRankPosition()]=='1') {
					bonusIco1.SetActive(true);
					bonusIco1.transform.position = bonusIcoPosition5.transform.position;
				} else {
					bonusIco1.SetActive(false);
				}

				bonusIco2.SetActive(false);
				bonusIco3.SetActive(false);
				bonusIco4.SetActive(false);
			}
		}
	}

	/// <summary>
	/// nrOfButton selects icon 1–4. Any other value grants a single dogtag, with no effect spawned.
	/// </summary>
	public void ButtonBonus(int nrOfButton) {
		int bonusQuantity;
		string bonusType;
		//instantiate effect
		if (nrOfButton==1) {
			bonusQuantity = bonusIco1.GetComponent<Bonus_Icon_1>().bonusQuantity;
			bonusType = bonusIco1.GetComponent<Bonus_Icon_1>().bonusKind;
			Instantiate(bonusEffect, bonusIco1.transform.position, Quaternion.identity);
		} else 
		if (nrOfButton==2) {
			bonusQuantity = bonusIco2.GetComponent<Bonus_Icon_2>().bonusQuantity;
			bonusType = bonusIco2.GetComponent<Bonus_Icon_2>().bonusKind;
			Instantiate(bonusEffect, bonusIco2.transform.position, Quaternion.identity);
		} else 
		if (nrOfButton==3) {
			bonusQuantity = bonusIco3.GetComponent<Bonus_Icon_3>().bonusQuantity;
			bonusType = bonusIco3.GetComponent<Bonus_Icon_3>().bonusKind;
			Instantiate(bonusEffect, bonusIco3.transform.position, Quaternion.identity);
		} else 
		if (nrOfButton==4) {
			bonusQuantity = bonusIco4.GetComponent<Bonus_Icon_4>().bonusQuantity;
			bonusType = bonusIco4.GetComponent<Bonus_Icon_4>().bonusKind;
			Instantiate(bonusEffect, bonusIco4.transform.position, Quaternion.identity);
		} else {
			bonusQuantity = 1;
			bonusType = "Dogtags";
		}

		Debug.Log("Bude pricteno " + bonusQuantity + ": " + bonusType + ".");


		//if it is dogtags increase them
		if (bonusType=="Dogtags") {
			int tempValue = PlayerPrefs.GetInt("Dogtags");
			tempValue += bonusQuantity;
			PlayerPrefs.SetInt("Dogtags", tempValue);
		} else 
		//if it is rare crates increase them
		if (bonusType=="RareCrates") {
			int tempValue1 = PlayerPrefs.GetInt("Rarecrates");
			tempValue1 += bonusQuantity;
			PlayerPrefs.SetInt("Rarecrates", tempValue1);
		}else 
			//if it is Ammo 75 increase them
		if (bonusType=="75mm") {
			int tempValue2 = PlayerPrefs.GetInt("Ammo_75");
			tempValue2 += bonusQuantity;
			PlayerPrefs.SetInt("Ammo_75", tempValue2);
		}else 
			//if it is Ammo HE increase them
		if (bonusType=="HE") {
			int tempValue12 = PlayerPrefs.GetInt("Ammo_HE");
			tempValue12 += bonusQuantity;
			PlayerPrefs.SetInt("Ammo_HE", tempValue12);
		}else 
			//if it is Ammo AP increase them
		if (bonusType=="AP") {
			int tempValue24 = PlayerPrefs.GetInt("Ammo_AP");
			tempValue24 += bonusQuantity;
			PlayerPrefs.SetInt("Ammo_AP", tempValue24);
		}else 
			//if it is Flames increase them
		if (bonusType=="Flames") {
			int tempValue25 = PlayerPrefs.GetInt("Ammo_FT");
			tempValue25 += bonusQuantity;
			PlayerPrefs.SetInt("Ammo_FT", tempValue25);
		}

		//sound
		sounds[15].Play();

		// ChangePrefString(n) writes the character n+1, which moves the collection pointer past
		// this icon, so it stays hidden once ShowBonuses is called again.
		rankClass.GetComponent<RankClass>().ChangePrefString(nrOfButton);
		//remove bonus from menu after player activate this bonus
		if (nrOfButton==1) {
			bonusIco1.SetActive(false);
		}
		if (nrOfButton==2) {
			bonusIco2.SetActive(false);
		}
		if (nrOfButton==3) {
			bonusIco3.SetActive(false);
		}
		if (nrOfButton==4) {
			bonusIco4.SetActive(false);
		}
	}

	/// <summary>
	/// The progress bar and the next rank are skipped only when the flag is exactly 1. Start,
	/// however, hides the widgets for any non-zero value.
	/// </summary>
	public void Refresh() {
		//refresh of progress bar
		if (PlayerPrefs.GetInt("generalofarmies")!=1) {
			RankProgressBar();
		}
		//refresh of next rank information
		if (PlayerPrefs.GetInt("generalofarmies")!=1) {
			ShowNextRank();
		}

		//refresh abilities bar
		abilities = GameObject.FindGameObjectWithTag("Abilities");
		abilities.GetComponent<Abilities>().ProgressBarsRefresh();
		//refresh bonus icons
		ShowBonuses(rankClass.GetComponent<RankClass>().GetRankBonus());
	}

	/// <summary>
	/// showAbility starts as true, so the first click takes the hide branch: it shows the medals
	/// and moves the ability window to y = -10.
	/// </summary>
	public void ShowAbilityWindow() {
		sounds[10].Play();
		//show ability window
		if (!showAbility) {
			showAbility = true;
			//make window visible
			Vector3 vecPos1 = abilityWindow.transform.position;
			vecPos1.y = 0;
			abilityWindow.transform.position = vecPos1;

			//glow
			glowEffect.SetActive(true);

			//hide medals
			Vector3 vecPos2 = medals.transform.position;
			vecPos2.y = -10;
			medals.transform.position = vecPos2;
		} else 
		//if window was shown, then hide it
		if (showAbility) {
			//refresh medals first
			//show medals
			Vector3 vecPos3 = medals.transform.position;
			vecPos3.y = 0;
			medals.transform.position = vecPos3;
			//show received medals
			medalsGraphics.GetComponent<Battle_Medals_manager>().ShowReceivedMedals();

			//hide window
			Vector3 vecPos4 = abilityWindow.transform.position;
			vecPos4.y = -10;
			abilityWindow.transform.position = vecPos4;

			showAbility = false;

			glowEffect.SetActive(false);
		}
	}
}
