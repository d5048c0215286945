using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unlocks later battle buttons from saved mission progress. A button stays locked unless its
/// mission key holds a value above 1; an unset key reads as 0 and keeps it locked.
/// </summary>
public class Battle_Menu_Manager : MonoBehaviour {
    public GameObject battleButton01; 
    public GameObject lockedButton01;
    public GameObject battleButton02;
    public GameObject lockedButton02;
    public GameObject battleButton03;
    public GameObject lockedButton03;
    public GameObject battleButton04;
    public GameObject lockedButton04;
    public GameObject battleButton05;
    public GameObject lockedButton05;
    public scene_loader loader;

    void Start() {
		// Battle 2 needs a value of at least 2 on this mission key; a value of exactly 1 does not
		// unlock it.
		if (PlayerPrefs.GetInt("Op01M04") > 1) {
			battleButton02.GetComponent<Button>().interactable = true;
			lockedButton02.SetActive(false);
		}
		if (PlayerPrefs.GetInt("Op01M08") > 1) {
			battleButton03.GetComponent<Button>().interactable = true;
			lockedButton03.SetActive(false);
		}
		if (PlayerPrefs.GetInt("Op01M12") > 1) {
			battleButton04.GetComponent<Button>().interactable = true;
			lockedButton04.SetActive(false);
        }

    }

    /// <summary>
    /// The handler of every battle button: stores its battlefield, 0 to 4, in "battle", which the
    /// battle scene reads to dress the battlefield, and loads the battle.
    /// </summary>
    public void StartBattle(int battle) {
        PlayerPrefs.SetInt("battle", battle);
        // while the tutorial is on (Tutorial 0, not yet played through), a battle starts with it
        loader.LoadScene(PlayerPrefs.GetInt("Tutorial") == 0 ? "Tutorial" : "WavesOT_Mission");
    }
}
