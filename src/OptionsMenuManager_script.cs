/*
 * Runs the options menu. Each switch label is rebuilt from PlayerPrefs in Czech or English, and
 * each button handler flips its stored flag before refreshing its label. The tutorial and Google
 * Play labels are rebuilt every frame, so a change to their flags appears within a frame. The
 * music and purchase labels refresh only on Start or after their own handler runs. Escape returns
 * to the main menu through MainMenu_Manager_sc.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;
using UnityEngine.SocialPlatforms; 
using GooglePlayGames.BasicApi; 

public class OptionsMenuManager_script : MonoBehaviour {

	public GameObject languageMenu;

	public PlayGamesScript playGamesManager;
	public Text googlePlayConnection;
	public Text tutorialSwitchText, musicSwitchText, purchaseSwitchText;
	public Text credits;

	// Use this for initialization
	void Start () {
		GPGSButtonTextSwitch ();
		MusicButtonTextSwitch ();
		PurchaseButtonTextSwitch ();
		// The credits are replaced only for Czech; otherwise the Text keeps its existing content.
		if (PlayerPrefs.GetString ("language") == "czech") {
			credits.text = "VÝVOJ HRY\nKoncept, design, grafika, program atd. -Jan Novák.\nHudba - Petra Malá.\nZvukové efekty -freesound.org, freesfx.co.uk, Jan Novák.\nHlavní testeři -Karel Dvořák, Tomáš Černý.\nEXAMPLE STUDIO 2018";
		}
	}
	
	// Update is called once per frame
	void Update () {
		// A Tutorial value of 0 shows ON and any other value shows OFF. GetInt returns 0 for a
		// missing key, so a fresh install shows ON.
		if (PlayerPrefs.GetInt ("Tutorial") == 0) {
			if (PlayerPrefs.GetString ("language") == "czech") {
				tutorialSwitchText.text = "ZAPNUT";
			} else {
				tutorialSwitchText.text = "ON";
			}
		} else {
			if (PlayerPrefs.GetString ("language") == "czech") {
				tutorialSwitchText.text = "VYPNUT";
			} else {
				tutorialSwitchText.text = "OFF";
			}
		}
			

		GPGSButtonTextSwitch ();

		if (Input.GetKeyDown (KeyCode.Escape)) {
			GameObject.Find ("MainMenuManager").GetComponent<MainMenu_Manager_sc>().ChangeMenu ("main");
		}
	}

	public void LanguageSwitchMenu(){
		languageMenu.SetActive (true);
	}

	public void ExitLngMenu(){
		languageMenu.SetActive (false);
	}

	/// <summary>
	/// Any value other than "czech" is stored as english. The labels rebuilt in Update pick up the
	/// change on the next frame.
	/// </summary>
	public void SwitchLanguage(string language){
		if (language == "czech") {
			PlayerPrefs.SetString ("language", "czech");
		} else {
			PlayerPrefs.SetString ("language", "english");
		}
	}

	public void GPGSLog(){

		// GPGSLog 1 leads to sign-out and 0 to sign-in; any other value does nothing. This method
		// does not write GPGSLog itself, so the refresh below shows the flag as currently stored.
		if (PlayerPrefs.GetInt ("GPGSLog") == 1) {
			playGamesManager.SignOut ();

		} else if (PlayerPrefs.GetInt ("GPGSLog") == 0) {
			playGamesManager.SignIn ();
		}
	
		GPGSButtonTextSwitch ();
	}

	public void GPGSButtonTextSwitch(){
		if (PlayerPrefs.GetInt ("GPGSLog") == 1) {
			if (PlayerPrefs.GetString ("language") == "czech") {
				googlePlayConnection.text = "PŘIPOJEN";
			} else {
				googlePlayConnection.text = "CONNECTED";
			}

		} else {
			if (PlayerPrefs.GetString ("language") == "czech") {
				googlePlayConnection.text = "ODPOJEN";
			} else {
				googlePlayConnection.text = "DISCONNECTED";
			}
		}
	}

	public void MusicButtonTextSwitch(){
		if (PlayerPrefs.GetInt("music") == 1) {
			if (PlayerPrefs.GetString ("language") == "czech") {
				musicSwitchText.text = "ZAPNUTÁ";
			} else {
				musicSwitchText.text = "ON";
			}

		} else {
			if (PlayerPrefs.GetString ("language") == "czech") {
				musicSwitchText.text = "VYPNUTÁ";
			} else {
				musicSwitchText.text = "OFF";
			}
		}
	}

	public void PurchaseButtonTextSwitch(){
		// A single one of the three flags set to 1 is enough to show the purchased label.
		if (PlayerPrefs.GetInt("generalofarmies") == 1 ||  PlayerPrefs.GetInt("recruitsapper") == 1 ||
			PlayerPrefs.GetInt("additionalarmor") == 1) {
			if (PlayerPrefs.GetString ("language") == "czech") {
				purchaseSwitchText.text = "NAKOUPENO";
			} else {
				purchaseSwitchText.text = "PURCHASED";
			}

		} else {
			if (PlayerPrefs.GetString ("language") == "czech") {
				purchaseSwitchText.text = "NENAKOUPENO";
			} else {
				purchaseSwitchText.text = "UNPURCHASED";
			}
		}
	}

	public void PurchaseSwitch(){
		// The three flags are toggled as a group: if any is 1, all are cleared, otherwise all are
		// set, so after one call they always agree.
		if (PlayerPrefs.GetInt("generalofarmies") == 1 || PlayerPrefs.GetInt("recruitsapper") == 1 ||
		    PlayerPrefs.GetInt("additionalarmor") == 1) {

			PlayerPrefs.SetInt("generalofarmies", 0);
			PlayerPrefs.SetInt("recruitsapper", 0);
			PlayerPrefs.SetInt("additionalarmor", 0);

		} else {

			PlayerPrefs.SetInt("generalofarmies", 1);
			PlayerPrefs.SetInt("recruitsapper", 1);
			PlayerPrefs.SetInt("additionalarmor", 1);
		}

		PurchaseButtonTextSwitch ();

		PlayerPrefs.SetString ("Menu", "options");
	}
}
