using UnityEngine;

public class MainMenu_Manager_sc : MonoBehaviour {

	public GameObject[] menus;//sub-menus, each named as ChangeMenu names it: main, options, rank, market, missions, campaign...

	void Start () {
		//a scene that wrote the "Menu" pref before loading the menu comes back to that sub-menu
		ChangeMenu (PlayerPrefs.GetString ("Menu", "main"));
		PlayerPrefs.SetString ("Menu", "main");
	}

	public void ChangeMenu (string menu) {
		foreach (GameObject subMenu in menus) {
			subMenu.SetActive (subMenu.name == menu);
		}
	}
}
