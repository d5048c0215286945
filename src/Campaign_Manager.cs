/*
 * Runs the campaign side of a mission scene. Start finds the GameController, sets the current
 * campaign mission to 1, spawns that mission's prefab as a child and fills the pause panel.
 * CampaignText supplies every label: Czech or English by the controller's language, keyed by kind.
 * CmpMissionVictory fills and shows the victory panel. For "Cm01M01" it also judges the secondary
 * goal by remaining ammo and stores progress through ChangeMissionString in the "cmpgn01"
 * PlayerPrefs string. UpdateGOMenu raises gameOver, which the mission script checks before
 * declaring victory.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Text;

public class Campaign_Manager : MonoBehaviour {

	public GameController gameController;
	public GameObject bonusBox, simpleStar, doubleStar;
	public Text bonusText;

	/// <summary>
	/// Set only by UpdateGOMenu; once true, CmpMissionManager01 no longer reports victory.
	/// </summary>
	public bool gameOver;

	[Header ("Pause Menu Panel")] public GameObject pauseMenu;
	public Text pmTitle, pmBrief, pmGoal;

	[Header ("GameOver Menu Panel")] public GameObject GOMenu;
	public Text gomLose, gomTitle, gomBrief, gomGoal;

	[Header ("Victory Menu Panel")] public GameObject victoryMenu;
	public Text vmVictory, vmTitle, vmBrief, vmGoal;

	[Header ("Campaign Mission")]
	public GameObject cmission01;

	// Use this for initialization
	void Start () {
		GameObject gameMgr = GameObject.FindWithTag("GameController");
		if (gameMgr != null){
			gameController = gameMgr.GetComponent<GameController>();
		}
		if(gameMgr == null){ Debug.Log("Nemuzu najit objekt Game Controller!"); }
		
		// The key is written as 1 just before it is read, so the mission 1 prefab is always
		// spawned here.
		PlayerPrefs.SetInt ("cmpmission", 1);
		if (PlayerPrefs.GetInt ("cmpmission") == 1) {
			Instantiate(cmission01, transform);
		}
		UpdatePauseMenu ();
	}

	public void CmpMissionVictory (string mission){
		vmVictory.text = CampaignText ("victory");
		vmTitle.text = CampaignText ("title");
		vmBrief.text = CampaignText ("brief");

		Vector3 position = victoryMenu.transform.position;
		// Changes only y, leaving the panel's x and z as placed in the scene.
		position.y = 0;
		victoryMenu.transform.position = position;
		gameController.victory = true;
		gameController.SetCrosshairs (false);
		gameController.sounds [24].Play ();
		gameController.SetIconsInactive ();
		gameController.Totals ();
		if (mission == "Cm01M01") {
			bool bonus = false;

			string goal = CampaignText ("goal") + gameController.tanksDestroyed + "\n" +
				CampaignText ("primary") + ": " + CampaignText ("done") + "\n" +
				CampaignText ("secondary") + ": ";
			// At most one round left counts as meeting the secondary goal, which then earns the
			// two-star result.
			if (gameController.CountAllAmmo () <= 1) {
				goal += CampaignText ("done");
				bonus = true;
			} else {
				goal += CampaignText ("failed");
			}

			vmGoal.text = goal;

			//--- Change mision achievment...tested for mission 1
			// let's check how many stars player shoud get..
			ChangeMissionString (1, bonus);
		}
	}

	public void UpdatePauseMenu (){
		pmTitle.text = CampaignText ("title");
		pmBrief.text = CampaignText ("brief");
		pmGoal.text = CampaignText ("goal") + gameController.tanksDestroyed;
	}

	public void UpdateGOMenu (){
		gameOver = true;
		gomLose.text = CampaignText ("gameover");
		gomTitle.text = CampaignText ("title");
		gomBrief.text = CampaignText ("brief");
		gomGoal.text = CampaignText ("goal") + gameController.tanksDestroyed;
	}

	/// <summary>
	/// Returns mission 1 texts only; any other stored mission, or an unknown kind, yields "error".
	/// Any language other than "czech" gets English. "goal" ends in ": " so callers append the
	/// destroyed-tank count.
	/// </summary>
	public string CampaignText (string kind){
		if (PlayerPrefs.GetInt ("cmpmission") == 1) {
			if (gameController.language == "czech") {
				if (kind == "victory") {
					return "VÍTĚZSTVÍ!";	
				}else if (kind == "gameover") {
					return "PROHRA";	
				}else if (kind == "title") {
					return "KAMPAŇ - MISE 1";
				}else if (kind == "brief") {
					return "PRIMÁRNÍ CÍL: Znič 1x tank Pz38.\nSEKUNDÁRNÍ CÍL: Znič jej jedním výstřelem.";
				}else if (kind == "goal") {
					return "Pz38 zničeno: ";
				}else if (kind == "primary") {
					return "PRIMÁRNÍ CÍL";
				}else if (kind == "secondary") {
					return "SEKUNDÁRNÍ CÍL";
				}else if (kind == "done") {
					return "SPLNĚNO";
				}else if (kind == "failed") {
					return "NESPLNĚNO";
				}else{
					return "error";
				}
			}else{
				//anglicky vytah
				if (kind == "victory") {
					return "VICTORY!";		
				}else if (kind == "gameover") {
					return "GAME OVER";		
				}else if (kind == "title") {
					return "CAMPAIGN - MISSION 1";
				}else if (kind == "brief") {
					return "PRIMARY GOAL: Destroy 1x Pz38 tank.\nSECONDARY GOAL: Use just one shot.";
				}else if (kind == "goal") {
					return "Pz38 destroyed: ";
				}else if (kind == "primary") {
					return "PRIMARY GOAL";
				}else if (kind == "secondary") {
					return "SECONDARY GOAL";
				}else if (kind == "done") {
					return "DONE";
				}else if (kind == "failed") {
					return "FAILED";
				}else{
					return "error";
				}
			}
		}return "error";
	}

	/// <summary>
	/// Each character of "cmpgn01" is one mission's state, read by the campaigns menu as 0 locked,
	/// 1 open with pin, 2 one star, 3 two stars. Trace for "1000": with the secondary goal met it
	/// becomes "3100" and shows the double star; without it, "2100" and the simple star. A stored 2
	/// rises to 3 only with the secondary goal and unlocks nothing. A 3 or 0 stays unchanged. The
	/// string needs at least mission+2 characters when unlocking; an empty or missing key makes the
	/// index throw.
	/// </summary>
	public void ChangeMissionString (int mission, bool secondary){ //tested for mission 1
		string mString = PlayerPrefs.GetString ("cmpgn01");
		mission = mission - 1; //neboli pozice 0 = mise 1
		char m1;
		var builder = new StringBuilder (mString);
		mString = builder.ToString();
		m1 = mString[mission];
		if (m1 == '1' || m1 == '2') {
			if (secondary) {
				builder [mission] = '3';
				if(m1 == '1'){ //unlock next mission
					builder[mission + 1] = '1';
				}
				bonusBox.SetActive(true);
				doubleStar.SetActive (true);
			}
		} 
		if (m1 == '1' && !secondary) {
			builder[mission] = '2';
			builder[mission + 1] = '1';
			bonusBox.SetActive(true);
			simpleStar.SetActive (true);
		}
		mString = builder.ToString();
		PlayerPrefs.SetString ("cmpgn01", mString);
		print (PlayerPrefs.GetString ("cmpgn01"));
	}
}
