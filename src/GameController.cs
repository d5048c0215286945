using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Keeps the state of one battle on the object "Game Controller" (tag GameController, with
/// CameraShake beside it): score, kills and the per-battle counters, the HUD texts, Dogtags,
/// pause, game over, mission victory, crate rewards and the totals banked at the end.
/// </summary>
public class GameController : MonoBehaviour {

	// Per-battle counters, read by Battle_Medals_manager, Campaign_Manager and HP1.
	public int score;
	public int tanksDestroyed;
	public int waveCounter;
	public int astrikeCounter;
	public int trapsCounter;
	public int minesCounter;
	public int ammo75mmCounter;
	public int ammoapCounter;
	public int repairCounter;
	public int flamesdeathCounter;
	public int damagedByHESHell;
	public int bonusCratesIG;
	public int supportCratesIG;
	int ammoHECounter;
	int ammoFlameCounter;

	// pause is raised by the Back key and cleared by the pause menu, which also sets unpaused.
	// inPause stays up one frame longer, so the tap that closes the menu does not fire a gun.
	public bool pause;
	public bool inPause;
	public bool unpaused;
	public bool stopTanks;
	public bool victory;
	bool gameOver;
	bool totalsBanked;

	public string sceneName;
	public string language;
	public string activeGun = "Default75mm";
	public AudioSource[] sounds;

	public Text scoreText;
	public Text hitpointsText;
	public Text dogtagsText;
	public Text tankAmmoText;
	// Menus wait off screen and are shown by moving them to y = 0.
	public GameObject pauseMenu;
	public GameObject gameOverMenu;
	public GameObject victoryMenu;
	Vector3 pauseMenuPosition;
	// HUD buttons switched by SetIconsActive / SetIconsInactive.
	public Button[] icons = new Button[0];
	// Support buttons that a support crate refills.
	public Button airstrikeButton;
	public Button repairButton;
	public Button trapsButton;
	// A used support button fills again during the fight "after some scoring or destruction" (the tutorial):
	// the repair by points, the trap and the airstrike by kills, as many as the rank's abilities list
	// (Abilities.cs, the first number of repair, trap and airstrike), counted from the button's use.
	public GameObject rankClass;
	int[] repairCycle = {500, 500, 400, 400, 400, 300, 300, 300, 300, 300, 300, 200, 200, 200, 200, 100, 100, 100};
	int[] trapCycle = {6, 5, 4, 4, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 2, 2, 2};
	int[] airstrikeCycle = {8, 7, 7, 6, 6, 6, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 4, 4};
	int repairProgress, trapProgress, airstrikeProgress;
	public AirstrikeIco_Signal_scrpt airstrikeSignal;
	public HPIco_Signal_scrpt hpSignal;
	public TrapIco_Signal_scrpt trapSignal;
	public HEIco_Signal_scrpt heSignal;
	public DogtagIco_Signal_scrpt dogtagSignal;
	public GameObject supportCrate;
	public GameObject heBarrage;
	public GameObject mine;
	public Battle_Medals_manager medalsManager;
	bool hudReady;

	void Awake () {
		sounds = GetComponents<AudioSource>();
	}

	void Start () {
		sceneName = SceneManager.GetActiveScene().name;
		language = PlayerPrefs.GetString("language");
		Time.timeScale = 1f;
		if (pauseMenu != null) {
			pauseMenuPosition = pauseMenu.transform.position;
		}
		scoreText.text = "" + score;
		UpdateDogtags(PlayerPrefs.GetInt("Dogtags"));
	}

	void Update () {
		// The train sets its hitpoints in its own Start, so the HUD reads them on the first frame.
		if (!hudReady) {
			hudReady = true;
			hitpointsText.text = "" + GameObject.Find("Armored Train").GetComponent<Train_Move_sc>().hitpoints;
		}

		if (Input.GetKeyDown("escape") && !gameOver && !victory) {
			pause = true;
		}

		if (inPause && !pause && !unpaused) {
			inPause = false;
		}

		if (pause && !inPause) {
			inPause = true;
			stopTanks = true;
			Time.timeScale = 0f;
			ShowMenu(pauseMenu);
			if (medalsManager != null) {
				medalsManager.PauseMedals();
			}
			GameObject campaign = GameObject.Find("Campaign Manager");
			if (campaign != null) {
				campaign.GetComponent<Campaign_Manager>().UpdatePauseMenu();
			}
		}

		if (unpaused) {
			unpaused = false;
			pause = false;
			stopTanks = false;
			Time.timeScale = 1f;
			if (pauseMenu != null) {
				pauseMenu.transform.position = pauseMenuPosition;
			}
			if (medalsManager != null) {
				medalsManager.HideMedals();
			}
		}

		if (sceneName.StartsWith("Op01M") && MissionGoal(sceneName)) {
			MissionVictory(sceneName);
		}
	}

	void ShowMenu (GameObject menu) {
		if (menu != null) {
			Vector3 position = menu.transform.position;
			position.y = 0;
			menu.transform.position = position;
		}
	}

	void CheckMedals () {
		if (medalsManager != null) {
			medalsManager.CheckMedals();
		}
	}

	void CheckIncMedals (string kind, int quantity) {
		if (medalsManager != null) {
			medalsManager.CheckIncMedals(kind, quantity);
		}
	}

	public void AddScore (int points) {
		score += points;
		scoreText.text = "" + score;
		repairProgress = FillSupport(repairButton, repairProgress + points, repairCycle);
		CheckIncMedals("score", points);
		CheckMedals();
	}

	/// <summary>
	/// Counts one event of a kind; the kinds are those of Battle_Medals_manager.CheckIncMedals,
	/// plus "wave" for each wave part. Traps are numbered by CountTraps, so "trapcall" only
	/// feeds the medals.
	/// </summary>
	public void Counter (string kind, int quantity) {
		if (kind == "wave") { waveCounter += quantity; }
		if (kind == "ammo75mm") { ammo75mmCounter += quantity; }
		if (kind == "ammoHE") { ammoHECounter += quantity; }
		if (kind == "ammoap") { ammoapCounter += quantity; }
		if (kind == "ammoFlame") { ammoFlameCounter += quantity; }
		if (kind == "astrike") { astrikeCounter += quantity; }
		if (kind == "repair") { repairCounter += quantity; }
		if (kind == "flamesdeath") { flamesdeathCounter += quantity; }
		CheckIncMedals(kind, quantity);
		CheckMedals();
	}

	public void TanksDestroyed (string vehicle, string destructedBy, List<string> causes) {
		tanksDestroyed++;
		trapProgress = FillSupport(trapsButton, trapProgress + 1, trapCycle);
		airstrikeProgress = FillSupport(airstrikeButton, airstrikeProgress + 1, airstrikeCycle);
		MissionKills(vehicle, destructedBy, causes);
		CheckIncMedals("destroyed", 1);
		CheckMedals();
	}

	public void DamagedByHE (string vehicle, string cause) {
		damagedByHESHell++;
		CheckMedals();
	}

	public int CountTraps () {
		trapsCounter++;
		CheckMedals();
		return trapsCounter;
	}

	public void CountMines () {
		minesCounter++;
		CheckMedals();
	}

	/// <summary>
	/// Shots fired this battle with all four guns.
	/// </summary>
	public int CountAllAmmo () {
		return ammo75mmCounter + ammoHECounter + ammoapCounter + ammoFlameCounter;
	}

	public void countDogtags (int change) {
		UpdateDogtags(PlayerPrefs.GetInt("Dogtags") + change);
	}

	public void UpdateDogtags (int dogtags) {
		PlayerPrefs.SetInt("Dogtags", dogtags);
		dogtagsText.text = "" + dogtags;
	}

	/// <summary>
	/// Shows the train's hitpoints; at 0 the battle is lost.
	/// </summary>
	public void UpdateHitpoints (int hitpoints) {
		hitpointsText.text = "" + hitpoints;
		if (hitpoints <= 0 && !gameOver && !victory) {
			gameOver = true;
			stopTanks = true;
			SetCrosshairs(false);
			SetIconsInactive();
			ShowMenu(gameOverMenu);
			GameObject campaign = GameObject.Find("Campaign Manager");
			if (campaign != null) {
				campaign.GetComponent<Campaign_Manager>().UpdateGOMenu();
			}
			CheckMedals();
			Totals();
		}
	}

	public void UpdateTankAmmo (int ammo) {
		tankAmmoText.text = "" + ammo;
	}

	/// <summary>
	/// Ends an Operation mission as won. The grade (MissionGrade) goes into the mission's own key,
	/// never lower than an earlier grade, and the next mission is unlocked.
	/// </summary>
	public void MissionVictory (string mission) {
		if (victory || gameOver) {
			return;
		}
		victory = true;
		stopTanks = true;
		ShowMenu(victoryMenu);
		SetCrosshairs(false);
		SetIconsInactive();
		sounds[24].Play();

		int grade = MissionGrade(mission);
		if (PlayerPrefs.GetInt(mission) < grade) {
			PlayerPrefs.SetInt(mission, grade);
		}
		// "Op01M01" unlocks "Op01M02", and so on.
		int number = int.Parse(mission.Substring(mission.Length - 2));
		string next = mission.Substring(0, mission.Length - 2) + (number + 1).ToString("00");
		if (PlayerPrefs.GetInt(next) == 0) {
			PlayerPrefs.SetInt(next, 1);
		}
		CheckMedals();
		Totals();
	}

	/// <summary>
	/// A crate picked by the crosshair gives Dogtags or ammunition, more for a stronger vehicle
	/// and twice as much from a rare crate (whose rare crate itself Ingame_RCrates adds).
	/// </summary>
	public void ChooseBonus (string vehicle, string rarity, Vector3 position) {
		bonusCratesIG++;
		CheckIncMedals("bcrate", 1);
		CheckMedals();
		int level = VehicleLevel(vehicle);
		if (rarity == "rare") {
			level = level * 2;
		}
		int roll = Random.Range(1, 5);
		if (roll == 1) {
			countDogtags(level);
			dogtagSignal.run = true;
			BattlefieldInfoManager.Instance.CreateBonusText("+" + level + " Dogtags", position);
		}
		if (roll == 2) {
			PlayerPrefs.SetInt("Ammo_HE", PlayerPrefs.GetInt("Ammo_HE") + 2 * level);
			BattlefieldInfoManager.Instance.CreateBonusText("+" + 2 * level + " HE Shells", position);
		}
		if (roll == 3) {
			PlayerPrefs.SetInt("Ammo_AP", PlayerPrefs.GetInt("Ammo_AP") + 10 * level);
			BattlefieldInfoManager.Instance.CreateBonusText("+" + 10 * level + " AP Ammo", position);
		}
		if (roll == 4) {
			PlayerPrefs.SetInt("Ammo_FT", PlayerPrefs.GetInt("Ammo_FT") + level);
			BattlefieldInfoManager.Instance.CreateBonusText("+" + level + " Flames", position);
		}
	}

	int VehicleLevel (string vehicle) {
		if (vehicle == "Pz3" || vehicle == "Blitz") { return 2; }
		if (vehicle == "Pz4" || vehicle == "Pz4_Op01M01" || vehicle == "SdKfz. 221") { return 3; }
		if (vehicle == "VK3001H") { return 4; }
		if (vehicle == "Panther") { return 5; }
		if (vehicle == "Tiger") { return 6; }
		return 1;
	}

	/// <summary>
	/// A support crate picked by the crosshair: refills one support button, calls an HE
	/// barrage on the circle, or drops a mine where the crate lay.
	/// </summary>
	public void ChooseSupport (Vector3 position) {
		supportCratesIG++;
		CheckIncMedals("scrate", 1);
		CheckMedals();
		int roll = Random.Range(1, 6);
		if (roll == 1) {
			Refill(airstrikeButton);
			airstrikeSignal.run = true;
			BattlefieldInfoManager.Instance.CreateBonusText("Airstrike ready!", position);
		}
		if (roll == 2) {
			Refill(repairButton);
			hpSignal.run = true;
			BattlefieldInfoManager.Instance.CreateBonusText("Repair ready!", position);
		}
		if (roll == 3) {
			Refill(trapsButton);
			trapSignal.run = true;
			BattlefieldInfoManager.Instance.CreateBonusText("Trap ready!", position);
		}
		if (roll == 4) {
			Instantiate(heBarrage, GameObject.Find("Armored Train").transform.position, Quaternion.identity);
			heSignal.run = true;
			CheckIncMedals("hesupport", 1);
			BattlefieldInfoManager.Instance.CreateBonusText("HE Barrage!", position);
		}
		if (roll == 5) {
			Instantiate(mine, position, Quaternion.identity);
			BattlefieldInfoManager.Instance.CreateBonusText("Mine dropped!", position);
		}
	}

	int FillSupport (Button button, int progress, int[] cycle) {
		// only a button emptied by its use fills; one switched off (SetIconsInactive) stays off
		if (button == null || button.interactable || button.GetComponent<Image>().fillAmount >= 1) {
			return 0;
		}
		int rank = rankClass.GetComponent<RankClass>().GetRankPosition();
		if (rank < 0 || rank > 17 || PlayerPrefs.GetInt("generalofarmies") != 0) {
			rank = 17;
		}
		button.GetComponent<Image>().fillAmount = Mathf.Min(1f, (float)progress / cycle[rank]);
		if (progress >= cycle[rank]) {
			Refill(button);
			return 0;
		}
		return progress;
	}

	void Refill (Button button) {
		button.interactable = true;
		button.GetComponent<Image>().fillAmount = 1;
	}

	/// <summary>
	/// Drops a support crate at a random point of the battlefield after a paid support call.
	/// </summary>
	public void SupportCrate () {
		// within the drop zone (y up to 2.5), where the crosshair can take it
		Vector3 position = new Vector3(Random.Range(-2.3f, 2.3f), Random.Range(-1f, 2.5f), -3f);
		Instantiate(supportCrate, position, Quaternion.identity);
	}

	public void SetCrosshairs (bool on) {
		GameObject circle = GameObject.Find("across_kruh");
		if (circle != null && circle.GetComponent<across_kruh_sc>() != null) {
			circle.GetComponent<across_kruh_sc>().canMove = on;
		}
		if (circle != null && circle.GetComponent<across_kruh_tutorial>() != null) {
			circle.GetComponent<across_kruh_tutorial>().canMove = on;
		}
		circle = GameObject.Find("Crosshair - Circle");
		if (circle != null) {
			circle.GetComponent<Crosshair_Circle>().canMove = on;
		}
	}

	public void SetIconsActive () {
		foreach (Button icon in icons) {
			icon.interactable = true;
		}
	}

	public void SetIconsInactive () {
		foreach (Button icon in icons) {
			icon.interactable = false;
		}
	}

	public void GunsDeactivation () {
		Train_Move_sc train = GameObject.Find("Armored Train").GetComponent<Train_Move_sc>();
		train.playerTrainCanon.GetComponent<CanonFire_sc>().canFire = false;
		train.playerHECanon.GetComponent<HECanon>().canFire = false;
		train.playerAP20mm.GetComponent<AP20mm>().canFire = false;
		train.playerFlamethrower.GetComponent<Flamethrower>().canFire = false;
	}

	/// <summary>
	/// Banks the battle once: score and kills are added to the lifetime totals, and the best
	/// battle is kept.
	/// </summary>
	public void Totals () {
		if (totalsBanked) {
			return;
		}
		totalsBanked = true;
		PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + score);
		PlayerPrefs.SetInt("TotalDestroyed", PlayerPrefs.GetInt("TotalDestroyed") + tanksDestroyed);
		if (score > PlayerPrefs.GetInt("GBHighScore")) {
			PlayerPrefs.SetInt("GBHighScore", score);
		}
		if (tanksDestroyed > PlayerPrefs.GetInt("GBMostDestroyed")) {
			PlayerPrefs.SetInt("GBMostDestroyed", tanksDestroyed);
		}
	}

	/// <summary>
	/// Leaving from the pause or end menu; a battle already banked is not banked again.
	/// </summary>
	public void PauseQuitTotals () {
		Totals();
	}

	// Operation First Fire: the kills that the missions' goals and grades count.
	int airstrikeKills, mineKills, apKills, flameKills, ammorackKills, vkMotorKills, tigerMotorKills;

	void MissionKills (string vehicle, string destructedBy, List<string> causes) {
		if (destructedBy == "Airstrike") { airstrikeKills++; }
		if (destructedBy == "mine") { mineKills++; }
		if (destructedBy == "AP20") { apKills++; }
		if (destructedBy == "Flames") { flameKills++; }
		if (causes.Exists(c => c.StartsWith(vehicle + "ammorack"))) { ammorackKills++; }
		if (vehicle == "VK3001H" && causes.Exists(c => c.StartsWith("VK3001Hmotor"))) { vkMotorKills++; }
		if (vehicle == "Tiger" && causes.Exists(c => c.StartsWith("Tigermotor"))) { tigerMotorKills++; }
	}

	/// <summary>
	/// The goal of each Operation First Fire mission, as its texts give it (pauText2). A platoon is
	/// the 4 tanks that the mission's spawner keeps on the field at most (in Op01M10 the 10 tanks
	/// that its perfect grade counts, so that its grades can be reached), a big platoon twice that,
	/// and lots of tanks the 31 of the spawner's first part. Op01M01 is won by its tank's retreat.
	/// </summary>
	bool MissionGoal (string mission) {
		switch (mission) {
			case "Op01M02": return tanksDestroyed >= 4;
			case "Op01M03": return tanksDestroyed >= 4;
			case "Op01M04": return airstrikeKills >= 10;
			case "Op01M05": return mineKills >= 2;
			case "Op01M06": return trapsCounter >= 10;
			case "Op01M07": return tanksDestroyed >= 8;
			case "Op01M08": return ammorackKills >= 10;
			case "Op01M09": return airstrikeKills >= 10 && damagedByHESHell >= 15;
			case "Op01M10": return tanksDestroyed >= 10;
			case "Op01M11": return tanksDestroyed >= 31;
			case "Op01M12": return tigerMotorKills >= 10;
		}
		return false;
	}

	/// <summary>
	/// The grade of a won mission: 2 poor (alive, pauText5), 3 average (pauText4), 4 perfect
	/// (pauText3). Undamaged is the train at its full hitpoints.
	/// </summary>
	int MissionGrade (string mission) {
		Train_Move_sc train = GameObject.Find("Armored Train").GetComponent<Train_Move_sc>();
		bool undamaged = train.hitpoints >= train.maxHitpoints;
		bool average = undamaged;
		bool perfect = undamaged;
		switch (mission) {
			case "Op01M01": perfect = undamaged && GameObject.FindGameObjectsWithTag("Trap").Length == 0; break;
			case "Op01M02": average = undamaged && ammorackKills >= 1; perfect = undamaged && ammorackKills >= 4; break;
			case "Op01M03": perfect = undamaged && damagedByHESHell >= 4; break;
			case "Op01M04": average = supportCratesIG >= 5; perfect = undamaged && supportCratesIG >= 5; break;
			case "Op01M05": average = supportCratesIG >= 6; perfect = undamaged && supportCratesIG >= 8; break;
			case "Op01M06": perfect = undamaged && tanksDestroyed >= 50; break;
			case "Op01M07": perfect = undamaged && vkMotorKills >= 2; break;
			case "Op01M08": perfect = undamaged && tanksDestroyed >= 60; break;
			case "Op01M09": perfect = undamaged && bonusCratesIG >= 15; break;
			case "Op01M10": average = apKills >= 6; perfect = undamaged && apKills >= 10; break;
			case "Op01M11": average = supportCratesIG >= 5; perfect = undamaged && supportCratesIG >= 10; break;
			case "Op01M12": average = flameKills >= 5; perfect = undamaged && flameKills >= 10; break;
		}
		return perfect ? 4 : average ? 3 : 2;
	}
}
