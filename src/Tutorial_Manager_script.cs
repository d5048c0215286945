/*
 * Drives a scripted tutorial mission as a step counter advanced from Update. Start picks Czech
 * texts when the stored language is "czech" (otherwise the texts are left as they are), sets step
 * 1 and finds the GameController by tag. Each frame, Update counts the objects tagged Tank, Trap
 * and 75mm and checks for victory first. It then runs the block for the current step: once that
 * block's condition holds, it plays a cue, swaps the hint text, moves the pointing finger and
 * raises steps by one. Steps 1, 2 and 7 wait on aiming and need stepInProgress to be false, and
 * nothing in this class sets it false. SetTextVisibility toggles the info box.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tutorial_Manager_script : MonoBehaviour {
    public GameObject tutAstrike;
	/// <summary>
	/// Cleared by the first SetTextVisibility call, so tutAstrike is copied into the scene only
	/// once.
	/// </summary>
	public bool aStrike = true;
	public Text goText1;
	public Text tutText1;
	public Text tutText2;
	public Text vicText1;
	public Text vicText2;
	public GameObject battlefield;
	public GameObject railroad;
	/// <summary>
	/// Read once in Start. PlayerPrefs returns an empty string for a missing key, which takes the
	/// English branches.
	/// </summary>
	string language;
	public GameObject tutorialInfo;
	public Text tutorialText;
	public GameObject infoboxPos1;
	public GameObject infoboxPos2;
	public GameObject victoryMenu;
	/// <summary>
	/// Latches the victory block so it runs once, even though its enemy check repeats every frame.
	/// </summary>
	bool victory;
	public GameObject tutorTank01;
	public GameObject tutorTank02;
	public GameObject playerTrain;
	public GameObject aimCircle;
	public GameObject aimCross;
	GameController gameController;
	public GameObject finger;
	/// <summary>
	/// Captured in Start before the finger moves to step 1, and restored at step 8.
	/// </summary>
	public Vector3 fingerStartPosition;
	public GameObject tutorialStep01;
	public GameObject tutorialStep02;
	public GameObject tutorialStep03;
	public GameObject tutorialStep04;
	public GameObject tutorialStep05;
	public GameObject tutorialStep06;
	public GameObject tutorialStep07;
	public GameObject tutorialStep08;

	/// <summary>
	/// Current tutorial step: steps 1 to 9 each have a block in Update, 10 waits for victory, and
	/// 11 is set on victory and matches no block.
	/// </summary>
	public int steps;
	/// <summary>
	/// Set true on each step change from 1 to 8. The aiming steps 1, 2 and 7 only advance once it
	/// is false, and no code in this class sets it false.
	/// </summary>
	public bool stepInProgress;

	void Start () {
		language = PlayerPrefs.GetString ("language");
		if (language == "czech") {
			tutorialText.text = "Vítejte ve výcvikové misi.\nTapni na blikající ikonu otisku prstu.\nTapni a sleduj jak se kruh přemístí\na jak obrněný vlak zareaguje\nna změnu polohy záměrného kříže.";
			goText1.text = "NEÚSPĚCH";
			tutText1.text = "VÝCVIK";
			tutText2.text = "Tip: Výcvikovou misi lze vypnout v hlavním menu hry v menu nastavení.";
			vicText1.text = "VÍTĚZSTVÍ!";
			vicText2.text = "Výcvik je kompletní a splněný.\nMůžes ho kdykoliv zapnout v menu nastavení.";
		}
		steps = 1;
		stepInProgress = true;
		// The GameController is looked up only here, and Update uses it every frame, so the tagged
		// object must exist when Start runs.
		GameObject gameControllerObject = GameObject.FindWithTag ("GameController");
		if (gameControllerObject != null)
		{
			gameController = gameControllerObject.GetComponent <GameController>();
		}
		if (gameControllerObject == null)
		{
			Debug.Log ("Nemuzu najit objekt Game Controller!");
		}
		// Remember the finger's scene position first, since the next line moves it onto the step 1
		// target.
		fingerStartPosition = finger.transform.position;
		finger.transform.position = tutorialStep01.transform.position;

		tutorialInfo.transform.position = infoboxPos1.transform.position;

	}
		


	void Update () {
		// These searches run every frame; the counts of objects tagged Tank, Trap and 75mm drive
		// victory and steps 3, 8 and 9.
		GameObject[] numberOfEnemies = GameObject.FindGameObjectsWithTag ("Tank");
		GameObject[] numberOfTraps = GameObject.FindGameObjectsWithTag ("Trap");
        GameObject[] enemyWrecks = GameObject.FindGameObjectsWithTag("75mm");
		// Victory needs no Tank-tagged objects left and the train's tankBreached flag false. It
		// can fire at any step, and its steps = 11 keeps every step block below from running.
		if (!victory && numberOfEnemies.Length == 0 && !playerTrain.GetComponent<Train_Move_sc>().tankBreached) {
			
			Vector3 victoryMenuPos = victoryMenu.transform.position;
			// Only y changes: the menu keeps its x and z and moves to y 0.
			victoryMenuPos.y = 0;
			victoryMenu.transform.position = victoryMenuPos;
			victory = true;
			// Persists 1 under the "Tutorial" key so the value survives restarts.
			PlayerPrefs.SetInt ("Tutorial", 1);
			gameController.SetIconsInactive ();
			gameController.GunsDeactivation ();
			if (language == "czech") {
				tutorialText.text = "Výborně, výcvik je u konce.\nJsi připraven pro bojové nasazení.";
			} else {
				tutorialText.text = "Great, tutorial is over.\nNow you are ready for fight.";
			}
			steps = 11;
		}
		if (steps == 1) {
			// Support icons are forced off every frame while step 1 waits.
			gameController.SetIconsInactive ();
			// Unity's Vector3 == allows a tiny tolerance, so this holds once the circle and cross
			// meet, not only on bit-exact equality.
			if (aimCircle.transform.position == aimCross.transform.position && stepInProgress == false) {
				gameController.sounds [15].Play ();
				if (language == "czech") {
					tutorialText.text = "Skvěle, vzal jsi bonusovou bednu.\nLokalizoval jsi ji pomocí záměrného kříže.\nBonusové bedny můžou obsahovat Dogtagy.\nNyní označ jiné místo na bojišti\n(zeleně ohraničená oblast).";
				} else {
					tutorialText.text = "Great, you taked the Bonus Crate.\nIt happened because the Cross localised\nthe Crate. Crates can contains Dogtags.\nNow mark the another place\non the Battlefield (Green Bounded Area).";
				}
				battlefield.SetActive (true);
				Debug.Log ("Vyborne, krok 1 hotov");
				finger.transform.position = tutorialStep02.transform.position;

				steps = 2;
				// Setting stepInProgress back to true with the step change keeps the step 2 block,
				// which reads the same aim condition, from firing in this same frame.
				stepInProgress = true;
			
			}


		}
		// Same aim match as step 1; the battlefield area shown at step 1 is hidden again here.
		if (steps == 2 && aimCircle.transform.position == aimCross.transform.position && stepInProgress == false) {
			gameController.sounds [15].Play ();
			battlefield.SetActive (false);
			if (language == "czech") {
				tutorialText.text = "Záměrný kříž sleduje polohu kruhu - zaměřuje.\nObrněný vlak následuje kříž - přemisťuje se.\nObrněný vlak jezdí pouze po kolejích.\nTeď zkus přivolat nějakou podporu.\nPodpora může poskytnout bednu s municí.";
			} else {
				tutorialText.text = "Nice, the Cross follows the Circle - Aiming.\nAnd your Train follows the Cross - Moving.\nBut Train can go just on the Railroad.\nNow let's use some support. The Support\ncalls can place crates with some support.";
			}
			Debug.Log ("Vyborne, krok 2 hotov");
			finger.transform.position = tutorialStep03.transform.position;
			// Found by name, so an object called Traps_ico with a Button must exist; enabling it
			// lets the player place traps for step 3.
			Button button = GameObject.Find ("Traps_ico").GetComponent<Button>();
			button.interactable = true;

			steps = 3;
			stepInProgress = true;

		} 
		// Advances once four or more Trap-tagged objects exist.
		if (steps == 3 && numberOfTraps.Length >= 4) {
			gameController.sounds [15].Play ();
			if (language == "czech") {
				tutorialText.text = "Výborně, umístil jsi zátaras v poloze kruhu.\nStálo to nějaké Dogtagy (vojenské známky).\nIkonami vespod přivoláš různou podporu.\nPodpora je dostupná během boje\nzískáním skóre nebo ničením vozidel.";
			} else {
				tutorialText.text = "Perfect, you placed the Tank trap on the circle.\nIt cost some Dogtags.\nIcons on bottom are named Support Calls.\nThese are activated during the fight\nafter some scoring or destruction.";
			}
			Debug.Log ("Vyborne, krok 3 hotov");
			finger.transform.position = tutorialStep04.transform.position;

			steps = 4;
			stepInProgress = true;
			// Icons come back on here after step 1 forced them off.
			gameController.SetIconsActive ();


		} 
		// Reads a static flag on firepower_changer, so no instance is needed.
		if (steps == 4 && firepower_changer.firepowerIcons == true) {
			gameController.sounds [15].Play ();
			// Locks the Hitpoints Counter button from this step on.
			Button button = GameObject.Find ("Hitpoints Counter").GetComponent<Button>();
			button.interactable = false;
			if (language == "czech") {
				tutorialText.text = "Ikona štítu zobrazuje odolnost vlaku.\nTapnutí na štít také přepína ikony dole.\nČyři druhy bojové podpory\na čtyři druhy různých zbraňových systémů.\nPřepni tapnutím na ikonu plamenometu.";
			} else {
				tutorialText.text = "The Shield indicates Train's hitpoints\nThe Shield is switching icons on bottom.\nFour icons with the Support calls\nand four icons of the Weapon systems.\nTap the Flamethrower icon.";
			}
			Debug.Log ("Vyborne, krok 4 hotov");
			finger.transform.position = tutorialStep05.transform.position;

			steps = 5;
			stepInProgress = true;

		} 
		// Gun names are compared as exact strings: step 5 needs "Flamethrower" and step 6 needs
		// "Default75mm". One value cannot be both, so these two steps never advance in the same
		// frame.
		if (steps == 5 && gameController.activeGun == "Flamethrower") {
			gameController.sounds [15].Play ();
			if (language == "czech") {
				tutorialText.text = "Nebo ne, zkusíme to jinak ...\nPřepni raději na standardní 75mm kanón.\nOstatní zbraňové systémy sám vyzkoušíš\nběhem bitev a plnění misí.";
			} else {
				tutorialText.text = "Or not ...\nSwitch to Standard 75mm canon rather.\nYou will discover other weapons\nduring Battles and Missions.";
			}
			Debug.Log ("Vyborne, krok 5 hotov");
			finger.transform.position = tutorialStep06.transform.position;

			steps = 6;
			stepInProgress = true;

		} 
		if (steps == 6 && gameController.activeGun == "Default75mm") {
			gameController.sounds [15].Play ();
			battlefield.SetActive (true);
			// alphaChange is set false on the area indicator for this second display of the
			// battlefield.
			battlefield.GetComponent<Area_indicator> ().alphaChange = false;
			if (language == "czech") {
				tutorialText.text = "Dobře, teď označ místo na bojišti\n(zeleně ohraničená oblast) kde stojí nepřítel.\nBude to místo, kam dopadnou naše granáty.";
			} else {
				tutorialText.text = "Great, now let's mark the place\non the Battlefield (Green Bounded Area)\nwhere the enemy waiting.\nIt will be the 75mm grenade dropzone.";
			}
			Debug.Log ("Vyborne, krok 6 hotov");
			finger.transform.position = tutorialStep07.transform.position;

			steps = 7;
			stepInProgress = true;
			gameController.SetIconsInactive ();



		} 
		// Third aim-based step: once the spot is marked, the railroad area replaces the
		// battlefield one.
		if (steps == 7 && aimCircle.transform.position == aimCross.transform.position && stepInProgress == false) {
			gameController.sounds [15].Play ();
			battlefield.SetActive (false);
			railroad.SetActive (true);
			if (language == "czech") {
				tutorialText.text = "Výborně, teď můžeš potvrdit výstřel.\nTapni na železnici (zeleně ohraničená oblast).\nTím dáš posádce vlaku povel k výstřelu.\nČas od času zkontroluj množství střeliva.";
			} else {
				tutorialText.text = "Perfect, now you can confirm shot.\nTap onto the Railroad (Green Bounded Area).\nIt will be command for your Train crew.\nCheck your amount of ammo time to time.";
			}
			Debug.Log ("Vyborne, krok 7 hotov");
			finger.transform.position = tutorialStep08.transform.position;
			// The train cannon's fire script and the Standard Ammo button are turned on only here,
			// so firing becomes possible from this step on.
			GameObject.Find ("TrainCanon").GetComponent<CanonFire_sc> ().enabled = true;
			Button button = GameObject.Find ("Standard Ammo").GetComponent<Button>();
			button.interactable = true;


			steps = 8;
			stepInProgress = true;

		} 
		// Any object tagged 75mm counts as a wreck here, so one such object is enough to advance.
		if (steps == 8 && enemyWrecks.Length > 0) {
			gameController.sounds [15].Play ();
			railroad.SetActive (false);
			if (language == "czech") {
				tutorialText.text = "Výtečně! Nepřátelské vozidlo je zapáleno.\nZanedlouho exploduje munice uvnitř tanku.";
			} else {
				tutorialText.text = "Nice one! Enemy vehicle is set on fire.\nWill explode in short time.";
			}
			Debug.Log ("Vyborne, krok 8 hotov");
			steps = 9;
			stepInProgress = true;
			// Icons are switched on and straight back off in the same frame, which leaves them
			// inactive.
			gameController.SetIconsActive ();
			finger.transform.position = fingerStartPosition;
			// Starts the first tutorial tank moving.
			tutorTank01.GetComponent<Pz38_Main_scrpt> ().tankOnMove = true;
			gameController.SetIconsInactive ();




		} 
		// Fewer than two Tank objects, for example tank 1 gone with tank 2 still present, moves
		// on; this step plays a different cue, sounds[3].
		if (steps == 9 && numberOfEnemies.Length < 2) {
			gameController.sounds [3].Play ();
			if (language == "czech") {
				tutorialText.text = "A je to! Nyní zkus bojovat sám ...\nA pamatuj!\nTapnutí na bojiště - přemístění a zaměření.\nTapnutí na železnici/vlak - povel k výstřelu!";
			} else {
				tutorialText.text = "Thats it! Now try fighting alone ...\nRemember!\nTap on Battlefield - Moving and Aiming.\nTap on Railroad - Command to Fire!";
			}
			Debug.Log ("Vyborne, krok 9 hotov");
			// Step 10 has no block, so from here only the victory check can end the tutorial, once
			// no Tank-tagged object is left.
			steps = 10;
			// The second tank is activated in full: its movement plus the turret and cannon
			// scripts in its children.
			tutorTank02.GetComponent<Pz38_Main_scrpt> ().tankOnMove = true;
			tutorTank02.GetComponentInChildren<Pz38_Turret_scrpt> ().enabled = true;
			tutorTank02.GetComponentInChildren<Pz38_Canon_scrpt> ().enabled = true;
		
		}
	}

	/// <summary>
	/// Shows or hides the info box according to show. The first call, either way, also spawns one
	/// copy of tutAstrike at the template's own position and rotation.
	/// </summary>
	public void SetTextVisibility(bool show) {
		if (show == true) {
			tutorialInfo.SetActive (true);
		}
		else {
			tutorialInfo.SetActive (false);
		}

        if (aStrike == true)
        {

            Instantiate(tutAstrike, tutAstrike.transform.position, tutAstrike.transform.rotation);
            aStrike = false;
        }
	}
}
