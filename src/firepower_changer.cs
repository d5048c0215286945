/*
 * Runs the ammo selection panel. Awake raises the stored 75mm ammo to at least 100, loads the four
 * ammo counts from PlayerPrefs and records where the four minus indicators start. While the static
 * firepowerIcons flag is set, Update rereads and displays the counts each frame. ChangeIcons
 * switches between the firepower and support-call panels. The four select methods each set the
 * game controller's active gun, show only that gun's graphic and move the selection marker.
 */
using UnityEngine;
using UnityEngine.UI;

public class firepower_changer : MonoBehaviour {
	/// <summary>
	/// Static, so all instances share one value; the select methods below set
	/// gameController.activeGun, not this field.
	/// </summary>
	public static string activeGun = "Default75mm";
	//Minus Interface
	public GameObject minusDT_hp;
	public GameObject minusDT_he;
	public GameObject minusDT_tr;
	public GameObject minusDT_as;
	
	private Vector3 minusDTPosition_hp;
	private Vector3 minusDTScale_hp;
	private Vector3 minusDTPosition_he;
	private Vector3 minusDTScale_he;
	private Vector3 minusDTPosition_tr;
	private Vector3 minusDTScale_tr;
	private Vector3 minusDTPosition_as;
	private Vector3 minusDTScale_as;
	//To Game Control
	public int ammo_75;
	public int ammo_HE;
	public int ammo_AP;
	public int ammo_FT;
	public Text ammo_75_counter;
	public Text ammo_HE_counter;
	public Text ammo_AP_counter;
	public Text ammo_FT_counter;
	/// <summary>
	/// Static, so the panel state is shared across instances and stays false until ChangeIcons
	/// first runs.
	/// </summary>
	public static bool firepowerIcons;
	public GameObject firepowers;
	public GameObject supportCalls;
	public GameObject soundsFXObject;
	public AudioSource[] sounds;
	
	public GameObject default75mm;
	public GameObject hEShells;
	public GameObject armorPiercing;
	public GameObject flamethrower;
	public GameObject fPSelected;
	private GameController gameController;

	void Awake () {
		// GetInt returns 0 for a missing key, so a new player starts with 100 75mm shells; any
		// higher stored count is kept.
		if(PlayerPrefs.GetInt("Ammo_75") < 100){
			PlayerPrefs.SetInt("Ammo_75", 100);
		}
		ammo_75 = PlayerPrefs.GetInt("Ammo_75", 0);
		ammo_HE  = PlayerPrefs.GetInt("Ammo_HE", 0);
		ammo_AP  = PlayerPrefs.GetInt("Ammo_AP", 0);
		ammo_FT  = PlayerPrefs.GetInt("Ammo_FT", 0);
		
		// Starting local placement of each indicator, put back by ChangeIcons when the firepower
		// panel closes.
		minusDTPosition_hp = minusDT_hp.transform.localPosition;
		minusDTScale_hp = minusDT_hp.transform.localScale;
		minusDTPosition_he = minusDT_he.transform.localPosition;
		minusDTScale_he = minusDT_he.transform.localScale;
		minusDTPosition_tr = minusDT_tr.transform.localPosition;
		minusDTScale_tr = minusDT_tr.transform.localScale;
		minusDTPosition_as = minusDT_as.transform.localPosition;
		minusDTScale_as = minusDT_as.transform.localScale;
	}


	void Start () {
		GameObject gameControllerObject = GameObject.FindWithTag ("GameController");
		if (gameControllerObject != null)
		{
			gameController = gameControllerObject.GetComponent <GameController>();
		}
		if (gameControllerObject == null)
		{
			Debug.Log ("Nemuzu najit objekt Game Controller!");
		}
		// Indices 5 and 6 are played below, so the sound object needs at least seven AudioSources.
		sounds = soundsFXObject.GetComponents<AudioSource>();
	}
	
	void Update () {
		if(firepowerIcons == true){
			// Counts are reread every frame, so values saved to PlayerPrefs elsewhere show up
			// immediately.
			ammo_75 = PlayerPrefs.GetInt("Ammo_75");
			ammo_HE  = PlayerPrefs.GetInt("Ammo_HE");
			ammo_AP  = PlayerPrefs.GetInt("Ammo_AP");
			ammo_FT  = PlayerPrefs.GetInt("Ammo_FT");
			
			// Example: 1000 is shown as 1000, while 1001 or more is shown as 1000+.
			if(ammo_75 < 1001){
				ammo_75_counter.text = "" + PlayerPrefs.GetInt("Ammo_75");
			}else{
				ammo_75_counter.text = "1000+";
			}
			
			if(ammo_HE < 1001){
				ammo_HE_counter.text = "" + PlayerPrefs.GetInt("Ammo_HE");
			}else{
				ammo_HE_counter.text = "1000+";
			}
			if(ammo_AP < 1001){
				ammo_AP_counter.text = "" + PlayerPrefs.GetInt("Ammo_AP");
			}else{
				ammo_AP_counter.text = "1000+";
			}

			if(ammo_FT < 1001){
				ammo_FT_counter.text = "" + PlayerPrefs.GetInt("Ammo_FT");
			}else{
				ammo_FT_counter.text = "1000+";
			}
		}

	}
	
	public void ChangeIcons(){
		// Each call flips the panel: one call shows the firepowers, the next brings the support
		// calls back.
		if(firepowerIcons == false){
			firepowers.SetActive(true);
			supportCalls.SetActive(false);
			firepowerIcons=true;
		}else{
			firepowers.SetActive(false);
			supportCalls.SetActive(true);
			firepowerIcons=false;
			
			// Puts each indicator back at the position and scale recorded in Awake.
			minusDT_hp.transform.localPosition = minusDTPosition_hp;
			minusDT_hp.transform.localScale = minusDTScale_hp;
			minusDT_he.transform.localPosition = minusDTPosition_he;
			minusDT_he.transform.localScale = minusDTScale_he;
			minusDT_tr.transform.localPosition = minusDTPosition_tr;
			minusDT_tr.transform.localScale = minusDTScale_tr;
			minusDT_as.transform.localPosition = minusDTPosition_as;
			minusDT_as.transform.localScale = minusDTScale_as;
		}
		sounds[6].Play();
	}
	
	public void Default75mm(){
		// Writes the gun name onto the game controller; ArmorPiercing writes AP20mm rather than
		// its own method name.
		gameController.activeGun = "Default75mm";
		
		default75mm.SetActive(true);
		hEShells.SetActive(false);
		armorPiercing.SetActive(false);
		flamethrower.SetActive(false);
		sounds[5].Play();
		// GameObject.Find only returns active objects, so the icon named Standard Ammo must be
		// active and named exactly that when this is clicked.
		fPSelected.transform.position = GameObject.Find("Standard Ammo").transform.position;
	}
	
	public void HEShells(){
		gameController.activeGun = "HEShells";

		default75mm.SetActive(false);
		hEShells.SetActive(true);
		armorPiercing.SetActive(false);
		flamethrower.SetActive(false);
		sounds[5].Play();
		fPSelected.transform.position = GameObject.Find("HE Shells").transform.position;
	}
	
	public void ArmorPiercing(){
		gameController.activeGun = "AP20mm";	

		default75mm.SetActive(false);
		hEShells.SetActive(false);
		armorPiercing.SetActive(true);
		flamethrower.SetActive(false);
		sounds[5].Play();
		fPSelected.transform.position = GameObject.Find("Armor Pearcing").transform.position;
	}
	
	public void Flamethrower(){
		gameController.activeGun = "Flamethrower";

		default75mm.SetActive(false);
		hEShells.SetActive(false);
		armorPiercing.SetActive(false);
		flamethrower.SetActive(true);
		sounds[5].Play();
		fPSelected.transform.position = GameObject.Find("Flamethrower ICO").transform.position;
	}
}
