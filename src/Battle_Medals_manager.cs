/*
 * Tracks, awards and displays two sets of 21 medals: one set earned within a single battle and one
 * earned from running totals. Which medals are earned is kept as two strings of digit characters
 * in PlayerPrefs under "mdl_sngbatt" and "mdl_incrmtl". GetMedalsSet turns the number of earned
 * characters into the current tier of three ids. CheckMedals and CheckIncMedals test only the
 * unearned medals of that tier, through SngMedalsList and IncMedalsList. A met goal flips the
 * medal's character through ChangeMedalStatus, reports it to the social platform and starts a
 * timed pop-up through ShowNewMedal. PauseMedals with ShowActiveMedals, MenuActiveMedals and
 * ShowReceivedMedals with SetShiftMedal read the same strings to place, label and add buttons to
 * the medal objects; Start must run in a battle scene before any single-battle check, since those
 * checks read counters from the GameController it finds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using UnityEngine.SceneManagement;
using System;
using System.Text;

/// <summary>
/// Drives 42 medal GameObjects, 21 single-battle and 21 incremental, each addressed by id through
/// its own if chain instead of an array. Adding or renumbering a medal therefore means editing
/// every chain: TranslateMedalsTexts, TwoSecShow, PauseMedals, ShowActiveMedals, HideMedals,
/// SetShiftMedal and MenuActiveMedals, plus the id tests in IncMedalsList, SngMedalsList and
/// GetMedalText. Ids run from 1 to 21 and map to character index id-1 in the stored lists. The goal
/// targets appear as literal numbers in IncMedalsList or SngMedalsList, in the progress suffixes of
/// TranslateMedalsTexts and in ShowActiveMedals, so the three must be changed together.
/// </summary>
public class Battle_Medals_manager : MonoBehaviour {

	/// <summary>
	/// Cached language code. Start and TranslateMedalsTexts refresh it from PlayerPrefs.
	/// GetMedalText compares it against "czech" and treats any other value as English, so a changed
	/// preference only shows in GetMedalText after one of those two methods has run again.
	/// </summary>
	private string language;

	public GameObject infobox;

	/// <summary>
	/// Switched on at the start of every TwoSecShow coroutine and off at its end; a single object
	/// is shared by all pop-ups of both kinds.
	/// </summary>
	public GameObject medalEffect;

	/// <summary>
	/// Becomes true when Start finds any object tagged "Bonus Button" or when ShowReceivedMedals
	/// finishes. While it is true, SetBonusButton creates nothing, so bonus buttons are created at
	/// most during one ShowReceivedMedals call per loaded scene object.
	/// </summary>
	private bool bonusButtExist = false;
	/// <summary>
	/// Template cloned by SetBonusButton. Its bonus_button fields and bonusButtonText are
	/// overwritten just before each clone, so every clone carries the bonus value, kind and id of
	/// the medal it was made for, while the template keeps the values of the last clone.
	/// </summary>
	public GameObject bonusButton;
	public UnityEngine.UI.Text bonusButtonText;
	/// <summary>
	/// Template cloned under a medal by SetDetailButton after its Medal_Detail_Button kind and id
	/// have been set for that medal.
	/// </summary>
	public GameObject detailButton;

	/// <summary>
	/// Pose of medalSingle01 captured in Awake. HideMedals puts every medal object, single and
	/// incremental, back to this position and scale, so all 42 medals share one home pose and
	/// should be laid out to match medalSingle01.
	/// </summary>
	private Vector3 startPosition;
	private Vector3 startSize;
	/// <summary>
	/// startSize divided by 2.5, applied by ShowActiveMedals to shrink a medal into its menu slot.
	/// Example: a start scale of (1,1,1) becomes (0.4,0.4,0.4), and HideMedals returns it to
	/// (1,1,1).
	/// </summary>
	private Vector3 halfSize;

	/// <summary>
	/// Single-battle medal objects; medalSingleNN is id NN and character NN-1 of "mdl_sngbatt".
	/// TranslateMedalsTexts writes the title into the first Text found under the object and the
	/// task into the second, so each needs at least two Text components. MenuActiveMedals also
	/// toggles the child at index 1, so each needs at least two children.
	/// </summary>
	public GameObject medalSingle01;
	public GameObject medalSingle02;
	public GameObject medalSingle03;
	public GameObject medalSingle04;
	public GameObject medalSingle05;
	public GameObject medalSingle06;
	public GameObject medalSingle07;
	public GameObject medalSingle08;
	public GameObject medalSingle09;
	public GameObject medalSingle10;
	public GameObject medalSingle11;
	public GameObject medalSingle12;
	public GameObject medalSingle13;
	public GameObject medalSingle14;
	public GameObject medalSingle15;
	public GameObject medalSingle16;
	public GameObject medalSingle17;
	public GameObject medalSingle18;
	public GameObject medalSingle19;
	public GameObject medalSingle20;
	public GameObject medalSingle21;

	/// <summary>
	/// Incremental medal objects; medalIncrementNN is id NN and character NN-1 of "mdl_incrmtl".
	/// They carry the same two-Text and two-children layout that TranslateMedalsTexts and
	/// InvisibleMedal rely on for the single medals.
	/// </summary>
	public GameObject medalIncrement01;
	public GameObject medalIncrement02;
	public GameObject medalIncrement03;
	public GameObject medalIncrement04;
	public GameObject medalIncrement05;
	public GameObject medalIncrement06;
	public GameObject medalIncrement07;
	public GameObject medalIncrement08;
	public GameObject medalIncrement09;
	public GameObject medalIncrement10;
	public GameObject medalIncrement11;
	public GameObject medalIncrement12;
	public GameObject medalIncrement13;
	public GameObject medalIncrement14;
	public GameObject medalIncrement15;
	public GameObject medalIncrement16;
	public GameObject medalIncrement17;
	public GameObject medalIncrement18;
	public GameObject medalIncrement19;
	public GameObject medalIncrement20;
	public GameObject medalIncrement21;

	/// <summary>
	/// Target positions for the single medals of the current tier. S1 receives ids 1, 4, 7 … 19, S2
	/// receives 2, 5, 8 … 20 and S3 receives 3, 6, 9 … 21, matching slots 0, 1 and 2 of the array
	/// returned by GetMedalsSet.
	/// </summary>
	public GameObject MenuMedalPosS1;
	public GameObject MenuMedalPosS2;
	public GameObject MenuMedalPosS3;

	/// <summary>
	/// Same three slots for the incremental medals, filled by PauseMedals by the same id-to-slot
	/// rule.
	/// </summary>
	public GameObject MenuMedalPosI1;
	public GameObject MenuMedalPosI2;
	public GameObject MenuMedalPosI3;

	public UnityEngine.UI.Text MenuMedalTextS1;
	public UnityEngine.UI.Text MenuMedalTextS2;
	public UnityEngine.UI.Text MenuMedalTextS3;

	public UnityEngine.UI.Text MenuMedalTextI1;
	public UnityEngine.UI.Text MenuMedalTextI2;
	public UnityEngine.UI.Text MenuMedalTextI3;

	/// <summary>
	/// Found in Start only outside the "Main_Menu" scene. SngMedalsList and the single branch of
	/// ShowActiveMedals read its per-battle counters (score, tanksDestroyed, waveCounter and
	/// others), so those paths depend on it having been found.
	/// </summary>
	private GameController gameController;

	/// <summary>
	/// Awake runs before any Start or later call, so the home pose is read from medalSingle01
	/// before PauseMedals or ShowActiveMedals can move or rescale it.
	/// </summary>
	void Awake()
	{
		startPosition = medalSingle01.transform.position;
		startSize = medalSingle01.transform.localScale;
		halfSize = startSize / 2.5f;
	}

	/// <summary>
	/// Both the bonus-button flag and the GameController lookup reflect the scene as it is when
	/// Start runs; objects tagged later are not picked up by this method.
	/// </summary>
	public void Start()
	{
		language = PlayerPrefs.GetString ("language");

		// Any existing tagged object counts, whatever created it, and from then on SetBonusButton
		// adds no further bonus buttons.
		GameObject[] bonusButtonsExist = GameObject.FindGameObjectsWithTag ("Bonus Button");

		if (bonusButtonsExist.Length > 0) {
			bonusButtExist = true;
		}

		String activeScene = SceneManager.GetActiveScene().name;

		// The main menu has no GameController, so the lookup is skipped there and gameController
		// stays null; only the methods that read battle counters need it.
		if (activeScene != "Main_Menu") {
			//objekt pro komunikaci je umístěn pouze ve scénách s bitvou
			GameObject gameControllerObject = GameObject.FindWithTag("GameController");
			if (gameControllerObject != null)
			{
				gameController = gameControllerObject.GetComponent<GameController>();
			}
			// A missing controller is only logged, and gameController stays null for the rest of
			// this object's life.
			if (gameControllerObject == null)
			{
				Debug.Log("Nemuzu najit objekt Game Controller!");
			}
        }
	}

	/// <summary>
	/// Writes the title and task text of one medal object in the current language. kind "single" or
	/// "incremental" selects which chain of objects to search and id 1 to 21 selects the object;
	/// any other kind leaves every text unchanged. For an incremental medal the task gets a "
	/// progress/target" suffix only when that medal is the unearned one in its slot of the current
	/// tier, because the shared slot counter belongs to that medal only then. MenuActiveMedals and
	/// SetShiftMedal call this after activating a medal.
	/// </summary>
	public void TranslateMedalsTexts(string kind, int id)
	{
		// Computed on every call, even for single medals, because each incremental branch below
		// compares its id against the slot of the current incremental tier.
		int[] thisSet = GetMedalsSet ("incremental");
		// Re-reading the preference here also updates the language field that GetMedalText uses
		// later.
		language = PlayerPrefs.GetString ("language");
		// Default target, replaced only when kind and id match a branch below. If nothing matches,
		// this array is never written, because every translation line also tests kind and id.
		Text[] ThisMedalNewText = medalSingle01.GetComponentsInChildren<Text>();

		// The array follows hierarchy order, so which Text is index 0 and which is index 1 depends
		// on the order of the Text components under each medal object.
		if (kind == "single") {     //vyber medaili
			if (id == 1) {
				ThisMedalNewText = medalSingle01.GetComponentsInChildren<Text>();
			} else if (id == 2) {
				ThisMedalNewText = medalSingle02.GetComponentsInChildren<Text>();
			} else if (id == 3) {
				ThisMedalNewText = medalSingle03.GetComponentsInChildren<Text>();
			} else if (id == 4) {
				ThisMedalNewText = medalSingle04.GetComponentsInChildren<Text>();
			} else if (id == 5) {
				ThisMedalNewText = medalSingle05.GetComponentsInChildren<Text>();
			} else if (id == 6) {
				ThisMedalNewText = medalSingle06.GetComponentsInChildren<Text>();
			}
			 else if (id == 7) {
				ThisMedalNewText = medalSingle07.GetComponentsInChildren<Text>();
			} else if (id == 8) {
				ThisMedalNewText = medalSingle08.GetComponentsInChildren<Text>();
			} else if (id == 9) {
				ThisMedalNewText = medalSingle09.GetComponentsInChildren<Text>();
			} else if (id == 10) {
				ThisMedalNewText = medalSingle10.GetComponentsInChildren<Text>();
			}
			else if (id == 11) {
				ThisMedalNewText = medalSingle11.GetComponentsInChildren<Text>();
			} else if (id == 12) {
				ThisMedalNewText = medalSingle12.GetComponentsInChildren<Text>();
			} else if (id == 13) {
				ThisMedalNewText = medalSingle13.GetComponentsInChildren<Text>();
			} else if (id == 14) {
				ThisMedalNewText = medalSingle14.GetComponentsInChildren<Text>();
			}
			else if (id == 15) {
				ThisMedalNewText = medalSingle15.GetComponentsInChildren<Text>();
			} else if (id == 16) {
				ThisMedalNewText = medalSingle16.GetComponentsInChildren<Text>();
			} else if (id == 17) {
				ThisMedalNewText = medalSingle17.GetComponentsInChildren<Text>();
			} else if (id == 18) {
				ThisMedalNewText = medalSingle18.GetComponentsInChildren<Text>();
			}
			else if (id == 19) {
				ThisMedalNewText = medalSingle19.GetComponentsInChildren<Text>();
			} else if (id == 20) {
				ThisMedalNewText = medalSingle20.GetComponentsInChildren<Text>();
			} else if (id == 21) {
				ThisMedalNewText = medalSingle21.GetComponentsInChildren<Text>();
			}
			else {
				// An id outside 1 to 21 is only printed; the translation section then finds no
				// matching line and writes nothing.
				print (id + " Tato medaile neexistuje v seznamu!");
			}
		}

		if (kind == "incremental") {
			if (id == 1) {
				ThisMedalNewText = medalIncrement01.GetComponentsInChildren<Text>();
			} else if (id == 2) {
				ThisMedalNewText = medalIncrement02.GetComponentsInChildren<Text>();
			} else if (id == 3) {
				ThisMedalNewText = medalIncrement03.GetComponentsInChildren<Text>();
			} else if (id == 4) {
				ThisMedalNewText = medalIncrement04.GetComponentsInChildren<Text>();
			} else if (id == 5) {
				ThisMedalNewText = medalIncrement05.GetComponentsInChildren<Text>();
			} else if (id == 6) {
				ThisMedalNewText = medalIncrement06.GetComponentsInChildren<Text>();
			}
			else if (id == 7) {
				ThisMedalNewText = medalIncrement07.GetComponentsInChildren<Text>();
			} else if (id == 8) {
				ThisMedalNewText = medalIncrement08.GetComponentsInChildren<Text>();
			} else if (id == 9) {
				ThisMedalNewText = medalIncrement09.GetComponentsInChildren<Text>();
			} else if (id == 10) {
				ThisMedalNewText = medalIncrement10.GetComponentsInChildren<Text>();
			}
			else if (id == 11) {
				ThisMedalNewText = medalIncrement11.GetComponentsInChildren<Text>();
			} else if (id == 12) {
				ThisMedalNewText = medalIncrement12.GetComponentsInChildren<Text>();
			} else if (id == 13) {
				ThisMedalNewText = medalIncrement13.GetComponentsInChildren<Text>();
			} else if (id == 14) {
				ThisMedalNewText = medalIncrement14.GetComponentsInChildren<Text>();
			}
			else if (id == 15) {
				ThisMedalNewText = medalIncrement15.GetComponentsInChildren<Text>();
			} else if (id == 16) {
				ThisMedalNewText = medalIncrement16.GetComponentsInChildren<Text>();
			} else if (id == 17) {
				ThisMedalNewText = medalIncrement17.GetComponentsInChildren<Text>();
			} else if (id == 18) {
				ThisMedalNewText = medalIncrement18.GetComponentsInChildren<Text>();
			}
			else if (id == 19) {
				ThisMedalNewText = medalIncrement19.GetComponentsInChildren<Text>();
			} else if (id == 20) {
				ThisMedalNewText = medalIncrement20.GetComponentsInChildren<Text>();
			} else if (id == 21) {
				ThisMedalNewText = medalIncrement21.GetComponentsInChildren<Text>();
			}
			else {
				print (id + " Tato medaile neexistuje v seznamu!");
			}
		}

		// preklad textu do aktualniho jazyka
		if (language == "czech") //česky
		{
				// Czech strings. For each id the single title and task are written first, then the
				// incremental title and task. The incremental task gets its progress suffix only
				// when thisSet at the medal's slot equals the id and FindMedalChar at index id-1
				// still reads '0'; otherwise only the base text is written.
				if(kind == "single" && id == 21) { ThisMedalNewText[0].text = "Mistr obránce";}
				if(kind == "single" && id == 21) { ThisMedalNewText[1].text = "Umísti 30 zátarasů v jedné bitvě.";}
				if(kind == "incremental" && id == 21) { ThisMedalNewText[0].text = "Ocelová pevnost";}
				// Example: medal 21 sits in slot 2 of tier {19,20,21}. With that tier current,
				// character 20 of "mdl_incrmtl" still '0' and MedalProgress3 at 140, the task
				// reads the base sentence followed by " 140/200". Once the medal is earned the
				// character is no longer '0', so the suffix disappears.
				if(kind == "incremental" && id == 21)
				{if(thisSet[2] == 21 && FindMedalChar("incremental", 20) == '0') {ThisMedalNewText[1].text = "Umísti celkově 200 zátarasů. " + PlayerPrefs.GetInt("MedalProgress3").ToString() + "/200";} else {ThisMedalNewText[1].text = "Umísti celkově 200 zátarasů.";}
					}

					if(kind == "single" && id == 20) { ThisMedalNewText[0].text = "Sběratel podpory";}
				if(kind == "single" && id == 20) { ThisMedalNewText[1].text = "Sesbírej 10 beden s podporou v jedné bitvě.";}
					if(kind == "incremental" && id == 20) { ThisMedalNewText[0].text = "Nezničitelný";}
					if(kind == "incremental" && id == 20)
					{if(thisSet[1] == 20 && FindMedalChar("incremental", 19) == '0') {ThisMedalNewText[1].text = "Oprav svůj obrněný vlak 50x celkově. "  + PlayerPrefs.GetInt("MedalProgress2").ToString()+ "/50";} else {ThisMedalNewText[1].text = "Oprav svůj obrněný vlak 50x celkově.";}
					}

					if(kind == "single" && id == 19) { ThisMedalNewText[0].text = "Bonusový expert";}
				if(kind == "single" && id == 19) { ThisMedalNewText[1].text = "Sesbírej 20 bonusových beden v jedné bitvě.";}
					if(kind == "incremental" && id == 19) { ThisMedalNewText[0].text = "Pán orlů";}
					// Medal 19 is slot 0 and shows MedalProgress1, the same counter that medal 16
					// used in the tier before. Earning medal 16 reset that counter, and neither
					// medal 17 nor medal 18 adds to it, so the number shown here starts from 0
					// when this tier begins.
					if(kind == "incremental" && id == 19)
					{if(thisSet[0] == 19 && FindMedalChar("incremental", 18) == '0') {ThisMedalNewText[1].text = "Přivolej celkově 50x letecký úder. " + PlayerPrefs.GetInt("MedalProgress1").ToString()+ "/50";} else {ThisMedalNewText[1].text = "Přivolej celkově 50x letecký úder.";}
					}

					if(kind == "single" && id == 18) { ThisMedalNewText[0].text = "Pekelná záplava";}
				if(kind == "single" && id == 18) { ThisMedalNewText[1].text = "Zastav 30 kusů techniky HE municí.";}
					if(kind == "incremental" && id == 18) { ThisMedalNewText[0].text = "Posvátné hřmění";}
					// Medal 18 shows MedalProgress3, the slot-2 counter, even though it counts
					// destroyed vehicles like medal 14 did in slot 1 of the tier before; the
					// counter follows the slot, not the kind of event.
					if(kind == "incremental" && id == 18)
					{if(thisSet[2] == 18 && FindMedalChar("incremental", 17) == '0') {ThisMedalNewText[1].text = "Znič celkově dalších 1000 kusů techniky. " + PlayerPrefs.GetInt("MedalProgress3").ToString()+ "/1000";} else {ThisMedalNewText[1].text = "Znič celkově dalších 1000 kusů techniky.";}
					}

					if(kind == "single" && id == 17) { ThisMedalNewText[0].text = "Pán ohně";}
				if(kind == "single" && id == 17) { ThisMedalNewText[1].text = "Spal plamenometem 20 kusů techniky v jedné bitvě.";}
					if(kind == "incremental" && id == 17) { ThisMedalNewText[0].text = "Duch draka";}
					if(kind == "incremental" && id == 17)
					{if(thisSet[1] == 17 && FindMedalChar("incremental", 16) == '0') {ThisMedalNewText[1].text = "Znič celkově 100 kusů techniky plamenometem. "  + PlayerPrefs.GetInt("MedalProgress2").ToString()+ "/100";} else {ThisMedalNewText[1].text = "Znič celkově 100 kusů techniky plamenometem.";}
					}

					if(kind == "single" && id == 16) { ThisMedalNewText[0].text = "AP Expert";}
				if(kind == "single" && id == 16) { ThisMedalNewText[1].text = "Vystřel 300 kusů AP munice v jedné bitvě.";}
					if(kind == "incremental" && id == 16) { ThisMedalNewText[0].text = "Probíječ pancířů";}
					if(kind == "incremental" && id == 16)
					{if(thisSet[0] == 16 && FindMedalChar("incremental", 15) == '0') {ThisMedalNewText[1].text = "Vystřel celkově dalších 1000 kusů AP munice. " + PlayerPrefs.GetInt("MedalProgress1").ToString()+ "/1000";} else {ThisMedalNewText[1].text = "Vystřel celkově dalších 1000 kusů AP munice.";}
					}

					if(kind == "single" && id == 15) { ThisMedalNewText[0].text = "Ostřílený technik";}
				if(kind == "single" && id == 15) { ThisMedalNewText[1].text = "Oprav vlak 3x v jedné bitvě.";}
					if(kind == "incremental" && id == 15) { ThisMedalNewText[0].text = "Rozsévač střepin";}
					if(kind == "incremental" && id == 15)
					{if(thisSet[2] == 15 && FindMedalChar("incremental", 14) == '0') {ThisMedalNewText[1].text = "Vystřel dalších 100 kusů HE munice celkově. "  + PlayerPrefs.GetInt("MedalProgress3").ToString()+ "/100";} else {ThisMedalNewText[1].text = "Vystřel dalších 100 kusů HE munice celkově.";}
					}

					if(kind == "single" && id == 14) { ThisMedalNewText[0].text = "Mistr přežití";}
				if(kind == "single" && id == 14) { ThisMedalNewText[1].text = "Přežij 2 část 3 vlny bitvy.";}
					if(kind == "incremental" && id == 14) { ThisMedalNewText[0].text = "Ocelová pěst";}
					if(kind == "incremental" && id == 14)
					{if(thisSet[1] == 14 && FindMedalChar("incremental", 13) == '0') {ThisMedalNewText[1].text = "Znič dalších 500 kusů techniky celkově. " + PlayerPrefs.GetInt("MedalProgress2").ToString()+ "/500";} else {ThisMedalNewText[1].text = "Znič dalších 500 kusů techniky celkově.";}
					}

					if(kind == "single" && id == 13) { ThisMedalNewText[0].text = "Krmič kanónů";}
				if(kind == "single" && id == 13) { ThisMedalNewText[1].text = "Vystřel 150 kusů Standard 75mm munice v jedné bitvě.";}
					if(kind == "incremental" && id == 13) { ThisMedalNewText[0].text = "Terminátor 2";}
					if(kind == "incremental" && id == 13)
					{if(thisSet[0] == 13 && FindMedalChar("incremental", 12) == '0') {ThisMedalNewText[1].text = "Získej dalších 10000 bodů celkově. " + PlayerPrefs.GetInt("MedalProgress1").ToString()+ "/10000";} else {ThisMedalNewText[1].text = "Získej dalších 10000 bodů celkově.";}
					}

					if(kind == "single" && id == 12) { ThisMedalNewText[0].text = "Pán šrotoviště";}
				if(kind == "single" && id == 12) { ThisMedalNewText[1].text = "Znič 60 kusů techniky v jediné bitvě.";}
					if(kind == "incremental" && id == 12) { ThisMedalNewText[0].text = "Štěstí a zkušenost";}
					if(kind == "incremental" && id == 12)
					{if(thisSet[2] == 12 && FindMedalChar("incremental", 11) == '0') {ThisMedalNewText[1].text = "Sesbírej dalších 50 beden s podporou celkově. " + PlayerPrefs.GetInt("MedalProgress3").ToString()+ "/50";} else {ThisMedalNewText[1].text = "Sesbírej dalších 50 beden s podporou celkově.";}
					}

					if(kind == "single" && id == 11) { ThisMedalNewText[0].text = "Postrach nepřátel";}
				if(kind == "single" && id == 11) { ThisMedalNewText[1].text = "Získej 2000 bodů v jediné bitvě.";}
					if(kind == "incremental" && id == 11) { ThisMedalNewText[0].text = "Expert zaměřování";}
					if(kind == "incremental" && id == 11)
					{if(thisSet[1] == 11 && FindMedalChar("incremental", 10) == '0') {ThisMedalNewText[1].text = "Sesbírej dalších celkově 50 bonusových beden. "  + PlayerPrefs.GetInt("MedalProgress2").ToString()+ "/50";} else {ThisMedalNewText[1].text = "Sesbírej dalších celkově 50 bonusových beden.";}
					}

					if(kind == "single" && id == 10) { ThisMedalNewText[0].text = "Radista";}
				if(kind == "single" && id == 10) { ThisMedalNewText[1].text = "Přivolej 5x letecký úder v jediné bitvě.";}
					if(kind == "incremental" && id == 10) { ThisMedalNewText[0].text = "Efektivní bojovník";}
					if(kind == "incremental" && id == 10)
					{if(thisSet[0] == 10 && FindMedalChar("incremental", 9) == '0') {ThisMedalNewText[1].text = "Zažádej o další podporu 50x celkově. " + PlayerPrefs.GetInt("MedalProgress1").ToString()+ "/50";} else {ThisMedalNewText[1].text = "Zažádej o další podporu 50x celkově.";}
					}

					if(kind == "single" && id == 9) { ThisMedalNewText[0].text = "Párač ocele";}
				if(kind == "single" && id == 9) { ThisMedalNewText[1].text = "Získej 1000 bodů v jedné bitvě.";}
					if(kind == "incremental" && id == 9) { ThisMedalNewText[0].text = "Mistrovský střelec";}
					if(kind == "incremental" && id == 9)
					{if(thisSet[2] == 9 && FindMedalChar("incremental", 8) == '0') {ThisMedalNewText[1].text = "Vystřel dalších 300 kusů munice celkově. " + PlayerPrefs.GetInt("MedalProgress3").ToString()+ "/300";} else {ThisMedalNewText[1].text = "Vystřel dalších 300 kusů munice celkově.";}
					}

					if(kind == "single" && id == 8) { ThisMedalNewText[0].text = "Velitel";}
				if(kind == "single" && id == 8) { ThisMedalNewText[1].text = "Znič 30 vozidel v jedné bitvě.";}
					if(kind == "incremental" && id == 8) { ThisMedalNewText[0].text = "Demoliční expert";}
					if(kind == "incremental" && id == 8)
					{if(thisSet[1] == 8 && FindMedalChar("incremental", 7) == '0') {ThisMedalNewText[1].text = "Znič celkově 150 kusů vojenské techniky. " + PlayerPrefs.GetInt("MedalProgress2").ToString()+ "/150";} else {ThisMedalNewText[1].text = "Znič celkově 150 kusů vojenské techniky.";}
					}

					if(kind == "single" && id == 7) { ThisMedalNewText[0].text = "Léčka";}
				if(kind == "single" && id == 7) { ThisMedalNewText[1].text = "Nastraž 4 miny v jedné bitvě.";}
					if(kind == "incremental" && id == 7) { ThisMedalNewText[0].text = "Terminátor";}
					if(kind == "incremental" && id == 7)
					{if(thisSet[0] == 7 && FindMedalChar("incremental", 6) == '0') {ThisMedalNewText[1].text = "Získej dalších 5000 bodů skóre celkově. " + PlayerPrefs.GetInt("MedalProgress1").ToString()+ "/5000";} else {ThisMedalNewText[1].text = "Získej dalších 5000 bodů skóre celkově.";}
					}

					if(kind == "single" && id == 6) { ThisMedalNewText[0].text = "První nápor";}
				if(kind == "single" && id == 6) { ThisMedalNewText[1].text = "Přežij druhou část první bojové vlny.";}
					if(kind == "incremental" && id == 6) { ThisMedalNewText[0].text = "Mistr radista";}
					if(kind == "incremental" && id == 6)
					{if(thisSet[2] == 6 && FindMedalChar("incremental", 5) == '0') {ThisMedalNewText[1].text = "Přivolej celkově 30x podporu. " + PlayerPrefs.GetInt("MedalProgress3").ToString()+ "/30";} else {ThisMedalNewText[1].text = "Přivolej celkově 30x podporu.";}
					}

					if(kind == "single" && id == 5) { ThisMedalNewText[0].text = "Mladý obránce";}
				if(kind == "single" && id == 5) { ThisMedalNewText[1].text = "Polož 3 zátarasy v jediné bitvě.";}
					if(kind == "incremental" && id == 5) { ThisMedalNewText[0].text = "Veterán";}
					if(kind == "incremental" && id == 5)
					{if(thisSet[1] == 5 && FindMedalChar("incremental", 4) == '0') {ThisMedalNewText[1].text = "Znič dalších 60 kusů techniky celkově. "  + PlayerPrefs.GetInt("MedalProgress2").ToString()+ "/60";} else {ThisMedalNewText[1].text = "Znič dalších 60 kusů techniky celkově.";}
					}

					if(kind == "single" && id == 4) { ThisMedalNewText[0].text = "Bojovník";}
				if(kind == "single" && id == 4) { ThisMedalNewText[1].text = "Získej 500 bodů skóre v jedné bitvě.";}
					if(kind == "incremental" && id == 4) { ThisMedalNewText[0].text = "Drtič";}
					if(kind == "incremental" && id == 4)
					{if(thisSet[0] == 4 && FindMedalChar("incremental", 3) == '0') {ThisMedalNewText[1].text = "Získej dalších 2000 bodů skóre celkově. " + PlayerPrefs.GetInt("MedalProgress1").ToString()+ "/2000";} else {ThisMedalNewText[1].text = "Získej dalších 2000 bodů skóre celkově.";}
					}

					if(kind == "single" && id == 3) { ThisMedalNewText[0].text = "První vraky";}
				if(kind == "single" && id == 3) { ThisMedalNewText[1].text = "Znič 5 vozidel v jedné bitvě.";}
					if(kind == "incremental" && id == 3) { ThisMedalNewText[0].text = "Střelec";}
					if(kind == "incremental" && id == 3)
					{if(thisSet[2] == 3 && FindMedalChar("incremental", 2) == '0') {ThisMedalNewText[1].text = "Vystřel celkově 150 kusů munice. " + PlayerPrefs.GetInt("MedalProgress3").ToString()+ "/150";} else {ThisMedalNewText[1].text = "Vystřel celkově 150 kusů munice.";}
					}

					if(kind == "single" && id == 2) { ThisMedalNewText[0].text = "První sklizeň";}
				if(kind == "single" && id == 2) { ThisMedalNewText[1].text = "Získej prvních 200 bodů v jedné bitvě.";}
					if(kind == "incremental" && id == 2) { ThisMedalNewText[0].text = "Ničitel";}
					if(kind == "incremental" && id == 2)
					{if(thisSet[1] == 2 && FindMedalChar("incremental", 1) == '0') {ThisMedalNewText[1].text = "Znič celkově 30 kusů bojové techniky. " + PlayerPrefs.GetInt("MedalProgress2").ToString()+ "/30";} else {ThisMedalNewText[1].text = "Znič celkově 30 kusů bojové techniky.";}
					}

					if(kind == "single" && id == 1) { ThisMedalNewText[0].text = "Bomby přicházejí";}
				if(kind == "single" && id == 1) { ThisMedalNewText[1].text = "Přivolej leteckou podporu.";}
					if(kind == "incremental" && id == 1) { ThisMedalNewText[0].text = "Pozorovatel";}
					if(kind == "incremental" && id == 1)
					{if(thisSet[0] == 1 && FindMedalChar("incremental", 0) == '0') {ThisMedalNewText[1].text = "Získej prvních 1000 bodů celkově. " + PlayerPrefs.GetInt("MedalProgress1").ToString()+ "/1000";} else {ThisMedalNewText[1].text = "Získej prvních 1000 bodů celkově.";}
					}

		}
		else {// anglicky
				// Any language value other than "czech" lands in these English strings, built the
				// same way as the Czech block and using the same counters, slots and targets.
				if(kind == "single" && id == 21) { ThisMedalNewText[0].text = "Master Defender";}
				if(kind == "single" && id == 21) { ThisMedalNewText[1].text = "Place 30 Tanks Traps in Battle.";}
				if(kind == "incremental" && id == 21) { ThisMedalNewText[0].text = "Heavy Metal Fortress";}
				if(kind == "incremental" && id == 21)
				{if(thisSet[2] == 21 && FindMedalChar("incremental", 20) == '0') {ThisMedalNewText[1].text = "Place 200 Tank Traps in Total. " + PlayerPrefs.GetInt("MedalProgress3").ToString()+ "/200";} else {ThisMedalNewText[1].text = "Place 200 Tank Traps in Total.";}
					}

				if(kind == "single" && id == 20) { ThisMedalNewText[0].text = "Support Collector";}
				if(kind == "single" && id == 20) { ThisMedalNewText[1].text = "Take 10 Support Crates in Battle.";}
				if(kind == "incremental" && id == 20) { ThisMedalNewText[0].text = "Indestructible";}
				if(kind == "incremental" && id == 20)
				{if(thisSet[1] == 20 && FindMedalChar("incremental", 19) == '0') {ThisMedalNewText[1].text = "Repair Armored Train 50 times in Total. " + PlayerPrefs.GetInt("MedalProgress2").ToString()+ "/50";} else {ThisMedalNewText[1].text = "Repair Armored Train 50 times in Total.";}
					}

				if(kind == "single" && id == 19) { ThisMedalNewText[0].text = "Bonus Expert";}
					if(kind == "single" && id == 19) { ThisMedalNewText[1].text = "Collect 20 Bonus Crates.";}
				if(kind == "incremental" && id == 19) { ThisMedalNewText[0].text = "Master of Eagles";}
					if(kind == "incremental" && id == 19)
				{if(thisSet[0] == 19 && FindMedalChar("incremental", 18) == '0') {ThisMedalNewText[1].text = "Call for Airstrike 50x in Total. " + PlayerPrefs.GetInt("MedalProgress1").ToString()+ "/50";} else {ThisMedalNewText[1].text = "Call for Airstrike 50x in Total.";}
					}

				if(kind == "single" && id == 18) { ThisMedalNewText[0].text = "HEll Barrage";}
					if(kind == "single" && id == 18) { ThisMedalNewText[1].text = "Stop 30 vehicles by HE shells.";}
				if(kind == "incremental" && id == 18) { ThisMedalNewText[0].text = "Sacred Thunder";}
					if(kind == "incremental" && id == 18)
				{if(thisSet[2] == 18 && FindMedalChar("incremental", 17) == '0') {ThisMedalNewText[1].text = "Destroy 1000 vehicles in Total. " + PlayerPrefs.GetInt("MedalProgress3").ToString()+ "/1000";} else {ThisMedalNewText[1].text = "Destroy 1000 vehicles in Total.";}
					}

				if(kind == "single" && id == 17) { ThisMedalNewText[0].text = "Master of Fire";}
					if(kind == "single" && id == 17) { ThisMedalNewText[1].text = "Burn 20 vehicles in one Battle.";}
				if(kind == "incremental" && id == 17) { ThisMedalNewText[0].text = "Dragon Spirit";}
					if(kind == "incremental" && id == 17)
				{if(thisSet[1] == 17 && FindMedalChar("incremental", 16) == '0') {ThisMedalNewText[1].text = "Destroy 100 vehicles by Flamethrower Total. " + PlayerPrefs.GetInt("MedalProgress2").ToString()+ "/100";} else {ThisMedalNewText[1].text = "Destroy 100 vehicles by Flamethrower Total.";}
					}

				if(kind == "single" && id == 16) { ThisMedalNewText[0].text = "Armor Piercing Expert";}
					if(kind == "single" && id == 16) { ThisMedalNewText[1].text = "Shot 300 AP projectiles in Battle.";}
				if(kind == "incremental" && id == 16) { ThisMedalNewText[0].text = "Armor Breaker";}
					if(kind == "incremental" && id == 16)
				{if(thisSet[0] == 16 && FindMedalChar("incremental", 15) == '0') {ThisMedalNewText[1].text = "Shot AP ammo 1000 times in Total. " + PlayerPrefs.GetInt("MedalProgress1").ToString()+ "/1000";} else {ThisMedalNewText[1].text = "Shot AP ammo 1000 times in Total.";}
					}

		if(kind == "single" && id == 15) { ThisMedalNewText[0].text = "Battlefield Engineer";}
					if(kind == "single" && id == 15) { ThisMedalNewText[1].text = "Repair Armored Train 3x in Battle.";}
				if(kind == "incremental" && id == 15) { ThisMedalNewText[0].text = "Sower of Splinters";}
					if(kind == "incremental" && id == 15)
				{if(thisSet[2] == 15 && FindMedalChar("incremental", 14) == '0') {ThisMedalNewText[1].text = "Shot HE grenades 100x in Total. " + PlayerPrefs.GetInt("MedalProgress3").ToString()+ "/100";} else {ThisMedalNewText[1].text = "Shot HE grenades 100x in Total.";}
					}

				if(kind == "single" && id == 14) { ThisMedalNewText[0].text = "Master Survivor";}
					if(kind == "single" && id == 14) { ThisMedalNewText[1].text = "Survive Part 2 of Wave 3.";}
				if(kind == "incremental" && id == 14) { ThisMedalNewText[0].text = "Iron Fist";}
					if(kind == "incremental" && id == 14)
				{if(thisSet[1] == 14 && FindMedalChar("incremental", 13) == '0') {ThisMedalNewText[1].text = "Destroy 500 vehicles in Total. " + PlayerPrefs.GetInt("MedalProgress2").ToString()+ "/500";} else {ThisMedalNewText[1].text = "Destroy 500 vehicles in Total.";}
					}

				if(kind == "single" && id == 13) { ThisMedalNewText[0].text = "Cannon Feeder";}
					if(kind == "single" && id == 13) { ThisMedalNewText[1].text = "Shot 75mm grenades 150x.";}
				if(kind == "incremental" && id == 13) { ThisMedalNewText[0].text = "Terminator 2";}
					if(kind == "incremental" && id == 13)
				{if(thisSet[0] == 13 && FindMedalChar("incremental", 12) == '0') {ThisMedalNewText[1].text = "Gain 10000 points in Total. " + PlayerPrefs.GetInt("MedalProgress1").ToString()+ "/10000";} else {ThisMedalNewText[1].text = "Gain 10000 points in Total.";}
					}

				if(kind == "single" && id == 12) { ThisMedalNewText[0].text = "Scrapyard Master";}
					if(kind == "single" && id == 12) { ThisMedalNewText[1].text = "Destroy 60 vehicles in one Battle.";}
				if(kind == "incremental" && id == 12) { ThisMedalNewText[0].text = "Luck and Knowledge";}
					if(kind == "incremental" && id == 12)
				{if(thisSet[2] == 12 && FindMedalChar("incremental", 11) == '0') {ThisMedalNewText[1].text = "Collect 50 Support Crates in Total. " + PlayerPrefs.GetInt("MedalProgress3").ToString()+ "/50";} else {ThisMedalNewText[1].text = "Collect 50 Support Crates in Total.";}
					}

				if(kind == "single" && id == 11) { ThisMedalNewText[0].text = "Enemy Fear";}
					if(kind == "single" && id == 11) { ThisMedalNewText[1].text = "Gain 2000 pts in one Battle.";}
				if(kind == "incremental" && id == 11) { ThisMedalNewText[0].text = "Expert of Aiming";}
					if(kind == "incremental" && id == 11)
				{if(thisSet[1] == 11 && FindMedalChar("incremental", 10) == '0') {ThisMedalNewText[1].text = "Collect 50 Bonus Crates in Total. " + PlayerPrefs.GetInt("MedalProgress2").ToString()+ "/50";} else {ThisMedalNewText[1].text = "Collect 50 Bonus Crates in Total.";}
					}

				if(kind == "single" && id == 10) { ThisMedalNewText[0].text = "Radio Operator";}
					if(kind == "single" && id == 10) { ThisMedalNewText[1].text = "Call for Airstrike 5x in one Battle.";}
				if(kind == "incremental" && id == 10) { ThisMedalNewText[0].text = "Effective Fighter";}
					if(kind == "incremental" && id == 10)
				{if(thisSet[0] == 10 && FindMedalChar("incremental", 9) == '0') {ThisMedalNewText[1].text = "Call for Support 50x. " + PlayerPrefs.GetInt("MedalProgress1").ToString()+ "/50";} else {ThisMedalNewText[1].text = "Call for Support 50x.";}
					}

				if(kind == "single" && id == 9) { ThisMedalNewText[0].text = "Steel Reaper";}
					if(kind == "single" && id == 9) { ThisMedalNewText[1].text = "Gain 1000 pts in one Battle.";}
				if(kind == "incremental" && id == 9) { ThisMedalNewText[0].text = "Master Gunner";}
					if(kind == "incremental" && id == 9)
				{if(thisSet[2] == 9 && FindMedalChar("incremental", 8) == '0') {ThisMedalNewText[1].text = "Shot some Ammo 300x in Total. " + PlayerPrefs.GetInt("MedalProgress3").ToString()+ "/300";} else {ThisMedalNewText[1].text = "Shot some Ammo 300x in Total.";}
					}

				if(kind == "single" && id == 8) { ThisMedalNewText[0].text = "Commander";}
					if(kind == "single" && id == 8) { ThisMedalNewText[1].text = "Destroy 30 vehicles in one Battle.";}
				if(kind == "incremental" && id == 8) { ThisMedalNewText[0].text = "Demolition Expert";}
					if(kind == "incremental" && id == 8)
				{if(thisSet[1] == 8 && FindMedalChar("incremental", 7) == '0') {ThisMedalNewText[1].text = "Destroy 150 vehicles in Total. " + PlayerPrefs.GetInt("MedalProgress2").ToString()+ "/150";} else {ThisMedalNewText[1].text = "Destroy 150 vehicles in Total.";}
					}

				if(kind == "single" && id == 7) { ThisMedalNewText[0].text = "Ambusher";}
					if(kind == "single" && id == 7) { ThisMedalNewText[1].text = "Place 4 mines in one battle.";}
				if(kind == "incremental" && id == 7) { ThisMedalNewText[0].text = "Terminator";}
					if(kind == "incremental" && id == 7)
				{if(thisSet[0] == 7 && FindMedalChar("incremental", 6) == '0') {ThisMedalNewText[1].text = "Gain 5000 points in Total. " + PlayerPrefs.GetInt("MedalProgress1").ToString()+ "/5000";} else {ThisMedalNewText[1].text = "Gain 5000 points in Total.";}
					}

				if(kind == "single" && id == 6) { ThisMedalNewText[0].text = "First Wave Survivor";}
					if(kind == "single" && id == 6) { ThisMedalNewText[1].text = "Survive Part 2 of Wave 1.";}
				if(kind == "incremental" && id == 6) { ThisMedalNewText[0].text = "Radio Operator Master";}
					if(kind == "incremental" && id == 6)
				{if(thisSet[2] == 6 && FindMedalChar("incremental", 5) == '0') {ThisMedalNewText[1].text = "Call for Support 30x. " + PlayerPrefs.GetInt("MedalProgress3").ToString()+ "/30";} else {ThisMedalNewText[1].text = "Call for Support 30x.";}
					}

				if(kind == "single" && id == 5) { ThisMedalNewText[0].text = "Young Defender";}
					if(kind == "single" && id == 5) { ThisMedalNewText[1].text = "Place 3 Tank Traps.";}
				if(kind == "incremental" && id == 5) { ThisMedalNewText[0].text = "Veteran";}
					if(kind == "incremental" && id == 5)
				{if(thisSet[1] == 5 && FindMedalChar("incremental", 4) == '0') {ThisMedalNewText[1].text = "Destroy 60 vehicles in Total. " + PlayerPrefs.GetInt("MedalProgress2").ToString()+ "/60";} else {ThisMedalNewText[1].text = "Destroy 60 vehicles in Total.";}
					}

				if(kind == "single" && id == 4) { ThisMedalNewText[0].text = "Fighter";}
					if(kind == "single" && id == 4) { ThisMedalNewText[1].text = "Gain 500 pts in one Battle.";}
				if(kind == "incremental" && id == 4) { ThisMedalNewText[0].text = "Armed Harvester";}
					if(kind == "incremental" && id == 4)
				{if(thisSet[0] == 4 && FindMedalChar("incremental", 3) == '0') {ThisMedalNewText[1].text = "Gain 2000 points in Total. " + PlayerPrefs.GetInt("MedalProgress1").ToString()+ "/2000";} else {ThisMedalNewText[1].text = "Gain 2000 points in Total.";}
					}

				if(kind == "single" && id == 3) { ThisMedalNewText[0].text = "First Wrecks";}
					if(kind == "single" && id == 3) { ThisMedalNewText[1].text = "Destroy 5 vehicles in one Battle.";}
				if(kind == "incremental" && id == 3) { ThisMedalNewText[0].text = "Gunner";}
					if(kind == "incremental" && id == 3)
				{if(thisSet[2] == 3 && FindMedalChar("incremental", 2) == '0') {ThisMedalNewText[1].text = "Shot some Ammo 150x in Total. " + PlayerPrefs.GetInt("MedalProgress3").ToString()+ "/150";} else {ThisMedalNewText[1].text = "Shot some Ammo 150x in Total.";}
					}

				if(kind == "single" && id == 2) { ThisMedalNewText[0].text = "Initial Crop";}
					if(kind == "single" && id == 2) { ThisMedalNewText[1].text = "Gain 200 pts in one Battle.";}
				if(kind == "incremental" && id == 2) { ThisMedalNewText[0].text = "Destroyer";}
					if(kind == "incremental" && id == 2)
				{if(thisSet[1] == 2 && FindMedalChar("incremental", 1) == '0') {ThisMedalNewText[1].text = "Destroy 30 vehicles in Total. " + PlayerPrefs.GetInt("MedalProgress2").ToString()+ "/30";} else {ThisMedalNewText[1].text = "Destroy 30 vehicles in Total.";}
					}

				if(kind == "single" && id == 1) { ThisMedalNewText[0].text = "Bombs on Way";}
					if(kind == "single" && id == 1) { ThisMedalNewText[1].text = "Call for Airstrike for first time.";}
				if(kind == "incremental" && id == 1) { ThisMedalNewText[0].text = "Spotter";}
					// Example: with tier {1,2,3} current, character 0 still '0' and MedalProgress1
					// at 350, the task reads "Gain 1000 pts in Total. 350/1000".
					if(kind == "incremental" && id == 1)
				{if(thisSet[0] == 1 && FindMedalChar("incremental", 0) == '0') {ThisMedalNewText[1].text = "Gain 1000 pts in Total. " + PlayerPrefs.GetInt("MedalProgress1").ToString()+ "/1000";} else {ThisMedalNewText[1].text = "Gain 1000 pts in Total.";}
					}
		}
	}

	/// <summary>
	/// Returns the three medal ids of the current tier for one kind, derived from how many
	/// characters of the stored list are not '0'. Any kind other than "single" reads the
	/// incremental list. Tiers run 1-3, 4-6 … 19-21, and the array index is the slot that selects
	/// the menu position, the menu label and, for incremental medals, the shared progress counter.
	/// </summary>
	public int[] GetMedalsSet(string kind)
	{
		string medalsList = PlayerPrefs.GetString ("mdl_incrmtl", "000000000000000000000");

		if(kind == "single")
		{
			medalsList = PlayerPrefs.GetString ("mdl_sngbatt", "000000000000000000000");
		}

		int thisLenght = medalsList.Length;
		// Splitting on '0' yields one more piece than there are '0' characters, so this is the
		// number of '0' characters, and subtracting it leaves the number of earned characters.
		int zeroLenght = medalsList.Split('0').Length - 1;
		thisLenght = thisLenght - zeroLenght;
		// Integer division gives the number of finished tiers. Example: 5 earned characters give
		// 5/3 = 1, so {4,5,6}; 2 earned give 0, so still {1,2,3}. The checks only ever earn medals
		// of the current tier, so the tier advances once all three of its medals are earned.
		thisLenght = thisLenght/3;

		if(thisLenght == 0){
			int[] thisMedals = {1,2,3};
			return thisMedals;}
		if(thisLenght == 1){
			int[] thisMedals = {4,5,6};
			return thisMedals;}
		if(thisLenght == 2){
			int[] thisMedals = {7,8,9};
			return thisMedals;}
		if(thisLenght == 3){
			int[] thisMedals = {10,11,12};
			return thisMedals;}
		if(thisLenght == 4){
			int[] thisMedals = {13,14,15};
			return thisMedals;}
		if(thisLenght == 5){
			int[] thisMedals = {16,17,18};
			return thisMedals;}
		// Six finished tiers and any higher count, including all 21 earned (21/3 = 7), keep
		// returning the last tier {19,20,21}.
		if(thisLenght == 6){
			int[] thisMedals = {19,20,21};
			return thisMedals;}
		else {
			int[] thisMedals = {19,20,21};
			return thisMedals;
		}
	}

	/// <summary>
	/// Adds quantity to the progress of one incremental medal when kind names an event that medal
	/// counts, and awards the medal when the total passes its target. Progress is stored in three
	/// counters shared by slot: MedalProgress1 for ids 1, 4 … 19, MedalProgress2 for 2, 5 … 20 and
	/// MedalProgress3 for 3, 6 … 21. CheckIncMedals passes only the current tier's unearned ids, so
	/// each counter serves one medal at a time. An id and kind pair that matches no branch does
	/// nothing.
	/// </summary>
	public void IncMedalsList(int id, string kind, int quantity)
	{
		// incrementalni medaile
		//////////////////////////////////////////////////////////////////////////
		if (id == 1 && kind == "score")
		{
			// Pattern used by every branch: read, add and store the counter; once it passes the
			// target, report the achievement, set the medal's character to '1', reset the counter
			// to 0 and start the pop-up. A missing counter reads as 0. Because every medal of a
			// tier must be earned, and so reset, before the tier advances, each medal of the next
			// tier starts its counter from 0.
			int medalProgress = PlayerPrefs.GetInt("MedalProgress1");
			medalProgress = medalProgress + quantity;
			PlayerPrefs.SetInt("MedalProgress1", medalProgress);

			// Example: a counter of 950 plus a score of 60 gives 1010, which is over 999, so the
			// medal is earned and the counter restarts at 0; the 10 points past the target are not
			// kept for the next medal in this slot.
			if (medalProgress > 999) {
				// A progress of 100.0f reports the achievement as complete. The empty callback
				// discards the result, and the local earned state below is written whatever that
				// result is.
				Social.ReportProgress("ACHIEVEMENT_INCREMENTAL_01", 100.0f, (bool success) => {});
				ChangeMedalStatus("incremental", id, 1);
				PlayerPrefs.SetInt("MedalProgress1", 0);
				ShowNewMedal ("increment", id);
			}
		}
		if (id == 2 && kind == "destroyed")
		{
			int medalProgress = PlayerPrefs.GetInt("MedalProgress2");
			medalProgress = medalProgress + quantity;
			PlayerPrefs.SetInt("MedalProgress2", medalProgress);

			if (medalProgress > 29) {
				Social.ReportProgress("ACHIEVEMENT_INCREMENTAL_02", 100.0f, (bool success) => {});
				ChangeMedalStatus("incremental", id, 1);
				PlayerPrefs.SetInt("MedalProgress2", 0);
				ShowNewMedal ("increment", id);
			}
		}
		// Ammunition medals 3 and 9 accept any of the four ammunition kinds, so one shot of any
		// type adds quantity to MedalProgress3.
		if (id == 3)
		{
			if (kind == "ammo75mm" || kind == "ammoap" || kind == "ammoHE" || kind == "ammoFlame")
			{
				int medalProgress = PlayerPrefs.GetInt("MedalProgress3");
				medalProgress = medalProgress + quantity;
				PlayerPrefs.SetInt("MedalProgress3", medalProgress);

				if (medalProgress > 149) {
					Social.ReportProgress("ACHIEVEMENT_INCREMENTAL_03", 100.0f, (bool success) => {});
					ChangeMedalStatus("incremental", id, 1);
					PlayerPrefs.SetInt("MedalProgress3", 0);
					ShowNewMedal ("increment", id);
				}
			}
		}

		// Medal 4 reuses MedalProgress1 after medal 1 reset it. Example: 1999 points plus 1 gives
		// 2000, which is over 1999, and the medal is earned.
		if (id == 4 && kind == "score")
		{
			int medalProgress = PlayerPrefs.GetInt("MedalProgress1");
			medalProgress = medalProgress + quantity;
			PlayerPrefs.SetInt("MedalProgress1", medalProgress);

			if (medalProgress > 1999) {
				Social.ReportProgress("ACHIEVEMENT_INCREMENTAL_04", 100.0f, (bool success) => {});
				ChangeMedalStatus("incremental", id, 1);
				PlayerPrefs.SetInt("MedalProgress1", 0);
				ShowNewMedal ("increment", id);
			}
		}
		if (id == 5 && kind == "destroyed")
		{
			int medalProgress = PlayerPrefs.GetInt("MedalProgress2");
			medalProgress = medalProgress + quantity;
			PlayerPrefs.SetInt("MedalProgress2", medalProgress);

			if (medalProgress > 59) {
				Social.ReportProgress("ACHIEVEMENT_INCREMENTAL_05", 100.0f, (bool success) => {});
				ChangeMedalStatus("incremental", id, 1);
				PlayerPrefs.SetInt("MedalProgress2", 0);
				ShowNewMedal ("increment", id);
			}
		}
		// Support medals 6 and 10 count any of four support events: "hesupport", "repair",
		// "trapcall" and "astrike".
		if (id == 6)
		{
			if (kind == "hesupport" || kind == "repair" || kind == "trapcall" || kind == "astrike")
			{
				int medalProgress = PlayerPrefs.GetInt("MedalProgress3");
				medalProgress = medalProgress + quantity;
				PlayerPrefs.SetInt("MedalProgress3", medalProgress);

				if (medalProgress > 29) {
					Social.ReportProgress("ACHIEVEMENT_INCREMENTAL_06", 100.0f, (bool success) => {});
					ChangeMedalStatus("incremental", id, 1);
					PlayerPrefs.SetInt("MedalProgress3", 0);
					ShowNewMedal ("increment", id);
				}
			}
		}

		if (id == 7 && kind == "score")
		{
			int medalProgress = PlayerPrefs.GetInt("MedalProgress1");
			medalProgress = medalProgress + quantity;
			PlayerPrefs.SetInt("MedalProgress1", medalProgress);

			if (medalProgress > 4999) {
				// Unlike the other branches, medals 7 and 8 report through the Play Games plugin's
				// incremental achievement call with a fixed step count (5001 here, 151 for medal
				// 8) instead of reporting 100 percent progress.
				PlayGamesPlatform.Instance.IncrementAchievement("ACHIEVEMENT_INCREMENTAL_07", 5001, (bool success) => {});
				ChangeMedalStatus("incremental", id, 1);
				PlayerPrefs.SetInt("MedalProgress1", 0);
				ShowNewMedal ("increment", id);
			}
		}
		if (id == 8 && kind == "destroyed")
		{
			int medalProgress = PlayerPrefs.GetInt("MedalProgress2");
			medalProgress = medalProgress + quantity;
			PlayerPrefs.SetInt("MedalProgress2", medalProgress);

			if (medalProgress > 149) {
				PlayGamesPlatform.Instance.IncrementAchievement("ACHIEVEMENT_INCREMENTAL_08", 151, (bool success) => {});
				ChangeMedalStatus("incremental", id, 1);
				PlayerPrefs.SetInt("MedalProgress2", 0);
				ShowNewMedal ("increment", id);
			}
		}
		if (id == 9)
		{
			if (kind == "ammo75mm" || kind == "ammoap" || kind == "ammoHE" || kind == "ammoFlame")
			{
				int medalProgress = PlayerPrefs.GetInt("MedalProgress3");
				medalProgress = medalProgress + quantity;
				PlayerPrefs.SetInt("MedalProgress3", medalProgress);

				if (medalProgress > 299) {
					Social.ReportProgress("ACHIEVEMENT_INCREMENTAL_09", 100.0f, (bool success) => {});
					ChangeMedalStatus("incremental", id, 1);
					PlayerPrefs.SetInt("MedalProgress3", 0);
					ShowNewMedal ("increment", id);
				}
			}
		}

		// Medal 10 counts support events but sits in slot 0, so it uses MedalProgress1, the same
		// counter that held score for medal 7 in the tier before.
		if (id == 10)
		{
			if (kind == "hesupport" || kind == "repair" || kind == "trapcall" || kind == "astrike")
			{
				int medalProgress = PlayerPrefs.GetInt("MedalProgress1");
				medalProgress = medalProgress + quantity;
				PlayerPrefs.SetInt("MedalProgress1", medalProgress);

				if (medalProgress > 49) {
					Social.ReportProgress("ACHIEVEMENT_INCREMENTAL_10", 100.0f, (bool success) => {});
					ChangeMedalStatus("incremental", id, 1);
					PlayerPrefs.SetInt("MedalProgress1", 0);
					ShowNewMedal ("increment", id);
				}
			}
		}
		// Event kinds are compared as exact, case-sensitive strings, so callers must pass
		// "bcrate", "scrate", "ammoHE" and the others exactly as spelled in these tests.
		if (id == 11 && kind == "bcrate")
		{
			int medalProgress = PlayerPrefs.GetInt("MedalProgress2");
			medalProgress = medalProgress + quantity;
			PlayerPrefs.SetInt("MedalProgress2", medalProgress);

			if (medalProgress > 49) {
				Social.ReportProgress("ACHIEVEMENT_INCREMENTAL_11", 100.0f, (bool success) => {});
				ChangeMedalStatus("incremental", id, 1);
				PlayerPrefs.SetInt("MedalProgress2", 0);
				ShowNewMedal ("increment", id);
			}
		}
		if (id == 12 && kind == "scrate")
		{
			int medalProgress = PlayerPrefs.GetInt("MedalProgress3");
			medalProgress = medalProgress + quantity;
			PlayerPrefs.SetInt("MedalProgress3", medalProgress);

			if (medalProgress > 49) {
				Social.ReportProgress("ACHIEVEMENT_INCREMENTAL_12", 100.0f, (bool success) => {});
				ChangeMedalStatus("incremental", id, 1);
				PlayerPrefs.SetInt("MedalProgress3", 0);
				ShowNewMedal ("increment", id);
			}
		}

		if (id == 13 && kind == "score")
		{
			int medalProgress = PlayerPrefs.GetInt("MedalProgress1");
			medalProgress = medalProgress + quantity;
			PlayerPrefs.SetInt("MedalProgress1", medalProgress);

			if (medalProgress > 9999) {
				Social.ReportProgress("ACHIEVEMENT_INCREMENTAL_13", 100.0f, (bool success) => {});
				ChangeMedalStatus("incremental", id, 1);
				PlayerPrefs.SetInt("MedalProgress1", 0);
				ShowNewMedal ("increment", id);
			}
		}
		if (id == 14 && kind == "destroyed")
		{
			int medalProgress = PlayerPrefs.GetInt("MedalProgress2");
			medalProgress = medalProgress + quantity;
			PlayerPrefs.SetInt("MedalProgress2", medalProgress);

			if (medalProgress > 499) {
				Social.ReportProgress("ACHIEVEMENT_INCREMENTAL_14", 100.0f, (bool success) => {});
				ChangeMedalStatus("incremental", id, 1);
				PlayerPrefs.SetInt("MedalProgress2", 0);
				ShowNewMedal ("increment", id);
			}
		}
		// From medal 15 on, except medal 18, each medal counts one specific event kind; an
		// "ammoap" shot, for example, adds nothing to medal 15.
		if (id == 15 && kind == "ammoHE")
		{
			int medalProgress = PlayerPrefs.GetInt("MedalProgress3");
			medalProgress = medalProgress + quantity;
			PlayerPrefs.SetInt("MedalProgress3", medalProgress);

			if (medalProgress > 99) {
				Social.ReportProgress("ACHIEVEMENT_INCREMENTAL_15", 100.0f, (bool success) => {});
				ChangeMedalStatus("incremental", id, 1);
				PlayerPrefs.SetInt("MedalProgress3", 0);
				ShowNewMedal ("increment", id);
			}
		}

		if (id == 16 && kind == "ammoap")
		{
			int medalProgress = PlayerPrefs.GetInt("MedalProgress1");
			medalProgress = medalProgress + quantity;
			PlayerPrefs.SetInt("MedalProgress1", medalProgress);

			if (medalProgress > 999) {
				Social.ReportProgress("ACHIEVEMENT_INCREMENTAL_16", 100.0f, (bool success) => {});
				ChangeMedalStatus("incremental", id, 1);
				PlayerPrefs.SetInt("MedalProgress1", 0);
				ShowNewMedal ("increment", id);
			}
		}
		if (id == 17 && kind == "flamesdeath")
		{
			int medalProgress = PlayerPrefs.GetInt("MedalProgress2");
			medalProgress = medalProgress + quantity;
			PlayerPrefs.SetInt("MedalProgress2", medalProgress);

			if (medalProgress > 99) {
				Social.ReportProgress("ACHIEVEMENT_INCREMENTAL_17", 100.0f, (bool success) => {});
				ChangeMedalStatus("incremental", id, 1);
				PlayerPrefs.SetInt("MedalProgress2", 0);
				ShowNewMedal ("increment", id);
			}
		}
		if (id == 18 && kind == "destroyed")
		{
			int medalProgress = PlayerPrefs.GetInt("MedalProgress3");
			medalProgress = medalProgress + quantity;
			PlayerPrefs.SetInt("MedalProgress3", medalProgress);

			if (medalProgress > 999) {
				Social.ReportProgress("ACHIEVEMENT_INCREMENTAL_18", 100.0f, (bool success) => {});
				ChangeMedalStatus("incremental", id, 1);
				PlayerPrefs.SetInt("MedalProgress3", 0);
				ShowNewMedal ("increment", id);
			}
		}

		if (id == 19 && kind == "astrike")
		{
			int medalProgress = PlayerPrefs.GetInt("MedalProgress1");
			medalProgress = medalProgress + quantity;
			PlayerPrefs.SetInt("MedalProgress1", medalProgress);

			if (medalProgress > 49) {
				Social.ReportProgress("ACHIEVEMENT_INCREMENTAL_19", 100.0f, (bool success) => {});
				ChangeMedalStatus("incremental", id, 1);
				PlayerPrefs.SetInt("MedalProgress1", 0);
				ShowNewMedal ("increment", id);
			}
		}
		if (id == 20 && kind == "repair")
		{
			int medalProgress = PlayerPrefs.GetInt("MedalProgress2");
			medalProgress = medalProgress + quantity;
			PlayerPrefs.SetInt("MedalProgress2", medalProgress);

			if (medalProgress > 49) {
				Social.ReportProgress("ACHIEVEMENT_INCREMENTAL_20", 100.0f, (bool success) => {});
				ChangeMedalStatus("incremental", id, 1);
				PlayerPrefs.SetInt("MedalProgress2", 0);
				ShowNewMedal ("increment", id);
			}
		}
		// Medal 21 needs more than 199 "trapcall" events. Earning it completes the last tier, and
		// GetMedalsSet keeps returning {19,20,21} afterwards, so CheckIncMedals finds nothing left
		// to test.
		if (id == 21 && kind == "trapcall")
		{
			int medalProgress = PlayerPrefs.GetInt("MedalProgress3");
			medalProgress = medalProgress + quantity;
			PlayerPrefs.SetInt("MedalProgress3", medalProgress);

			if (medalProgress > 199) {
				Social.ReportProgress("ACHIEVEMENT_INCREMENTAL_21", 100.0f, (bool success) => {});
				ChangeMedalStatus("incremental", id, 1);
				PlayerPrefs.SetInt("MedalProgress3", 0);
				ShowNewMedal ("increment", id);
			}
		}
	}

	/// <summary>
	/// Checks one single-battle medal against the live counters of gameController and awards it
	/// when its threshold is passed. It acts only in the "WavesOT_Mission" scene; elsewhere the
	/// call does nothing. No progress is stored, so a single medal must be reached within the
	/// counters that gameController holds at the moment of the call.
	/// </summary>
	public void SngMedalsList(int id)
	{
		String activeScene = SceneManager.GetActiveScene ().name;

		if (activeScene == "WavesOT_Mission") {

			// jednorázové medaile
			//////////////////////////////////////////////////////////////////////////
			if (id == 1 && gameController.astrikeCounter > 0) {
				ChangeMedalStatus ("single", id, 1);
				Social.ReportProgress ("ACHIEVEMENT_SINGLE_01", 100.0f, (bool success) => {});
				ShowNewMedal ("single", id);
			}

			if (id == 2 && gameController.score > 199) {
				ChangeMedalStatus ("single", id, 1);
				Social.ReportProgress ("ACHIEVEMENT_SINGLE_02", 100.0f, (bool success) => {});
				ShowNewMedal ("single", id);
			}

			if (id == 3 && gameController.tanksDestroyed > 4) {
				ChangeMedalStatus ("single", id, 1);
				Social.ReportProgress ("ACHIEVEMENT_SINGLE_03", 100.0f, (bool success) => {});
				ShowNewMedal ("single", id);
			}

			if (id == 4 && gameController.score > 499) {
				ChangeMedalStatus ("single", id, 1);
				Social.ReportProgress ("ACHIEVEMENT_SINGLE_04", 100.0f, (bool success) => {});
				ShowNewMedal ("single", id);
			}

			if (id == 5 && gameController.trapsCounter > 2) {
				ChangeMedalStatus ("single", id, 1);
				Social.ReportProgress ("ACHIEVEMENT_SINGLE_05", 100.0f, (bool success) => {});
				ShowNewMedal ("single", id);
			}

			// Medal 6 needs a waveCounter of 3 or more and medal 14 further below needs 7 or more.
			if (id == 6 && gameController.waveCounter > 2) {
				ChangeMedalStatus ("single", id, 1);
				Social.ReportProgress ("ACHIEVEMENT_SINGLE_06", 100.0f, (bool success) => {});
				ShowNewMedal ("single", id);
			}

			if (id == 7 && gameController.minesCounter > 3) {
				ChangeMedalStatus ("single", id, 1);
				Social.ReportProgress ("ACHIEVEMENT_SINGLE_07", 100.0f, (bool success) => {});
				ShowNewMedal ("single", id);
			}

			if (id == 8 && gameController.tanksDestroyed > 29) {
				ChangeMedalStatus ("single", id, 1);
				Social.ReportProgress ("ACHIEVEMENT_SINGLE_08", 100.0f, (bool success) => {});
				ShowNewMedal ("single", id);
			}

			if (id == 9 && gameController.score > 999) {
				ChangeMedalStatus ("single", id, 1);
				Social.ReportProgress ("ACHIEVEMENT_SINGLE_09", 100.0f, (bool success) => {});
				ShowNewMedal ("single", id);
			}

			if (id == 10 && gameController.astrikeCounter > 4) {
				ChangeMedalStatus ("single", id, 1);
				Social.ReportProgress ("ACHIEVEMENT_SINGLE_10", 100.0f, (bool success) => {});
				ShowNewMedal ("single", id);
			}

			if (id == 11 && gameController.score > 1999) {
				ChangeMedalStatus ("single", id, 1);
				Social.ReportProgress ("ACHIEVEMENT_SINGLE_11", 100.0f, (bool success) => {});
				ShowNewMedal ("single", id);
			}

			if (id == 12 && gameController.tanksDestroyed > 59) {
				ChangeMedalStatus ("single", id, 1);
				Social.ReportProgress ("ACHIEVEMENT_SINGLE_12", 100.0f, (bool success) => {});
				ShowNewMedal ("single", id);
			}

			if (id == 13 && gameController.ammo75mmCounter > 149) {
				ChangeMedalStatus ("single", id, 1);
				Social.ReportProgress ("ACHIEVEMENT_SINGLE_13", 100.0f, (bool success) => {});
				ShowNewMedal ("single", id);
			}

			if (id == 14 && gameController.waveCounter >  6) {
				ChangeMedalStatus ("single", id, 1);
				Social.ReportProgress ("ACHIEVEMENT_SINGLE_14", 100.0f, (bool success) => {});
				ShowNewMedal ("single", id);
			}

			if (id == 15 && gameController.repairCounter > 2) {
				ChangeMedalStatus ("single", id, 1);
				Social.ReportProgress ("ACHIEVEMENT_SINGLE_15", 100.0f, (bool success) => {});
				ShowNewMedal ("single", id);
			}

			if (id == 16 && gameController.ammoapCounter > 299) {
				ChangeMedalStatus ("single", id, 1);
				Social.ReportProgress ("ACHIEVEMENT_SINGLE_16", 100.0f, (bool success) => {});
				ShowNewMedal ("single", id);
			}

			if (id == 17 && gameController.flamesdeathCounter > 19) {
				ChangeMedalStatus ("single", id, 1);
				Social.ReportProgress ("ACHIEVEMENT_SINGLE_17", 100.0f, (bool success) => {});
				ShowNewMedal ("single", id);
			}

			if (id == 18 && gameController.damagedByHESHell > 29) {
				ChangeMedalStatus ("single", id, 1);
				Social.ReportProgress ("ACHIEVEMENT_SINGLE_18", 100.0f, (bool success) => {});
				ShowNewMedal ("single", id);
			}

			if (id == 19 && gameController.bonusCratesIG > 19) {
				ChangeMedalStatus ("single", id, 1);
				Social.ReportProgress ("ACHIEVEMENT_SINGLE_19", 100.0f, (bool success) => {});
				ShowNewMedal ("single", id);
			}

			if (id == 20 && gameController.supportCratesIG > 9) {
				ChangeMedalStatus ("single", id, 1);
				Social.ReportProgress ("ACHIEVEMENT_SINGLE_20", 100.0f, (bool success) => {});
				ShowNewMedal ("single", id);
			}

			// Medal 21 reads the same trapsCounter as medal 5, with a threshold of more than 29
			// instead of more than 2.
			if (id == 21 && gameController.trapsCounter > 29) {
				ChangeMedalStatus ("single", id, 1);
				Social.ReportProgress ("ACHIEVEMENT_SINGLE_21", 100.0f, (bool success) => {});
				ShowNewMedal ("single", id);
			}
		}
	}

	/// <summary>
	/// Tests each unearned single medal of the current tier. Earned ones are skipped by their
	/// character in "mdl_sngbatt", so a medal is awarded at most once. A medal is awarded only when
	/// this method runs while its counter is past the threshold.
	/// </summary>
	public void CheckMedals()
	{
		int[] thisSet = GetMedalsSet("single");

		string medalsList = PlayerPrefs.GetString ("mdl_sngbatt", "000000000000000000000");

		foreach (int element in thisSet) {
			// element is 1-based, so element-1 is its character index, and the stored list must
			// have a character at that index.
			if (medalsList [(element - 1)] == '0') {
				SngMedalsList (element);
			}
		}
	}

	/// <summary>
	/// Passes one game event, its kind and amount, to each unearned incremental medal of the
	/// current tier; IncMedalsList then keeps only the medals that count that kind. Example: with
	/// tier {1,2,3} and an event "score" of 50, only medal 1 adds 50 to MedalProgress1; medals 2
	/// and 3 ignore it.
	/// </summary>
	public void CheckIncMedals(string kind, int quantity)
	{
		int[] thisSet = GetMedalsSet("incremental");

		string medalsList = PlayerPrefs.GetString ("mdl_incrmtl", "000000000000000000000");

		// podle vlozeneho vektoru zjisti aktualni stav ziskatelnosti jedotlivych incremetalnich medaili
		foreach (int element in thisSet) {
			if (medalsList [(element - 1)] == '0') {
				IncMedalsList (element, kind, quantity);
			}
		}
	}

	/// <summary>
	/// Overwrites one character of the chosen stored list and saves the list back. Adding 48, the
	/// character code of '0', turns to = 1 into '1', so values 0 to 9 map to the digits '0' to '9'.
	/// kind "single" writes "mdl_sngbatt" and any other kind writes "mdl_incrmtl". id must run from
	/// 1 to the list length, since id-1 is the character index.
	/// </summary>
	public void ChangeMedalStatus(string kind, int id, int to)
	{
		string medalsIds = PlayerPrefs.GetString ("mdl_incrmtl", "000000000000000000000");

		if(kind == "single")
		{
			medalsIds = PlayerPrefs.GetString ("mdl_sngbatt", "000000000000000000000");
		}

		// StringBuilder allows replacing a single character by index. An id past the end of the
		// list throws here, before anything is saved.
		StringBuilder sb = new StringBuilder(medalsIds);
		sb[id-1] = (char)(to + 48);
		medalsIds = sb.ToString();

		if (kind == "single")
		{
			PlayerPrefs.SetString ("mdl_sngbatt", medalsIds);
		}
		else
		{
			PlayerPrefs.SetString ("mdl_incrmtl", medalsIds);
		}
	}

	/// <summary>
	/// Starts the pop-up coroutine and returns at once, so the caller continues in the same frame
	/// and several pop-ups can run at the same time.
	/// </summary>
	public void ShowNewMedal(string kind, int id)
	{
    		StartCoroutine (TwoSecShow (kind, id));
	}

    	/// <summary>
    	/// Turns on medalEffect and the medal object for kind and id, waits, then turns both off.
    	/// Any kind other than "single" uses the incremental objects. An id outside 1 to 21 shows
    	/// only the effect for the same length of time.
    	/// </summary>
    	private IEnumerator TwoSecShow(string kind, int id)
	{
		medalEffect.SetActive (true);

		// _progress is local, so each running pop-up keeps its own timer.
		float _progress = 0;
		if (kind == "single") {

			if (id == 1) {
				medalSingle01.SetActive (true);
			}
			if (id == 2) {
				medalSingle02.SetActive (true);
			}
			if (id == 3) {
				medalSingle03.SetActive (true);
			}
			if (id == 4) {
				medalSingle04.SetActive (true);
			}
			if (id == 5) {
				medalSingle05.SetActive (true);
			}
			if (id == 6) {
				medalSingle06.SetActive (true);
			}
			if (id == 7) {
				medalSingle07.SetActive (true);
			}
			if (id == 8) {
				medalSingle08.SetActive (true);
			}
			if (id == 9) {
				medalSingle09.SetActive (true);
			}
			if (id == 10) {
				medalSingle10.SetActive (true);
			}
			if (id == 11) {
				medalSingle11.SetActive (true);
			}
			if (id == 12) {
				medalSingle12.SetActive (true);
			}
			if (id == 13) {
				medalSingle13.SetActive (true);
			}
			if (id == 14) {
				medalSingle14.SetActive (true);
			}
			if (id == 15) {
				medalSingle15.SetActive (true);
			}
			if (id == 16) {
				medalSingle16.SetActive (true);
			}
			if (id == 17) {
				medalSingle17.SetActive (true);
			}
			if (id == 18) {
				medalSingle18.SetActive (true);
			}
			if (id == 19) {
				medalSingle19.SetActive (true);
			}
			if (id == 20) {
				medalSingle20.SetActive (true);
			}
			if (id == 21) {
				medalSingle21.SetActive (true);
			}

			// _progress grows by twice the frame time, so the loop ends after about 2.5 seconds of
			// scaled game time; at 60 frames per second each step adds about 0.033 and the wait
			// takes about 150 frames. With Time.timeScale at 0 the frame time is 0, so the medal
			// stays shown until time runs again.
			while (_progress < 5.0f)
			{
				_progress += Time.deltaTime*2;
				yield return null;
			}

			if (id == 1) {
				medalSingle01.SetActive (false);
			}
			if (id == 2) {
				medalSingle02.SetActive (false);
			}
			if (id == 3) {
				medalSingle03.SetActive (false);
			}
			if (id == 4) {
				medalSingle04.SetActive (false);
			}
			if (id == 5) {
				medalSingle05.SetActive (false);
			}
			if (id == 6) {
				medalSingle06.SetActive (false);
			}
			if (id == 7) {
				medalSingle07.SetActive (false);
			}
			if (id == 8) {
				medalSingle08.SetActive (false);
			}
			if (id == 9) {
				medalSingle09.SetActive (false);
			}
			if (id == 10) {
				medalSingle10.SetActive (false);
			}
			if (id == 11) {
				medalSingle11.SetActive (false);
			}
			if (id == 12) {
				medalSingle12.SetActive (false);
			}
			if (id == 13) {
				medalSingle13.SetActive (false);
			}
			if (id == 14) {
				medalSingle14.SetActive (false);
			}
			if (id == 15) {
				medalSingle15.SetActive (false);
			}
			if (id == 16) {
				medalSingle16.SetActive (false);
			}
			if (id == 17) {
				medalSingle17.SetActive (false);
			}
			if (id == 18) {
				medalSingle18.SetActive (false);
			}
			if (id == 19) {
				medalSingle19.SetActive (false);
			}
			if (id == 20) {
				medalSingle20.SetActive (false);
			}
			if (id == 21) {
				medalSingle21.SetActive (false);
			}
		}
		else {
			if (id == 1) {
				medalIncrement01.SetActive (true);
			}
			if (id == 2) {
				medalIncrement02.SetActive (true);
			}
			if (id == 3) {
				medalIncrement03.SetActive (true);
			}
			if (id == 4) {
				medalIncrement04.SetActive (true);
			}
			if (id == 5) {
				medalIncrement05.SetActive (true);
			}
			if (id == 6) {
				medalIncrement06.SetActive (true);
			}
			if (id == 7) {
				medalIncrement07.SetActive (true);
			}
			if (id == 8) {
				medalIncrement08.SetActive (true);
			}
			if (id == 9) {
				medalIncrement09.SetActive (true);
			}
			if (id == 10) {
				medalIncrement10.SetActive (true);
			}
			if (id == 11) {
				medalIncrement11.SetActive (true);
			}
			if (id == 12) {
				medalIncrement12.SetActive (true);
			}
			if (id == 13) {
				medalIncrement13.SetActive (true);
			}
			if (id == 14) {
				medalIncrement14.SetActive (true);
			}
			if (id == 15) {
				medalIncrement15.SetActive (true);
			}
			if (id == 16) {
				medalIncrement16.SetActive (true);
			}
			if (id == 17) {
				medalIncrement17.SetActive (true);
			}
			if (id == 18) {
				medalIncrement18.SetActive (true);
			}
			if (id == 19) {
				medalIncrement19.SetActive (true);
			}
			if (id == 20) {
				medalIncrement20.SetActive (true);
			}
			if (id == 21) {
				medalIncrement21.SetActive (true);
			}

			while (_progress < 5.0f)
			{
				_progress += Time.deltaTime*2;
				yield return null;
			}

			if (id == 1) {
				medalIncrement01.SetActive (false);
			}
			if (id == 2) {
				medalIncrement02.SetActive (false);
			}
			if (id == 3) {
				medalIncrement03.SetActive (false);
			}
			if (id == 4) {
				medalIncrement04.SetActive (false);
			}
			if (id == 5) {
				medalIncrement05.SetActive (false);
			}
			if (id == 6) {
				medalIncrement06.SetActive (false);
			}
			if (id == 7) {
				medalIncrement07.SetActive (false);
			}
			if (id == 8) {
				medalIncrement08.SetActive (false);
			}
			if (id == 9) {
				medalIncrement09.SetActive (false);
			}
			if (id == 10) {
				medalIncrement10.SetActive (false);
			}
			if (id == 11) {
				medalIncrement11.SetActive (false);
			}
			if (id == 12) {
				medalIncrement12.SetActive (false);
			}
			if (id == 13) {
				medalIncrement13.SetActive (false);
			}
			if (id == 14) {
				medalIncrement14.SetActive (false);
			}
			if (id == 15) {
				medalIncrement15.SetActive (false);
			}
			if (id == 16) {
				medalIncrement16.SetActive (false);
			}
			if (id == 17) {
				medalIncrement17.SetActive (false);
			}
			if (id == 18) {
				medalIncrement18.SetActive (false);
			}
			if (id == 19) {
				medalIncrement19.SetActive (false);
			}
			if (id == 20) {
				medalIncrement20.SetActive (false);
			}
			if (id == 21) {
				medalIncrement21.SetActive (false);
			}
		}

		medalEffect.SetActive (false);
	}

	/// <summary>
	/// Lays out the current tier of both kinds: each of the three medals moves to its slot
	/// position, then ShowActiveMedals shrinks it, fills its slot label and hides it again if it is
	/// not earned. Medals outside the current tier are not moved; HideMedals returns every medal to
	/// its home pose afterwards.
	/// </summary>
	public void PauseMedals()
	{
		// pøemísti planující medaile na správné místo.

		int[] thisSetS = GetMedalsSet("single");
		int[] thisSetI = GetMedalsSet("incremental");

		// thisSetS[0] can only be 1, 4, 7 … 19, and the same holds for slots 1 and 2, so in each
		// slot exactly one of these tests matches.
		if (thisSetS [0] == 1)
		{
			medalSingle01.transform.position = MenuMedalPosS1.transform.position;
		}

		if (thisSetS [1] == 2)
		{
			medalSingle02.transform.position = MenuMedalPosS2.transform.position;
		}

		if (thisSetS [2] == 3)
		{
			medalSingle03.transform.position = MenuMedalPosS3.transform.position;
		}

		if (thisSetS [0] == 4)
		{
			medalSingle04.transform.position = MenuMedalPosS1.transform.position;
		}

		if (thisSetS [1] == 5)
		{
			medalSingle05.transform.position = MenuMedalPosS2.transform.position;
		}

		if (thisSetS [2] == 6)
		{
			medalSingle06.transform.position = MenuMedalPosS3.transform.position;
		}

		if (thisSetS [0] == 7)
		{
			medalSingle07.transform.position = MenuMedalPosS1.transform.position;
		}

		if (thisSetS [1] == 8)
		{
			medalSingle08.transform.position = MenuMedalPosS2.transform.position;
		}

		if (thisSetS [2] == 9)
		{
			medalSingle09.transform.position = MenuMedalPosS3.transform.position;
		}

		if (thisSetS [0] == 10)
		{
			medalSingle10.transform.position = MenuMedalPosS1.transform.position;
		}

		if (thisSetS [1] == 11)
		{
			medalSingle11.transform.position = MenuMedalPosS2.transform.position;
		}

		if (thisSetS [2] == 12)
		{
			medalSingle12.transform.position = MenuMedalPosS3.transform.position;
		}

		if (thisSetS [0] == 13)
		{
			medalSingle13.transform.position = MenuMedalPosS1.transform.position;
		}

		if (thisSetS [1] == 14)
		{
			medalSingle14.transform.position = MenuMedalPosS2.transform.position;
		}

		if (thisSetS [2] == 15)
		{
			medalSingle15.transform.position = MenuMedalPosS3.transform.position;
		}

		if (thisSetS [0] == 16)
		{
			medalSingle16.transform.position = MenuMedalPosS1.transform.position;
		}

		if (thisSetS [1] == 17)
		{
			medalSingle17.transform.position = MenuMedalPosS2.transform.position;
		}

		if (thisSetS [2] == 18)
		{
			medalSingle18.transform.position = MenuMedalPosS3.transform.position;
		}

		if (thisSetS [0] == 19)
		{
			medalSingle19.transform.position = MenuMedalPosS1.transform.position;
		}

		if (thisSetS [1] == 20)
		{
			medalSingle20.transform.position = MenuMedalPosS2.transform.position;
		}

		if (thisSetS [2] == 21)
		{
			medalSingle21.transform.position = MenuMedalPosS3.transform.position;
		}

		if (thisSetI [0] == 1)
		{
			medalIncrement01.transform.position = MenuMedalPosI1.transform.position;
		}

		if (thisSetI [1] == 2)
		{
			medalIncrement02.transform.position = MenuMedalPosI2.transform.position;
		}

		if (thisSetI [2] == 3)
		{
			medalIncrement03.transform.position = MenuMedalPosI3.transform.position;
		}

		if (thisSetI [0] == 4)
		{
			medalIncrement04.transform.position = MenuMedalPosI1.transform.position;
		}

		if (thisSetI [1] == 5)
		{
			medalIncrement05.transform.position = MenuMedalPosI2.transform.position;
		}

		if (thisSetI [2] == 6)
		{
			medalIncrement06.transform.position = MenuMedalPosI3.transform.position;
		}

		if (thisSetI [0] == 7)
		{
			medalIncrement07.transform.position = MenuMedalPosI1.transform.position;
		}

		if (thisSetI [1] == 8)
		{
			medalIncrement08.transform.position = MenuMedalPosI2.transform.position;
		}

		if (thisSetI [2] == 9)
		{
			medalIncrement09.transform.position = MenuMedalPosI3.transform.position;
		}

		if (thisSetI [0] == 10)
		{
			medalIncrement10.transform.position = MenuMedalPosI1.transform.position;
		}

		if (thisSetI [1] == 11)
		{
			medalIncrement11.transform.position = MenuMedalPosI2.transform.position;
		}

		if (thisSetI [2] == 12)
		{
			medalIncrement12.transform.position = MenuMedalPosI3.transform.position;
		}

		if (thisSetI [0] == 13)
		{
			medalIncrement13.transform.position = MenuMedalPosI1.transform.position;
		}

		if (thisSetI [1] == 14)
		{
			medalIncrement14.transform.position = MenuMedalPosI2.transform.position;
		}

		if (thisSetI [2] == 15)
		{
			medalIncrement15.transform.position = MenuMedalPosI3.transform.position;
		}

		if (thisSetI [0] == 16)
		{
			medalIncrement16.transform.position = MenuMedalPosI1.transform.position;
		}

		if (thisSetI [1] == 17)
		{
			medalIncrement17.transform.position = MenuMedalPosI2.transform.position;
		}

		if (thisSetI [2] == 18)
		{
			medalIncrement18.transform.position = MenuMedalPosI3.transform.position;
		}

		if (thisSetI [0] == 19)
		{
			medalIncrement19.transform.position = MenuMedalPosI1.transform.position;
		}

		if (thisSetI [1] == 20)
		{
			medalIncrement20.transform.position = MenuMedalPosI2.transform.position;
		}

		if (thisSetI [2] == 21)
		{
			medalIncrement21.transform.position = MenuMedalPosI3.transform.position;
		}

		// Runs after positioning because ShowActiveMedals may deactivate an unearned medal, and it
		// also sets the scale and the label text.
		foreach (int element in thisSetS) {
			ShowActiveMedals ("single", element);
		}

		foreach (int element in thisSetI) {
			ShowActiveMedals ("incremental", element);
		}
	}

	/// <summary>
	/// Shows or hides a whole medal object by name: "black" deactivates it and "white" activates
	/// it; any other string changes nothing.
	/// </summary>
	public void ChangeMedalColor(GameObject medal, string color)
	{
		if(color == "black")
		{
			medal.SetActive(false);
		}
		if(color == "white")
		{
			medal.SetActive(true);
		}
	}

	/// <summary>
	/// Returns the raw character of a stored list at a 0-based index, unlike IsMedalOwned, which
	/// takes a 1-based id; TranslateMedalsTexts therefore passes id-1. Any kind other than
	/// "incremental" reads the single list.
	/// </summary>
	public char FindMedalChar(string kind, int id)
	{
		string buffer1;

		if (kind == "incremental")
		{
			buffer1 = PlayerPrefs.GetString("mdl_incrmtl", "000000000000000000000");

			return buffer1[id];
		}
		else
		{
			buffer1 = PlayerPrefs.GetString("mdl_sngbatt", "000000000000000000000");

			return buffer1[id];
		}
	}

	/// <summary>
	/// Prepares one medal for the layout made by PauseMedals: activates it, deactivates it again if
	/// it is not earned, shrinks it to halfSize and writes its description into the label of its
	/// tier slot. Earned medals show only the description; unearned ones add a line with the
	/// current count and the target. Single counts come from gameController and incremental counts
	/// from the shared PlayerPrefs counters, so the single branch needs a battle scene. Any kind
	/// other than "single" takes the incremental branch.
	/// </summary>
	public void ShowActiveMedals(string kind, int id)
	{
		// Zobrazuje se v Nabídce PAUZA
		if (kind == "single")  //medaile singlové
		{
			if (id == 1)
			{
				medalSingle01.SetActive(true);
				// Activating and then possibly deactivating leaves an unearned medal inactive,
				// while its slot label is still filled below.
				if (IsMedalOwned(kind, id) == false)
				{
					ChangeMedalColor(medalSingle01, "black");
				}
				// The scale is set even on an inactive medal, so it is already in place if the
				// medal is shown later; HideMedals restores startSize.
				medalSingle01.transform.localScale = halfSize;
				if (IsMedalOwned(kind, id))
				{
					MenuMedalTextS1.text = GetMedalText (kind, id);
				}
				else {
					// Example: with no airstrike yet in this battle the label shows the
					// description, a new line and "0/1".
					MenuMedalTextS1.text = GetMedalText (kind, id) + "\n" + gameController.astrikeCounter + "/1";
				}
			}
			if (id == 2)
			{
				medalSingle02.SetActive(true);
				if (IsMedalOwned(kind, id) == false)
				{
					ChangeMedalColor(medalSingle02, "black");
				}
				medalSingle02.transform.localScale = halfSize;
				if (IsMedalOwned(kind, id))
				{
					MenuMedalTextS2.text = GetMedalText (kind, id);
				}
				else {
					MenuMedalTextS2.text = GetMedalText (kind, id) + "\n" + gameController.score + "/200";
				}
			}
			if (id == 3)
			{
				medalSingle03.SetActive(true);
				if (IsMedalOwned(kind, id) == false)
				{
					ChangeMedalColor(medalSingle03, "black");
				}
				medalSingle03.transform.localScale = halfSize;
				if (IsMedalOwned(kind, id))
				{
					MenuMedalTextS3.text = GetMedalText (kind, id);
				}
				else {
					MenuMedalTextS3.text = GetMedalText (kind, id) + "\n" + gameController.tanksDestroyed + "/5";
				}
			}
			if (id == 4)
			{
				medalSingle04.SetActive(true);
				if (IsMedalOwned(kind, id) == false)
				{
					ChangeMedalColor(medalSingle04, "black");
				}
				medalSingle04.transform.localScale = halfSize;
				if (IsMedalOwned(kind, id))
				{
					MenuMedalTextS1.text = GetMedalText (kind, id);
				}
				else {
					MenuMedalTextS1.text = GetMedalText (kind, id) + "\n" + gameController.score + "/500";
				}
			}
			if (id == 5)
			{
				medalSingle05.SetActive(true);
				if (IsMedalOwned(kind, id) == false)
				{
					ChangeMedalColor(medalSingle05, "black");
				}
				medalSingle05.transform.localScale = halfSize;
				if (IsMedalOwned(kind, id))
				{
					MenuMedalTextS2.text = GetMedalText (kind, id);
				}
				else {
					MenuMedalTextS2.text =  GetMedalText (kind, id) + "\n" + gameController.trapsCounter + "/3";
				}
			}
			if (id == 6)
			{
				medalSingle06.SetActive(true);
				if (IsMedalOwned(kind, id) == false)
				{
					ChangeMedalColor(medalSingle06, "black");
				}
				medalSingle06.transform.localScale = halfSize;
				if (IsMedalOwned(kind, id))
				{
					MenuMedalTextS3.text = GetMedalText (kind, id);
				}
				else {
					// One is subtracted before showing the count. Example: with waveCounter at 3
					// the label shows "2/2", the same moment at which SngMedalsList awards the
					// medal, since 3 is over 2.
					int reachedWaves = gameController.waveCounter - 1;
					MenuMedalTextS3.text = GetMedalText (kind, id) + "\n" + reachedWaves + "/2";
				}
			}
			if (id == 7)
			{
				medalSingle07.SetActive(true);
				if (IsMedalOwned(kind, id) == false)
				{
					ChangeMedalColor(medalSingle07, "black");
				}
				medalSingle07.transform.localScale = halfSize;
				if (IsMedalOwned(kind, id))
				{
					MenuMedalTextS1.text = GetMedalText (kind, id);
				}
				else {
					MenuMedalTextS1.text = GetMedalText (kind, id) + "\n" + gameController.minesCounter + "/4";
				}
			}
			if (id == 8)
			{
				medalSingle08.SetActive(true);
				if (IsMedalOwned(kind, id) == false)
				{
					ChangeMedalColor(medalSingle08, "black");
				}
				medalSingle08.transform.localScale = halfSize;
				if (IsMedalOwned(kind, id))
				{
					MenuMedalTextS2.text = GetMedalText (kind, id);
				}
				else {
					MenuMedalTextS2.text = GetMedalText (kind, id) + "\n" + gameController.tanksDestroyed + "/30";
				}
			}
			if (id == 9)
			{
				medalSingle09.SetActive(true);
				if (IsMedalOwned(kind, id) == false)
				{
					ChangeMedalColor(medalSingle09, "black");
				}
				medalSingle09.transform.localScale = halfSize;
				if (IsMedalOwned(kind, id))
				{
					MenuMedalTextS3.text = GetMedalText (kind, id);
				}
				else {
					MenuMedalTextS3.text = GetMedalText (kind, id) + "\n" + gameController.score + "/1000";
				}
			}
			if (id == 10)
			{
				medalSingle10.SetActive(true);
				if (IsMedalOwned(kind, id) == false)
				{
					ChangeMedalColor(medalSingle10, "black");
				}
				medalSingle10.transform.localScale = halfSize;
				if (IsMedalOwned(kind, id))
				{
					MenuMedalTextS1.text = GetMedalText (kind, id);
				}
				else {
					MenuMedalTextS1.text = GetMedalText (kind, id) + "\n" + gameController.astrikeCounter + "/5";
				}
			}
			if (id == 11)
			{
				medalSingle11.SetActive(true);
				if (IsMedalOwned(kind, id) == false)
				{
					ChangeMedalColor(medalSingle11, "black");
				}
				medalSingle11.transform.localScale = halfSize;
				if (IsMedalOwned(kind, id))
				{
					MenuMedalTextS2.text = GetMedalText (kind, id);
				}
				else {
					MenuMedalTextS2.text = GetMedalText (kind, id) + "\n" + gameController.score + "/2000";
				}
			}
			if (id == 12)
			{
				medalSingle12.SetActive(true);
				if (IsMedalOwned(kind, id) == false)
				{
					ChangeMedalColor(medalSingle12, "black");
				}
				medalSingle12.transform.localScale = halfSize;
				if (IsMedalOwned(kind, id))
				{
					MenuMedalTextS3.text = GetMedalText (kind, id);
				}
				else {
					MenuMedalTextS3.text = GetMedalText (kind, id) + "\n" + gameController.tanksDestroyed + "/60";
				}
			}
			if (id == 13)
			{
				medalSingle13.SetActive(true);
				if (IsMedalOwned(kind, id) == false)
				{
					ChangeMedalColor(medalSingle13, "black");
				}
				medalSingle13.transform.localScale = halfSize;
				if (IsMedalOwned(kind, id))
				{
					MenuMedalTextS1.text = GetMedalText (kind, id);
				}
				else {
					MenuMedalTextS1.text = GetMedalText (kind, id) + "\n" + gameController.ammo75mmCounter + "/150";
				}
			}
			if (id == 14)
			{
				medalSingle14.SetActive(true);
				if (IsMedalOwned(kind, id) == false)
				{
					ChangeMedalColor(medalSingle14, "black");
				}
				medalSingle14.transform.localScale = halfSize;
				if (IsMedalOwned(kind, id))
				{
					MenuMedalTextS2.text = GetMedalText (kind, id);
				}
				else {
					MenuMedalTextS2.text = GetMedalText (kind, id) + "\n" + gameController.waveCounter + "/6";
				}
			}
			if (id == 15)
			{
				medalSingle15.SetActive(true);
				if (IsMedalOwned(kind, id) == false)
				{
					ChangeMedalColor(medalSingle15, "black");
				}
				medalSingle15.transform.localScale = halfSize;
				if (IsMedalOwned(kind, id))
				{
					MenuMedalTextS3.text = GetMedalText (kind, id);
				}
				else {
					MenuMedalTextS3.text = GetMedalText (kind, id) + "\n" + gameController.repairCounter + "/3";
				}
			}
			if (id == 16)
			{
				medalSingle16.SetActive(true);
				if (IsMedalOwned(kind, id) == false)
				{
					ChangeMedalColor(medalSingle16, "black");
				}
				medalSingle16.transform.localScale = halfSize;
				if (IsMedalOwned(kind, id))
				{
					MenuMedalTextS1.text = GetMedalText (kind, id);
				}
				else {
					MenuMedalTextS1.text = GetMedalText (kind, id) + "\n" + gameController.ammoapCounter + "/300";
				}
			}
			if (id == 17)
			{
				medalSingle17.SetActive(true);
				if (IsMedalOwned(kind, id) == false)
				{
					ChangeMedalColor(medalSingle17, "black");
				}
				medalSingle17.transform.localScale = halfSize;
				if (IsMedalOwned(kind, id))
				{
					MenuMedalTextS2.text = GetMedalText (kind, id);
				}
				else {
					MenuMedalTextS2.text = GetMedalText (kind, id) + "\n" + gameController.flamesdeathCounter + "/20";
				}
			}
			if (id == 18)
			{
				medalSingle18.SetActive(true);
				if (IsMedalOwned(kind, id) == false)
				{
					ChangeMedalColor(medalSingle18, "black");
				}
				medalSingle18.transform.localScale = halfSize;
				if (IsMedalOwned(kind, id))
				{
					MenuMedalTextS3.text = GetMedalText (kind, id);
				}
				else {
					MenuMedalTextS3.text = GetMedalText (kind, id) + "\n" + gameController.damagedByHESHell + "/30";
				}
			}
			if (id == 19)
			{
				medalSingle19.SetActive(true);
				if (IsMedalOwned(kind, id) == false)
				{
					ChangeMedalColor(medalSingle19, "black");
				}
				medalSingle19.transform.localScale = halfSize;
				if (IsMedalOwned(kind, id))
				{
					MenuMedalTextS1.text = GetMedalText (kind, id);
				}
				else {
					MenuMedalTextS1.text = GetMedalText (kind, id) + "\n" + gameController.bonusCratesIG + "/20";
				}
			}
			if (id == 20)
			{
				medalSingle20.SetActive(true);
				if (IsMedalOwned(kind, id) == false)
				{
					ChangeMedalColor(medalSingle20, "black");
				}
				medalSingle20.transform.localScale = halfSize;
				if (IsMedalOwned(kind, id))
				{
					MenuMedalTextS2.text = GetMedalText (kind, id);
				}
				else {
					MenuMedalTextS2.text = GetMedalText (kind, id) + "\n" + gameController.supportCratesIG + "/10";
				}
			}
			if (id == 21)
			{
				medalSingle21.SetActive(true);
				if (IsMedalOwned(kind, id) == false)
				{
					ChangeMedalColor(medalSingle21, "black");
				}
				medalSingle21.transform.localScale = halfSize;
				if (IsMedalOwned(kind, id))
				{
					MenuMedalTextS3.text = GetMedalText (kind, id);
				}
				else {
					MenuMedalTextS3.text = GetMedalText (kind, id) + "\n" + gameController.trapsCounter + "/30";
				}
			}
		}

		else {
			// Example: medal 5 unearned, with MedalProgress2 at 42, puts its description, a new
			// line and "42/60" into MenuMedalTextI2.
			if (id == 1) {
				medalIncrement01.SetActive (true);
				if (IsMedalOwned(kind, id) == false)
				{
					ChangeMedalColor(medalIncrement01, "black");
				}
				medalIncrement01.transform.localScale = halfSize;
				if (IsMedalOwned(kind, id))
				{
					MenuMedalTextI1.text = GetMedalText (kind, id);
				}
				else {
					// Incremental counts are read from PlayerPrefs, so they include progress from
					// earlier battles, while the single counts above come only from the running
					// battle.
					MenuMedalTextI1.text = GetMedalText (kind, id) + "\n" + PlayerPrefs.GetInt("MedalProgress1") + "/1000";
				}
			}
			if (id == 2) {
				medalIncrement02.SetActive (true);
				if (IsMedalOwned(kind, id) == false)
				{
					ChangeMedalColor(medalIncrement02, "black");
				}
				medalIncrement02.transform.localScale = halfSize;
				if (IsMedalOwned(kind, id))
				{
					MenuMedalTextI2.text = GetMedalText (kind, id);
				}
				else {
					MenuMedalTextI2.text = GetMedalText (kind, id) + "\n" + PlayerPrefs.GetInt("MedalProgress2") + "/30";
				}
			}
			if (id == 3) {
				medalIncrement03.SetActive (true);
				if (IsMedalOwned(kind, id) == false)
				{
					ChangeMedalColor(medalIncrement03, "black");
				}
				medalIncrement03.transform.localScale = halfSize;
				if (IsMedalOwned(kind, id))
				{
					MenuMedalTextI3.text = GetMedalText (kind, id);
				}
				else {
					MenuMedalTextI3.text = GetMedalText (kind, id) + "\n" + PlayerPrefs.GetInt("MedalProgress3") + "/150";
				}
			}
			if (id == 4) {
				medalIncrement04.SetActive (true);
				if (IsMedalOwned(kind, id) == false)
				{
					ChangeMedalColor(medalIncrement04, "black");
				}
				medalIncrement04.transform.localScale = halfSize;
				if (IsMedalOwned(kind, id))
				{
					MenuMedalTextI1.text = GetMedalText (kind, id);
				}
				else {
					MenuMedalTextI1.text = GetMedalText (kind, id) + "\n" + PlayerPrefs.GetInt("MedalProgress1") + "/2000";
				}
			}
			if (id == 5) {
				medalIncrement05.SetActive (true);
				if (IsMedalOwned(kind, id) == false)
				{
					ChangeMedalColor(medalIncrement05, "black");
				}
				medalIncrement05.transform.localScale = halfSize;
				if (IsMedalOwned(kind, id))
				{
					MenuMedalTextI2.text = GetMedalText (kind, id);
				}
				else {
					MenuMedalTextI2.text = GetMedalText (kind, id) + "\n" + PlayerPrefs.GetInt("MedalProgress2") + "/60";
				}
			}
			if (id == 6) {
				medalIncrement06.SetActive (true);
				if (IsMedalOwned(kind, id) == false)
				{
					ChangeMedalColor(medalIncrement06, "black");
				}
				medalIncrement06.transform.localScale = halfSize;
				if (IsMedalOwned(kind, id))
				{
					MenuMedalTextI3.text = GetMedalText (kind, id);
				}
				else {
					MenuMedalTextI3.text = GetMedalText (kind, id) + "\n" + PlayerPrefs.GetInt("MedalProgress3") + "/30";
				}
			}
			if (id == 7) {
				medalIncrement07.SetActive (true);
				if (IsMedalOwned(kind, id) == false)
				{
					ChangeMedalColor(medalIncrement07, "black");
				}
				medalIncrement07.transform.localScale = halfSize;
				if (IsMedalOwned(kind, id))
				{
					MenuMedalTextI1.text = GetMedalText (kind, id);
				}
				else {
					MenuMedalTextI1.text = GetMedalText (kind, id) + "\n" + PlayerPrefs.GetInt("MedalProgress1") + "/5000";
				}
			}
			if (id == 8) {
				medalIncrement08.SetActive (true);
				if (IsMedalOwned(kind, id) == false)
				{
					ChangeMedalColor(medalIncrement08, "black");
				}
				medalIncrement08.transform.localScale = halfSize;
				if (IsMedalOwned(kind, id))
				{
					MenuMedalTextI2.text = GetMedalText (kind, id);
				}
				else {
					MenuMedalTextI2.text = GetMedalText (kind, id) + "\n" + PlayerPrefs.GetInt("MedalProgress2") + "/150";
				}
			}
			if (id == 9) {
				medalIncrement09.SetActive (true);
				if (IsMedalOwned(kind, id) == false)
				{
					ChangeMedalColor(medalIncrement09, "black");
				}
				medalIncrement09.transform.localScale = halfSize;
				if (IsMedalOwned(kind, id))
				{
					MenuMedalTextI3.text = GetMedalText (kind, id);
				}
				else {
					MenuMedalTextI3.text = GetMedalText (kind, id) + "\n" + PlayerPrefs.GetInt("MedalProgress3") + "/300";
				}
			}
			if (id == 10) {
				medalIncrement10.SetActive (true);
				if (IsMedalOwned(kind, id) == false)
				{
					ChangeMedalColor(medalIncrement10, "black");
				}
				medalIncrement10.transform.localScale = halfSize;
				if (IsMedalOwned(kind, id))
				{
					MenuMedalTextI1.text = GetMedalText (kind, id);
				}
				else {
					MenuMedalTextI1.text = GetMedalText (kind, id) + "\n" + PlayerPrefs.GetInt("MedalProgress1") + "/50";
				}
			}
			if (id == 11) {
				medalIncrement11.SetActive (true);
				if (IsMedalOwned(kind, id) == false)
				{
					ChangeMedalColor(medalIncrement11, "black");
				}
				medalIncrement11.transform.localScale = halfSize;
				if (IsMedalOwned(kind, id))
				{
					MenuMedalTextI2.text = GetMedalText (kind, id);
				}
				else {
					MenuMedalTextI2.text = GetMedalText (kind, id) + "\n" + PlayerPrefs.GetInt("MedalProgress2") + "/50";
				}
			}
			if (id == 12) {
				medalIncrement12.SetActive (true);
				if (IsMedalOwned(kind, id) == false)
				{
					ChangeMedalColor(medalIncrement12, "black");
				}
				medalIncrement12.transform.localScale = halfSize;
				if (IsMedalOwned(kind, id))
				{
					MenuMedalTextI3.text = GetMedalText (kind, id);
				}
				else {
					MenuMedalTextI3.text = GetMedalText (kind, id) + "\n" + PlayerPrefs.GetInt("MedalProgress3") + "/50";
				}
			}
			if (id == 13) {
				medalIncrement13.SetActive (true);
				if (IsMedalOwned(kind, id) == false)
				{
					ChangeMedalColor(medalIncrement13, "black");
				}
				medalIncrement13.transform.localScale = halfSize;
				if (IsMedalOwned(kind, id))
				{
					MenuMedalTextI1.text = GetMedalText (kind, id);
				}
				else {
					MenuMedalTextI1.text = GetMedalText (kind, id) + "\n" + PlayerPrefs.GetInt("MedalProgress1") + "/10000";
				}
			}
			if (id == 14) {
				medalIncrement14.SetActive (true);
				if (IsMedalOwned(kind, id) == false)
				{
					ChangeMedalColor(medalIncrement14, "black");
				}
				medalIncrement14.transform.localScale = halfSize;
				if (IsMedalOwned(kind, id))
				{
					MenuMedalTextI2.text = GetMedalText (kind, id);
				}
				else {
					MenuMedalTextI2.text = GetMedalText (kind, id) + "\n" + PlayerPrefs.GetInt("MedalProgress2") + "/500";
				}
			}
			if (id == 15) {
				medalIncrement15.SetActive (true);
				if (IsMedalOwned(kind, id) == false)
				{
					ChangeMedalColor(medalIncrement15, "black");
				}
				medalIncrement15.transform.localScale = halfSize;
				if (IsMedalOwned(kind, id))
				{
					MenuMedalTextI3.text = GetMedalText (kind, id);
				}
				else {
					MenuMedalTextI3.text = GetMedalText (kind, id) + "\n" + PlayerPrefs.GetInt("MedalProgress3") + "/100";
				}
			}
			if (id == 16) {
				medalIncrement16.SetActive (true);
				if (IsMedalOwned(kind, id) == false)
				{
					ChangeMedalColor(medalIncrement16, "black");
				}
				medalIncrement16.transform.localScale = halfSize;
				if (IsMedalOwned(kind, id))
				{
					MenuMedalTextI1.text = GetMedalText (kind, id);
				}
				else {
					MenuMedalTextI1.text = GetMedalText (kind, id) + "\n" + PlayerPrefs.GetInt("MedalProgress1") + "/1000";
				}
			}
			if (id == 17) {
				medalIncrement17.SetActive (true);
				if (IsMedalOwned(kind, id) == false)
				{
					ChangeMedalColor(medalIncrement17, "black");
				}
				medalIncrement17.transform.localScale = halfSize;
				if (IsMedalOwned(kind, id))
				{
					MenuMedalTextI2.text = GetMedalText (kind, id);
				}
				else {
					MenuMedalTextI2.text = GetMedalText (kind, id) + "\n" + PlayerPrefs.GetInt("MedalProgress2") + "/100";
				}
			}
			if (id == 18) {
				medalIncrement18.SetActive (true);
				if (IsMedalOwned(kind, id) == false)
				{
					ChangeMedalColor(medalIncrement18, "black");
				}
				medalIncrement18.transform.localScale = halfSize;
				if (IsMedalOwned(kind, id))
				{
					MenuMedalTextI3.text = GetMedalText (kind, id);
				}
				else {
					MenuMedalTextI3.text = GetMedalText (kind, id) + "\n" + PlayerPrefs.GetInt("MedalProgress3") + "/1000";
				}
			}
			if (id == 19) {
				medalIncrement19.SetActive (true);
				if (IsMedalOwned(kind, id) == false)
				{
					ChangeMedalColor(medalIncrement19, "black");
				}
				medalIncrement19.transform.localScale = halfSize;
				if (IsMedalOwned(kind, id))
				{
					MenuMedalTextI1.text = GetMedalText (kind, id);
				}
				else {
					MenuMedalTextI1.text = GetMedalText (kind, id) + "\n" + PlayerPrefs.GetInt("MedalProgress1") + "/50";
				}
			}
			if (id == 20) {
				medalIncrement20.SetActive (true);
				if (IsMedalOwned(kind, id) == false)
				{
					ChangeMedalColor(medalIncrement20, "black");
				}
				medalIncrement20.transform.localScale = halfSize;
				if (IsMedalOwned(kind, id))
				{
					MenuMedalTextI2.text = GetMedalText (kind, id);
				}
				else {
					MenuMedalTextI2.text = GetMedalText (kind, id) + "\n" + PlayerPrefs.GetInt("MedalProgress2") + "/50";
				}
			}
			if (id == 21) {
				medalIncrement21.SetActive (true);
				if (IsMedalOwned(kind, id) == false)
				{
					ChangeMedalColor(medalIncrement21, "black");
				}
				medalIncrement21.transform.localScale = halfSize;
				if (IsMedalOwned(kind, id))
				{
					MenuMedalTextI3.text = GetMedalText (kind, id);
				}
				else {
					MenuMedalTextI3.text = GetMedalText (kind, id) + "\n" + PlayerPrefs.GetInt("MedalProgress3") + "/200";
				}
			}
		}
	}

	/// <summary>
	/// Puts every medal object back into its home state: inactive, at startPosition and at
	/// startSize. This undoes both the moves made by PauseMedals and the scaling made by
	/// ShowActiveMedals.
	/// </summary>
	public void HideMedals()
	{
		//	Skryti planujících medailí
		ChangeMedalColor(medalSingle01, "white");
		medalSingle01.SetActive(false);
		medalSingle01.transform.position = startPosition;
		medalSingle01.transform.localScale = startSize;

		medalSingle02.SetActive(false);
		medalSingle02.transform.position = startPosition;
		medalSingle02.transform.localScale = startSize;

		medalSingle03.SetActive(false);
		medalSingle03.transform.position = startPosition;
		medalSingle03.transform.localScale = startSize;

		medalSingle04.SetActive(false);
		medalSingle04.transform.position = startPosition;
		medalSingle04.transform.localScale = startSize;

		medalSingle05.SetActive(false);
		medalSingle05.transform.position = startPosition;
		medalSingle05.transform.localScale = startSize;

		medalSingle06.SetActive(false);
		medalSingle06.transform.position = startPosition;
		medalSingle06.transform.localScale = startSize;

		medalSingle07.SetActive(false);
		medalSingle07.transform.position = startPosition;
		medalSingle07.transform.localScale = startSize;

		medalSingle08.SetActive(false);
		medalSingle08.transform.position = startPosition;
		medalSingle08.transform.localScale = startSize;

		medalSingle09.SetActive(false);
		medalSingle09.transform.position = startPosition;
		medalSingle09.transform.localScale = startSize;

		medalSingle10.SetActive(false);
		medalSingle10.transform.position = startPosition;
		medalSingle10.transform.localScale = startSize;

		medalSingle11.SetActive(false);
		medalSingle11.transform.position = startPosition;
		medalSingle11.transform.localScale = startSize;

		medalSingle12.SetActive(false);
		medalSingle12.transform.position = startPosition;
		medalSingle12.transform.localScale = startSize;

		medalSingle13.SetActive(false);
		medalSingle13.transform.position = startPosition;
		medalSingle13.transform.localScale = startSize;

		medalSingle14.SetActive(false);
		medalSingle14.transform.position = startPosition;
		medalSingle14.transform.localScale = startSize;

		medalSingle15.SetActive(false);
		medalSingle15.transform.position = startPosition;
		medalSingle15.transform.localScale = startSize;

		medalSingle16.SetActive(false);
		medalSingle16.transform.position = startPosition;
		medalSingle16.transform.localScale = startSize;

		medalSingle17.SetActive(false);
		medalSingle17.transform.position = startPosition;
		medalSingle17.transform.localScale = startSize;

		medalSingle18.SetActive(false);
		medalSingle18.transform.position = startPosition;
		medalSingle18.transform.localScale = startSize;

		medalSingle19.SetActive(false);
		medalSingle19.transform.position = startPosition;
		medalSingle19.transform.localScale = startSize;

		medalSingle20.SetActive(false);
		medalSingle20.transform.position = startPosition;
		medalSingle20.transform.localScale = startSize;

		medalSingle21.SetActive(false);
		medalSingle21.transform.position = startPosition;
		medalSingle21.transform.localScale = startSize;

		medalIncrement01.SetActive(false);
		medalIncrement01.transform.position = startPosition;
		medalIncrement01.transform.localScale = startSize;

		medalIncrement02.SetActive(false);
		medalIncrement02.transform.position = startPosition;
		medalIncrement02.transform.localScale = startSize;

		medalIncrement03.SetActive(false);
		medalIncrement03.transform.position = startPosition;
		medalIncrement03.transform.localScale = startSize;

		medalIncrement04.SetActive(false);
		medalIncrement04.transform.position = startPosition;
		medalIncrement04.transform.localScale = startSize;

		medalIncrement05.SetActive(false);
		medalIncrement05.transform.position = startPosition;
		medalIncrement05.transform.localScale = startSize;

		medalIncrement06.SetActive(false);
		medalIncrement06.transform.position = startPosition;
		medalIncrement06.transform.localScale = startSize;

		medalIncrement07.SetActive(false);
		medalIncrement07.transform.position = startPosition;
		medalIncrement07.transform.localScale = startSize;

		medalIncrement08.SetActive(false);
		medalIncrement08.transform.position = startPosition;
		medalIncrement08.transform.localScale = startSize;

		medalIncrement09.SetActive(false);
		medalIncrement09.transform.position = startPosition;
		medalIncrement09.transform.localScale = startSize;

		medalIncrement10.SetActive(false);
		medalIncrement10.transform.position = startPosition;
		medalIncrement10.transform.localScale = startSize;

		medalIncrement11.SetActive(false);
		medalIncrement11.transform.position = startPosition;
		medalIncrement11.transform.localScale = startSize;

		medalIncrement12.SetActive(false);
		medalIncrement12.transform.position = startPosition;
		medalIncrement12.transform.localScale = startSize;

		medalIncrement13.SetActive(false);
		medalIncrement13.transform.position = startPosition;
		medalIncrement13.transform.localScale = startSize;

		medalIncrement14.SetActive(false);
		medalIncrement14.transform.position = startPosition;
		medalIncrement14.transform.localScale = startSize;

		medalIncrement15.SetActive(false);
		medalIncrement15.transform.position = startPosition;
		medalIncrement15.transform.localScale = startSize;

		medalIncrement16.SetActive(false);
		medalIncrement16.transform.position = startPosition;
		medalIncrement16.transform.localScale = startSize;

		medalIncrement17.SetActive(false);
		medalIncrement17.transform.position = startPosition;
		medalIncrement17.transform.localScale = startSize;

		medalIncrement18.SetActive(false);
		medalIncrement18.transform.position = startPosition;
		medalIncrement18.transform.localScale = startSize;

		medalIncrement19.SetActive(false);
		medalIncrement19.transform.position = startPosition;
		medalIncrement19.transform.localScale = startSize;

		medalIncrement20.SetActive(false);
		medalIncrement20.transform.position = startPosition;
		medalIncrement20.transform.localScale = startSize;

		medalIncrement21.SetActive(false);
		medalIncrement21.transform.position = startPosition;
		medalIncrement21.transform.localScale = startSize;
	}

	/// <summary>
	/// Tells whether a medal's character in the stored list is anything other than '0', so any
	/// non-'0' digit counts as earned. It takes a 1-based id and turns it into a character index
	/// first. An unknown kind returns false. An id of 0, or one past the list length, gives an
	/// index outside the string.
	/// </summary>
	public bool IsMedalOwned(string kind, int id)
	{
		id--;

		if (kind == "single")
		{
			string medalList = PlayerPrefs.GetString ("mdl_sngbatt", "000000000000000000000");

			if (medalList [id] != '0')
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		else if (kind == "incremental")
		{
			string medalList = PlayerPrefs.GetString ("mdl_incrmtl", "000000000000000000000");
			if (medalList [id] != '0')
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		else {
			return false;
		}
	}

	/// <summary>
	/// Returns the numbered name and goal of a medal in English, or in Czech when the cached
	/// language is exactly "czech". An unknown kind, or an id outside 1 to 21, returns the fallback
	/// string. These strings are kept apart from the ones in TranslateMedalsTexts, so changing a
	/// medal's wording means editing both tables.
	/// </summary>
	public string GetMedalText(string kind, int id)
	{
		string text = "Text nenalezen!";

		if (kind == "single")
		{
			if (id == 1) {
				string text1 = "1. Bombs on Way\nCall for Airstrike for first time.";
				if (language == "czech") {
					text1 = "1. Bomby přicházejí\nPřivolej poprvé leteckou podporu.";
				}
				return text1;
			}
			if (id == 2) {
				string text2 = "2. Initial Crop\nGain 200 pts in one Battle.";
				if (language == "czech") {
					text2 = "2. První sklizeň\nZískej 200 bodů v bitvě.";
				}
				return text2;
			}
			if (id == 3) {
				string text3 = "3. First Wrecks\nDestroy 5 vehicles in one Battle.";
				if (language == "czech") {
					text3 = "3. První vraky\nZnič 5 vozidel v jedné bitvě.";
				}
				return text3;
			}
			if (id == 4) {
				string text4 = "4. Fighter\nGain 500 pts in one Battle.";
				if (language == "czech") {
					text4 = "4. Bojovník\nZískej 500 bodů v jedné bitvě.";
				}
				return text4;
			}
			if (id == 5) {
				string text5 = "5. Young Defender\nPlace 3 Tank Traps.";
				if (language == "czech") {
					text5 = "5. Mladý obránce\nPolož 3 zátarasy v bitvě.";
				}
				return text5;
			}
			if (id == 6) {
				string text6 = "6. First Wave Survivor\nSurvive Part 2 of Wave 1.";
				if (language == "czech") {
					text6 = "6. První nápor\nPřežij 2 část 1 bojové vlny.";
				}
				return text6;
			}
			if (id == 7) {
				string text7 = "7. Ambusher\nPlace 4 mines in one battle.";
				if (language == "czech") {
					text7 = "7. Léčka\nNastraž 4 miny v jedné bitvě.";
				}
				return text7;
			}
			if (id == 8) {
				string text8 = "8. Commander\nDestroy 30 vehicles in one Battle.";
				if (language == "czech") {
					text8 = "8. Velitel\nZnič 30 vozidel v bitvě.";
				}
				return text8;
			}
			if (id == 9) {
				string text9 = "9. Steel Reaper\nGain 1000 pts in one Battle.";
				if (language == "czech") {
					text9 = "9. Párač ocele\nZískej 1000 bodů v bitvě.";
				}
				return text9;
			}
			if (id == 10) {
				string text10 = "10. Radio Operator\nCall for Airstrike 5x in one Battle.";
				if (language == "czech") {
					text10 = "10. Radista\nPřivolej 5x nálet v bitvě.";
				}
				return text10;
			}
			if (id == 11) {
				string text11 = "11. Enemy Fear\nGain 2000 pts in one Battle.";
				if (language == "czech") {
					text11 = "11. Postrach nepřátel\nZískej 2000 bodů v bitvě.";
				}
				return text11;
			}
			if (id == 12) {
				string text12 = "12. Scrapyard Master\nDestroy 60 vehicles in one Battle.";
				if (language == "czech") {
					text12 = "12. Pán šrotoviště\nZnič 60 tanků v jediné bitvě.";
				}
				return text12;
			}
			if (id == 13) {
				string text13 = "13. Cannon Feeder\nShot 75mm grenades 150x.";
				if (language == "czech") {
					text13 = "13. Krmič kanónů\nVystřel 150x 75mm munici v bitvě.";
				}
				return text13;
			}
			if (id == 14) {
				string text14 = "14. Master Survivor\nSurvive Part 2 of Wave 3.";
				if (language == "czech") {
					text14 = "14. Mistr přežití\nPřežij 2 část 3 vlny bitvy.";
				}
				return text14;
			}
			if (id == 15) {
				string text15 = "15. Battlefield Engineer\nRepair Armored Train 3x in Battle.";
				if (language == "czech") {
					text15 = "15. Ostřílený technik\nOprav vlak 3x v bitvě.";
				}
				return text15;
			}
			if (id == 16) {
				string text16 = "16. Armor Piercing Expert\nShot 300 AP projectiles in Battle.";
				if (language == "czech") {
					text16 = "16. AP Expert\nVystřel 300x AP munici v bitvě.";
				}
				return text16;
			}
			if (id == 17) {
				string text17 = "17. Master of Fire\nBurn 20 vehicles in one Battle.";
				if (language == "czech") {
					text17 = "17. Pán ohně\nSpal plamenometem 20 tanků.";
				}
				return text17;
			}
			if (id == 18) {
				string text18 = "18. HEll Barrage\nStop 30 vehicles by HE shells.";
				if (language == "czech") {
					text18 = "18. Pekelná záplava\nZastav 30 vozidel HE municí.";
				}
				return text18;
			}
			if (id == 19) {
				string text19 = "19. Bonus Expert\nCollect 20 Bonus Crates.";
				if (language == "czech") {
					text19 = "19. Bonusový expert\nSeber 20 bonus beden v bitvě.";
				}
				return text19;
			}
			if (id == 20) {
				string text20 = "20. Support Collector\nTake 10 Support Crates in Battle.";
				if (language == "czech") {
					text20 = "20. Sběratel podpory\nSeber 10 beden podpory v bitvě.";
				}
				return text20;
			}
			if (id == 21) {
				string text21 = "21. Master Defender\nPlace 30 Tanks Traps in Battle.";
				if (language == "czech") {
					text21 = "21. Mistr obránce\nUmísti 30 zátarasů v bitvě.";
				}
				return text21;
			}
			else {
				return text;
			}
		}
		else if (kind == "incremental")
		{
			if (id == 1)
			{
				string text1 = "1. Spotter\nGain 1000 pts in Total.";
				if (language == "czech") {
					text1 = "1. Pozorovatel\nZískej 1000 bodů celkově.";
				}
				return text1;
			}
			if (id == 2)
			{
				string text2 = "2. Destroyer\nDestroy 30 vehicles in Total.";
				if (language == "czech") {
					text2 = "2. Ničitel\nZnič celkově 30 tanků.";
				}
				return text2;
			}
			if (id == 3)
			{
				string text3 = "3. Gunner\nShot some Ammo 150x in Total.";
				if (language == "czech") {
					text3 = "3. Střelec\nVystřel celkově 150x.";
				}
				return text3;
			}
			if (id == 4)
			{
				string text4 = "4. Armed Harvester\nGain 2000 points in Total.";
				if (language == "czech") {
					text4 = "4. Drtič\nZískej 2000 bodů celkově.";
				}
				return text4;
			}
			if (id == 5)
			{
				string text5 = "5. Veteran\nDestroy 60 vehicles in Total.";
				if (language == "czech") {
					text5 = "5. Veterán\nZnič 60 tanků celkově.";
				}
				return text5;
			}
			if (id == 6)
			{
				string text6 = "6. Radio Operator Master\nCall for Support 30x.";
				if (language == "czech") {
					text6 = "6. Mistr radista\nPřivolej celkově 30x podporu.";
				}
				return text6;
			}
			if (id == 7)
			{
				string text7 = "7. Terminator\nGain 5000 points in Total.";
				if (language == "czech") {
					text7 = "7. Terminátor\nZískej 5000 bodů celkově.";
				}
				return text7;
			}
			if (id == 8)
			{
				string text8 = "8. Demolition Expert\nDestroy 150 vehicles in Total.";
				if (language == "czech") {
					text8 = "8. Demoliční expert\nZnič celkově 150 tanků.";
				}
				return text8;
			}
			if (id == 9)
			{
				string text9 = "9. Master Gunner\nShot some Ammo 300x in Total.";
				if (language == "czech") {
					text9 = "9. Mistrovský střelec\nVystřel 300x celkově.";
				}
				return text9;
			}
			if (id == 10)
			{
				string text10 = "10. Effective Fighter\nCall for Support 50x.";
				if (language == "czech") {
					text10 = "10. Efektivní bojovník\nZažádej o podporu 50x celkově.";
				}
				return text10;
			}
			if (id == 11)
			{
				string text11 = "11. Expert of Aiming\nCollect 50 Bonus Crates in Total.";
				if (language == "czech") {
					text11 = "11. Expert zaměřování\nSeber celkově 50 bonus beden.";
				}
				return text11;
			}
			if (id == 12)
			{
				string text12 = "12. Luck and Knowledge\nCollect 50 Support Crates in Total.";
				if (language == "czech") {
					text12 = "12. Štěstí a zkušenost\nSeber 50 beden podpory celkem.";
				}
				return text12;
			}
			if (id == 13)
			{
				string text13 = "13. Terminator 2\nGain 10000 points in Total.";
				if (language == "czech") {
					text13 = "13. Terminátor 2\nZískej 10000 bodů celkem.";
				}
				return text13;
			}
			if (id == 14)
			{
				string text14 = "14. Iron Fist\nDestroy 500 vehicles in Total.";
				if (language == "czech") {
					text14 = "14. Ocelová pěst\nZnič 500 tanků celkově.";
				}
				return text14;
			}
			if (id == 15)
			{
				string text15 = "15. Sower of Splinters\nShot HE grenades 100x in Total.";
				if (language == "czech") {
					text15 = "15. Rozsévač střepin\nVystřel 100x HE munici.";
				}
				return text15;
			}
			if (id == 16)
			{
				string text16 = "16. Armor Breaker\nShot AP ammo 1000 times in Total.";
				if (language == "czech") {
					text16 = "16. Probíječ pancířů\nVystřel 1000x AP munici.";
				}
				return text16;
			}
			if (id == 17)
			{
				string text17 = "17. Dragon Spirit\nDestroy 100 vehicles total by flamethrower.";
				if (language == "czech") {
					text17 = "17. Duch draka\nZnič 100 tanků plamenometem.";
				}
				return text17;
			}
			if (id == 18)
			{
				string text18 = "18. Sacred Thunder\nDestroy 1000 vehicles in Total.";
				if (language == "czech") {
					text18 = "18. Posvátné hřmění\nZnič dalších 1000 tanků.";
				}
				return text18;
			}
			if (id == 19)
			{
				string text19 = "19. Master of Eagles\nCall for Airstrike 50x in Total.";
				if (language == "czech") {
					text19 = "19. Pán orlů\nPřivolej 50x letecký úder.";
				}
				return text19;
			}
			if (id == 20)
			{
				string text20 = "20. Indestructible\nRepair Armored Train 50 times in Total.";
				if (language == "czech") {
					text20 = "20. Nezničitelný\nOprav vlak 50x celkově.";
				}
				return text20;
			}
			if (id == 21)
			{
				string text21 = "21. Heavy Metal Fortress\nPlace 200 Tank Traps in Total.";
				if (language == "czech") {
					text21 = "21. Ocelová pevnost\nUmísti 200 zátarasů.";
				}
				return text21;
			}
			else {
				return text;
			}
		}
		else {
			return text;
		}
	}

	/// <summary>
	/// Activates every earned medal of both kinds and attaches its buttons through SetShiftMedal,
	/// then marks bonus buttons as existing. Each list is walked from its last character to its
	/// first, so higher ids are handled first. Both lists are read without a default and printed.
	/// </summary>
	public void ShowReceivedMedals()
	{
		string sngMedalsIds = PlayerPrefs.GetString ("mdl_sngbatt");
		string incMedalsIds = PlayerPrefs.GetString ("mdl_incrmtl");

		print ("SM " + sngMedalsIds);
		print ("IM " + incMedalsIds);

		// order starts at the length and drops by one per character, so it always equals i+1, the
		// 1-based id of the character being read. Example: in a 21-character list, i = 20 gives
		// order 21.
		int order = sngMedalsIds.Length;
		int position = 1;

		for (int i = (sngMedalsIds.Length - 1); i >= 0; i--)
		{
			// Any non-'0' character counts, and the character itself is passed on so that
			// SetShiftMedal can tell '1' apart from other digits.
			if (sngMedalsIds [i] != '0')
			{
				SetShiftMedal ("single", order, position, sngMedalsIds [i]);
				position++;
			}

			order--;
		}

		// order restarts for the incremental list, while position keeps counting on from the
		// single list.
		order = incMedalsIds.Length;

		for (int i = (incMedalsIds.Length - 1); i >= 0; i--)
		{
			if (incMedalsIds [i] != '0')
			{
				SetShiftMedal ("incremental", order, position, incMedalsIds [i]);
				position++;
			}

			order--;
		}

		// Set after both loops, so every bonus button of this call is created first; later calls
		// then create none.
		bonusButtExist = true;
		GameObject[] bonusMedalsList = GameObject.FindGameObjectsWithTag ("Medal");
	}

	/// <summary>
	/// Activates the medal object for kind and id, gives it a detail button and, if its character
	/// is '1', a bonus button, then writes its texts. Bonus values are fixed per tier: single
	/// medals are worth 100, 200, 400, 700, 1200, 1800 and 2300, incremental ones 200, 500, 1000,
	/// 2000, 3000, 4000 and 5000. An id outside 1 to 21 is printed, and the text step then writes
	/// nothing.
	/// </summary>
	public void SetShiftMedal(string kind, int id, int position, char letter)
	{
		if (kind == "single")
		{
			if (id == 1)
			{
				medalSingle01.SetActive (true);

				SetDetailButton (kind, id, medalSingle01, letter);
				// Instantiate with a parent adds each clone after the medal's existing children,
				// so when the medal already has at least two children the child at index 1, which
				// InvisibleMedal toggles, stays the same.
				SetBonusButton (kind, id, medalSingle01, 100, letter);
			}
			else if (id == 2)
			{
				medalSingle02.SetActive (true);

				SetDetailButton (kind, id, medalSingle02, letter);
				SetBonusButton (kind, id, medalSingle02, 100, letter);
			}
			else if (id == 3)
			{
				medalSingle03.SetActive (true);

				SetDetailButton (kind, id, medalSingle03, letter);
				SetBonusButton (kind, id, medalSingle03, 100, letter);
			}
			else if (id == 4)
			{
				medalSingle04.SetActive (true);

				SetDetailButton (kind, id, medalSingle04, letter);
				SetBonusButton (kind, id, medalSingle04, 200, letter);
			}
			else if (id == 5)
			{
				medalSingle05.SetActive (true);

				SetDetailButton (kind, id, medalSingle05, letter);
				SetBonusButton (kind, id, medalSingle05, 200, letter);
			}
			else if (id == 6)
			{
				medalSingle06.SetActive (true);

				SetDetailButton (kind, id, medalSingle06, letter);
				SetBonusButton (kind, id, medalSingle06, 200, letter);
			}
			else if (id == 7)
			{
				medalSingle07.SetActive (true);

				SetDetailButton (kind, id, medalSingle07, letter);
				SetBonusButton (kind, id, medalSingle07, 400, letter);
			}
			else if (id == 8)
			{
				medalSingle08.SetActive (true);

				SetDetailButton (kind, id, medalSingle08, letter);
				SetBonusButton (kind, id, medalSingle08, 400, letter);
			}
			else if (id == 9)
			{
				medalSingle09.SetActive (true);

				SetDetailButton (kind, id, medalSingle09, letter);
				SetBonusButton (kind, id, medalSingle09, 400, letter);
			}
			else if (id == 10)
			{
				medalSingle10.SetActive (true);

				SetDetailButton (kind, id, medalSingle10, letter);
				SetBonusButton (kind, id, medalSingle10, 700, letter);
			}
			else if (id == 11)
			{
				medalSingle11.SetActive (true);

				SetDetailButton (kind, id, medalSingle11, letter);
				SetBonusButton (kind, id, medalSingle11, 700, letter);
			}
			else if (id == 12)
			{
				medalSingle12.SetActive (true);

				SetDetailButton (kind, id, medalSingle12, letter);
				SetBonusButton (kind, id, medalSingle12, 700, letter);
			}
			else if (id == 13)
			{
				medalSingle13.SetActive (true);

				SetDetailButton (kind, id, medalSingle13, letter);
				SetBonusButton (kind, id, medalSingle13, 1200, letter);
			}
			else if (id == 14)
			{
				medalSingle14.SetActive (true);

				SetDetailButton (kind, id, medalSingle14, letter);
				SetBonusButton (kind, id, medalSingle14, 1200, letter);
			}
			else if (id == 15)
			{
				medalSingle15.SetActive (true);

				SetDetailButton (kind, id, medalSingle15, letter);
				SetBonusButton (kind, id, medalSingle15, 1200, letter);
			}
			else if (id == 16)
			{
				medalSingle16.SetActive (true);

				SetDetailButton (kind, id, medalSingle16, letter);
				SetBonusButton (kind, id, medalSingle16, 1800, letter);
			}
			else if (id == 17)
			{
				medalSingle17.SetActive (true);

				SetDetailButton (kind, id, medalSingle17, letter);
				SetBonusButton (kind, id, medalSingle17, 1800, letter);
			}
			else if (id == 18)
			{
				medalSingle18.SetActive (true);

				SetDetailButton (kind, id, medalSingle18, letter);
				SetBonusButton (kind, id, medalSingle18, 1800, letter);
			}
			else if (id == 19)
			{
				medalSingle19.SetActive (true);

				SetDetailButton (kind, id, medalSingle19, letter);
				SetBonusButton (kind, id, medalSingle19, 2300, letter);
			}
			else if (id == 20)
			{
				medalSingle20.SetActive (true);

				SetDetailButton (kind, id, medalSingle20, letter);
				SetBonusButton (kind, id, medalSingle20, 2300, letter);
			}
			else if (id == 21)
			{
				medalSingle21.SetActive (true);

				SetDetailButton (kind, id, medalSingle21, letter);
				SetBonusButton (kind, id, medalSingle21, 2300, letter);
			}
			else
			{
				print (id + " Tato medaile neexistuje v seznamu!");
			}
		}

		if (kind == "incremental")
		{
			if (id == 1)
			{
				medalIncrement01.SetActive (true);

				SetDetailButton (kind, id, medalIncrement01, letter);
				SetBonusButton (kind, id, medalIncrement01, 200, letter);
			}
			else if (id == 2)
			{
				medalIncrement02.SetActive (true);

				SetDetailButton (kind, id, medalIncrement02, letter);
				SetBonusButton (kind, id, medalIncrement02, 200, letter);
			}
			else if (id == 3)
			{
				medalIncrement03.SetActive (true);

				SetDetailButton (kind, id, medalIncrement03, letter);
				SetBonusButton (kind, id, medalIncrement03, 200, letter);
			}
			else if (id == 4)
			{
				medalIncrement04.SetActive (true);

				SetDetailButton (kind, id, medalIncrement04, letter);
				SetBonusButton (kind, id, medalIncrement04, 500, letter);
			}
			else if (id == 5)
			{
				medalIncrement05.SetActive (true);

				SetDetailButton (kind, id, medalIncrement05, letter);
				SetBonusButton (kind, id, medalIncrement05, 500, letter);
			}
			else if (id == 6)
			{
				medalIncrement06.SetActive (true);

				SetDetailButton (kind, id, medalIncrement06, letter);
				SetBonusButton (kind, id, medalIncrement06, 500, letter);
			}
			else if (id == 7)
			{
				medalIncrement07.SetActive (true);

				SetDetailButton (kind, id, medalIncrement07, letter);
				SetBonusButton (kind, id, medalIncrement07, 1000, letter);
			}
			else if (id == 8)
			{
				medalIncrement08.SetActive (true);

				SetDetailButton (kind, id, medalIncrement08, letter);
				SetBonusButton (kind, id, medalIncrement08, 1000, letter);
			}
			else if (id == 9)
			{
				medalIncrement09.SetActive (true);

				SetDetailButton (kind, id, medalIncrement09, letter);
				SetBonusButton (kind, id, medalIncrement09, 1000, letter);
			}
			else if (id == 10)
			{
				medalIncrement10.SetActive (true);

				SetDetailButton (kind, id, medalIncrement10, letter);
				SetBonusButton (kind, id, medalIncrement10, 2000, letter);
			}
			else if (id == 11)
			{
				medalIncrement11.SetActive (true);

				SetDetailButton (kind, id, medalIncrement11, letter);
				SetBonusButton (kind, id, medalIncrement11, 2000, letter);
			}
			else if (id == 12)
			{
				medalIncrement12.SetActive (true);

				SetDetailButton (kind, id, medalIncrement12, letter);
				SetBonusButton (kind, id, medalIncrement12, 2000, letter);
			}
			else if (id == 13)
			{
				medalIncrement13.SetActive (true);

				SetDetailButton (kind, id, medalIncrement13, letter);
				SetBonusButton (kind, id, medalIncrement13, 3000, letter);
			}
			else if (id == 14)
			{
				medalIncrement14.SetActive (true);

				SetDetailButton (kind, id, medalIncrement14, letter);
				SetBonusButton (kind, id, medalIncrement14, 3000, letter);
			}
			else if (id == 15)
			{
				medalIncrement15.SetActive (true);

				SetDetailButton (kind, id, medalIncrement15, letter);
				SetBonusButton (kind, id, medalIncrement15, 3000, letter);
			}
			else if (id == 16)
			{
				medalIncrement16.SetActive (true);

				SetDetailButton (kind, id, medalIncrement16, letter);
				SetBonusButton (kind, id, medalIncrement16, 4000, letter);
			}
			else if (id == 17)
			{
				medalIncrement17.SetActive (true);

				SetDetailButton (kind, id, medalIncrement17, letter);
				SetBonusButton (kind, id, medalIncrement17, 4000, letter);
			}
			else if (id == 18)
			{
				medalIncrement18.SetActive (true);

				SetDetailButton (kind, id, medalIncrement18, letter);
				SetBonusButton (kind, id, medalIncrement18, 4000, letter);
			}
			else if (id == 19)
			{
				medalIncrement19.SetActive (true);

				SetDetailButton (kind, id, medalIncrement19, letter);
				SetBonusButton (kind, id, medalIncrement19, 5000, letter);
			}
			else if (id == 20)
			{
				medalIncrement20.SetActive (true);

				SetDetailButton (kind, id, medalIncrement20, letter);
				SetBonusButton (kind, id, medalIncrement20, 5000, letter);
			}
			else if (id == 21)
			{
				medalIncrement21.SetActive (true);

				SetDetailButton (kind, id, medalIncrement21, letter);
				SetBonusButton (kind, id, medalIncrement21, 5000, letter);
			}
			else
			{
				print (id + " Tato medaile neexistuje v seznamu!");
			}

		}

		// Runs for both kinds after the buttons exist. An earned incremental medal gets no
		// progress suffix, because its character is no longer '0'.
		TranslateMedalsTexts (kind, id);
	}

	/// <summary>
	/// Configures the template first because Instantiate copies it with its current field values.
	/// The clone is placed at the medal's position and parented to it, so it follows the medal's
	/// position and active state. Only the character '1' earns a bonus; other non-'0' characters
	/// get a detail button alone.
	/// </summary>
	public void SetBonusButton(string kind, int id, GameObject medal, int value, char letter)
	{
		if (letter == '1' && bonusButtExist == false)
		{
			bonusButton.GetComponent <bonus_button>().bonus = value;
			bonusButton.GetComponent <bonus_button>().kind = kind;
			bonusButton.GetComponent <bonus_button>().id = id;
			bonusButtonText.text = "+" + value;
			// The clone reference is not kept; the clone lives on as a child of the medal.
			GameObject newBonusButton = Instantiate (bonusButton, medal.transform.position, bonusButton.transform.rotation, medal.transform);
		}
	}

	/// <summary>
	/// letter &gt;= '1' compares character codes, so every digit from '1' to '9' qualifies while
	/// '0' does not. The template is edited before cloning for the same reason as in
	/// SetBonusButton.
	/// </summary>
	public void SetDetailButton(string thisKind, int thisId, GameObject medal, char letter)
	{
		if (letter >= '1')
		{
			detailButton.GetComponent <Medal_Detail_Button> ().kind = thisKind;
			detailButton.GetComponent <Medal_Detail_Button> ().id = thisId;
			GameObject newDetailButton = Instantiate (detailButton, medal.transform.position, detailButton.transform.rotation, medal.transform);
		}
	}

	/// <summary>
	/// Shows the current tier of both kinds: activates each of the six medals, writes its texts and
	/// uses InvisibleMedal to show or hide its second child by earned state. Unlike
	/// ShowActiveMedals, the medal object stays active whether earned or not, and its position and
	/// scale are left as they are. Medals outside the current tier are not touched, so they keep
	/// whatever active state they already had.
	/// </summary>
	public void MenuActiveMedals()
	{
		int[] thisSetS = GetMedalsSet("single");
		int[] thisSetI = GetMedalsSet("incremental");

		if (thisSetS [0] == 1)
		{
			medalSingle01.SetActive(true);
			// The text is written while the medal is active, and only for the medals of the
			// current tier.
			TranslateMedalsTexts("single", 1);

			if (IsMedalOwned("single", 1))
			{
				InvisibleMedal(medalSingle01,"white");
			}
			else {
				InvisibleMedal (medalSingle01, "black");
			}
		}
		if (thisSetS [1] == 2)
		{
			medalSingle02.SetActive(true);
			TranslateMedalsTexts("single", 2);

			if (IsMedalOwned("single", 2))
			{
				InvisibleMedal(medalSingle02,"white");
			}
			else {
				InvisibleMedal (medalSingle02, "black");
			}
		}
		if (thisSetS [2] == 3)
		{
			medalSingle03.SetActive(true);
			TranslateMedalsTexts("single", 3);

			if (IsMedalOwned("single", 3))
			{
				InvisibleMedal(medalSingle03,"white");
			}
			else {
				InvisibleMedal (medalSingle03, "black");
			}
		}
		if (thisSetS [0] == 4)
		{
			medalSingle04.SetActive(true);
			TranslateMedalsTexts("single", 4);

			if (IsMedalOwned("single", 4))
			{
				InvisibleMedal(medalSingle04,"white");
			}
			else {
				InvisibleMedal (medalSingle04, "black");
			}
		}
		if (thisSetS [1] == 5)
		{
			medalSingle05.SetActive(true);
			TranslateMedalsTexts("single", 5);

			if (IsMedalOwned("single", 5))
			{
				InvisibleMedal(medalSingle05,"white");
			}
			else {
				InvisibleMedal (medalSingle05, "black");
			}
		}
		if (thisSetS [2] == 6)
		{
			medalSingle06.SetActive(true);
			TranslateMedalsTexts("single", 6);

			if (IsMedalOwned("single", 6))
			{
				InvisibleMedal(medalSingle06,"white");
			}
			else {
				InvisibleMedal (medalSingle06, "black");
			}
		}
		if (thisSetS [0] == 7)
		{
			medalSingle07.SetActive(true);
			TranslateMedalsTexts("single", 7);

			if (IsMedalOwned("single", 7))
			{
				InvisibleMedal(medalSingle07,"white");
			}
			else {
				InvisibleMedal (medalSingle07, "black");
			}
		}
		if (thisSetS [1] == 8)
		{
			medalSingle08.SetActive(true);
			TranslateMedalsTexts("single", 8);

			if (IsMedalOwned("single", 8))
			{
				InvisibleMedal(medalSingle08,"white");
			}
			else {
				InvisibleMedal (medalSingle08, "black");
			}
		}
		if (thisSetS [2] == 9)
		{
			medalSingle09.SetActive(true);
			TranslateMedalsTexts("single", 9);

			if (IsMedalOwned("single", 9))
			{
				InvisibleMedal(medalSingle09,"white");
			}
			else {
				InvisibleMedal (medalSingle09, "black");
			}
		}
		if (thisSetS [0] == 10)
		{
			medalSingle10.SetActive(true);
			TranslateMedalsTexts("single", 10);

			if (IsMedalOwned("single", 10))
			{
				InvisibleMedal(medalSingle10,"white");
			}
			else {
				InvisibleMedal (medalSingle10, "black");
			}
		}
		if (thisSetS [1] == 11)
		{
			medalSingle11.SetActive(true);
			TranslateMedalsTexts("single", 11);

			if (IsMedalOwned("single", 11))
			{
				InvisibleMedal(medalSingle11,"white");
			}
			else {
				InvisibleMedal (medalSingle11, "black");
			}
		}
		if (thisSetS [2] == 12)
		{
			medalSingle12.SetActive(true);
			TranslateMedalsTexts("single", 12);

			if (IsMedalOwned("single", 12))
			{
				InvisibleMedal(medalSingle12,"white");
			}
			else {
				InvisibleMedal (medalSingle12, "black");
			}
		}
		if (thisSetS [0] == 13)
		{
			medalSingle13.SetActive(true);
			TranslateMedalsTexts("single", 13);

			if (IsMedalOwned("single", 13))
			{
				InvisibleMedal(medalSingle13,"white");
			}
			else {
				InvisibleMedal (medalSingle13, "black");
			}
		}
		if (thisSetS [1] == 14)
		{
			medalSingle14.SetActive(true);
			TranslateMedalsTexts("single", 14);

			if (IsMedalOwned("single", 14))
			{
				InvisibleMedal(medalSingle14,"white");
			}
			else {
				InvisibleMedal (medalSingle14, "black");
			}
		}
		if (thisSetS [2] == 15)
		{
			medalSingle15.SetActive(true);
			TranslateMedalsTexts("single", 15);

			if (IsMedalOwned("single", 15))
			{
				InvisibleMedal(medalSingle15,"white");
			}
			else {
				InvisibleMedal (medalSingle15, "black");
			}
		}
		if (thisSetS [0] == 16)
		{
			medalSingle16.SetActive(true);
			TranslateMedalsTexts("single", 16);

			if (IsMedalOwned("single", 16))
			{
				InvisibleMedal(medalSingle16,"white");
			}
			else {
				InvisibleMedal (medalSingle16, "black");
			}
		}
		if (thisSetS [1] == 17)
		{
			medalSingle17.SetActive(true);
			TranslateMedalsTexts("single", 17);

			if (IsMedalOwned("single", 17))
			{
				InvisibleMedal(medalSingle17,"white");
			}
			else {
				InvisibleMedal (medalSingle17, "black");
			}
		}
		if (thisSetS [2] == 18)
		{
			medalSingle18.SetActive(true);
			TranslateMedalsTexts("single", 18);

			if (IsMedalOwned("single", 18))
			{
				InvisibleMedal(medalSingle18,"white");
			}
			else {
				InvisibleMedal (medalSingle18, "black");
			}
		}
		if (thisSetS [0] == 19)
		{
			medalSingle19.SetActive(true);
			TranslateMedalsTexts("single", 19);

			if (IsMedalOwned("single", 19))
			{
				InvisibleMedal(medalSingle19,"white");
			}
			else {
				InvisibleMedal (medalSingle19, "black");
			}
		}
		if (thisSetS [1] == 20)
		{
			medalSingle20.SetActive(true);
			TranslateMedalsTexts("single", 20);

			if (IsMedalOwned("single", 20))
			{
				InvisibleMedal(medalSingle20,"white");
			}
			else {
				InvisibleMedal (medalSingle20, "black");
			}
		}
		if (thisSetS [2] == 21)
		{
			medalSingle21.SetActive(true);
			TranslateMedalsTexts("single", 21);

			if (IsMedalOwned("single", 21))
			{
				InvisibleMedal(medalSingle21,"white");
			}
			else {
				InvisibleMedal (medalSingle21, "black");
			}
		}

		if (thisSetI [0] == 1)
		{
			medalIncrement01.SetActive(true);
			TranslateMedalsTexts("incremental", 1);

			if (IsMedalOwned("incremental", 1))
			{
				InvisibleMedal(medalIncrement01,"white");
			}
			else {
				InvisibleMedal (medalIncrement01, "black");
			}
		}
		if (thisSetI [1] == 2)
		{
			medalIncrement02.SetActive(true);
			TranslateMedalsTexts("incremental", 2);

			if (IsMedalOwned("incremental", 2))
			{
				InvisibleMedal(medalIncrement02,"white");
			}
			else {
				InvisibleMedal (medalIncrement02, "black");
			}
		}
		if (thisSetI [2] == 3)
		{
			medalIncrement03.SetActive(true);
			TranslateMedalsTexts("incremental", 3);

			if (IsMedalOwned("incremental", 3))
			{
				InvisibleMedal(medalIncrement03,"white");
			}
			else {
				InvisibleMedal (medalIncrement03, "black");
			}
		}
		if (thisSetI [0] == 4)
		{
			medalIncrement04.SetActive(true);
			TranslateMedalsTexts("incremental", 4);

			if (IsMedalOwned("incremental", 4))
			{
				InvisibleMedal(medalIncrement04,"white");
			}
			else {
				InvisibleMedal (medalIncrement04, "black");
			}
		}
		if (thisSetI [1] == 5)
		{
			medalIncrement05.SetActive(true);
			TranslateMedalsTexts("incremental", 5);

			if (IsMedalOwned("incremental", 5))
			{
				InvisibleMedal(medalIncrement05,"white");
			}
			else {
				InvisibleMedal (medalIncrement05, "black");
			}
		}
		if (thisSetI [2] == 6)
		{
			medalIncrement06.SetActive(true);
			TranslateMedalsTexts("incremental", 6);

			if (IsMedalOwned("incremental", 6))
			{
				InvisibleMedal(medalIncrement06,"white");
			}
			else {
				InvisibleMedal (medalIncrement06, "black");
			}
		}
		if (thisSetI [0] == 7)
		{
			medalIncrement07.SetActive(true);
			TranslateMedalsTexts("incremental", 7);

			if (IsMedalOwned("incremental", 7))
			{
				InvisibleMedal(medalIncrement07,"white");
			}
			else {
				InvisibleMedal (medalIncrement07, "black");
			}
		}
		if (thisSetI [1] == 8)
		{
			medalIncrement08.SetActive(true);
			TranslateMedalsTexts("incremental", 8);

			if (IsMedalOwned("incremental", 8))
			{
				InvisibleMedal(medalIncrement08,"white");
			}
			else {
				InvisibleMedal (medalIncrement08, "black");
			}
		}
		if (thisSetI [2] == 9)
		{
			medalIncrement09.SetActive(true);
			TranslateMedalsTexts("incremental", 9);

			if (IsMedalOwned("incremental", 9))
			{
				InvisibleMedal(medalIncrement09,"white");
			}
			else {
				InvisibleMedal (medalIncrement09, "black");
			}
		}
		if (thisSetI [0] == 10)
		{
			medalIncrement10.SetActive(true);
			TranslateMedalsTexts("incremental", 10);

			if (IsMedalOwned("incremental", 10))
			{
				InvisibleMedal(medalIncrement10,"white");
			}
			else {
				InvisibleMedal (medalIncrement10, "black");
			}
		}
		if (thisSetI [1] == 11)
		{
			medalIncrement11.SetActive(true);
			TranslateMedalsTexts("incremental", 11);

			if (IsMedalOwned("incremental", 11))
			{
				InvisibleMedal(medalIncrement11,"white");
			}
			else {
				InvisibleMedal (medalIncrement11, "black");
			}
		}
		if (thisSetI [2] == 12)
		{
			medalIncrement12.SetActive(true);
			TranslateMedalsTexts("incremental", 12);

			if (IsMedalOwned("incremental", 12))
			{
				InvisibleMedal(medalIncrement12,"white");
			}
			else {
				InvisibleMedal (medalIncrement12, "black");
			}
		}
		if (thisSetI [0] == 13)
		{
			medalIncrement13.SetActive(true);
			TranslateMedalsTexts("incremental", 13);

			if (IsMedalOwned("incremental", 13))
			{
				InvisibleMedal(medalIncrement13,"white");
			}
			else {
				InvisibleMedal (medalIncrement13, "black");
			}
		}
		if (thisSetI [1] == 14)
		{
			medalIncrement14.SetActive(true);
			TranslateMedalsTexts("incremental", 14);

			if (IsMedalOwned("incremental", 14))
			{
				InvisibleMedal(medalIncrement14,"white");
			}
			else {
				InvisibleMedal (medalIncrement14, "black");
			}
		}
		if (thisSetI [2] == 15)
		{
			medalIncrement15.SetActive(true);
			TranslateMedalsTexts("incremental", 15);

			if (IsMedalOwned("incremental", 15))
			{
				InvisibleMedal(medalIncrement15,"white");
			}
			else {
				InvisibleMedal (medalIncrement15, "black");
			}
		}
		if (thisSetI [0] == 16)
		{
			medalIncrement16.SetActive(true);
			TranslateMedalsTexts("incremental", 16);

			if (IsMedalOwned("incremental", 16))
			{
				InvisibleMedal(medalIncrement16,"white");
			}
			else {
				InvisibleMedal (medalIncrement16, "black");
			}
		}
		if (thisSetI [1] == 17)
		{
			medalIncrement17.SetActive(true);
			TranslateMedalsTexts("incremental", 17);

			if (IsMedalOwned("incremental", 17))
			{
				InvisibleMedal(medalIncrement17,"white");
			}
			else {
				InvisibleMedal (medalIncrement17, "black");
			}
		}
		if (thisSetI [2] == 18)
		{
			medalIncrement18.SetActive(true);
			TranslateMedalsTexts("incremental", 18);

			if (IsMedalOwned("incremental", 18))
			{
				InvisibleMedal(medalIncrement18,"white");
			}
			else {
				InvisibleMedal (medalIncrement18, "black");
			}
		}
		if (thisSetI [0] == 19)
		{
			medalIncrement19.SetActive(true);
			TranslateMedalsTexts("incremental", 19);

			if (IsMedalOwned("incremental", 19))
			{
				InvisibleMedal(medalIncrement19,"white");
			}
			else {
				InvisibleMedal (medalIncrement19, "black");
			}
		}
		if (thisSetI [1] == 20)
		{
			medalIncrement20.SetActive(true);
			TranslateMedalsTexts("incremental", 20);

			if (IsMedalOwned("incremental", 20))
			{
				InvisibleMedal(medalIncrement20,"white");
			}
			else {
				InvisibleMedal (medalIncrement20, "black");
			}
		}
		if (thisSetI [2] == 21)
		{
			medalIncrement21.SetActive(true);
			TranslateMedalsTexts("incremental", 21);

			if (IsMedalOwned("incremental", 21))
			{
				InvisibleMedal(medalIncrement21,"white");
			}
			else {
				InvisibleMedal (medalIncrement21, "black");
			}
		}
	}

	/// <summary>
	/// Toggles only the child at index 1 of a medal: "black" hides it, "white" shows it and any
	/// other string does nothing. The medal must have at least two children, or GetChild throws.
	/// </summary>
	public void InvisibleMedal(GameObject medal, string color)
	{
		if(color == "black")
		{
			medal.transform.GetChild(1).gameObject.SetActive(false);
		}
		if(color == "white")
		{
			medal.transform.GetChild(1).gameObject.SetActive(true);
		}
	}
}
