using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using System.Text;

public class Campaigns_Menu_Manager : MonoBehaviour {
	public GameObject[] missButtons;
	public string cmpMissString;
	public GameObject simpleStar, doubleStar, pin;

	void Start(){
		cmpMissString = PlayerPrefs.GetString ("cmpgn01");
		print (cmpMissString); //testovaci vypis...zjisteni jakou misi hrac uz proshel
		// Sorting by name ties button i to character i of the mission string, so names must sort
		// in mission order; string sorting puts "10" before "2".
		missButtons = GameObject.FindGameObjectsWithTag("cmpmissbutt").OrderBy(go=>go.name).ToArray();
		// The mission string needs at least one character per button or indexing throws; '0' or
		// any other character leaves the button as the scene set it.
		for (int i = 0; i < missButtons.Length; i++) {
			if (cmpMissString [i] == '0') {
				continue;
			} else if (cmpMissString [i] == '1') {
				missButtons[i].GetComponent<Button>().interactable = true;
				var color = missButtons [i].GetComponent<Image> ().color;
				color.a = 0f;//alpha je nula pro skryti behind pozadi nez se zjevi oranzova linka
				missButtons [i].GetComponent<Image> ().color = color;
				Instantiate(pin, missButtons[i].transform ); //pripni pin
			}else if (cmpMissString [i] == '2') {
				missButtons[i].GetComponent<Button>().interactable = true;
				var color = missButtons [i].GetComponent<Image> ().color;
				color.a = 0f;//alpha je nula pro skryti behind pozadi nez se zjevi oranzova linka
				missButtons [i].GetComponent<Image> ().color = color;
				Instantiate(simpleStar, missButtons[i].transform ); //pripni simple star
			}else if (cmpMissString [i] == '3') {
				missButtons[i].GetComponent<Button>().interactable = true;
				var color = missButtons [i].GetComponent<Image> ().color;
				color.a = 0f;//alpha je nula pro skryti behind pozadi nez se zjevi oranzova linka
				missButtons [i].GetComponent<Image> ().color = color;
				Instantiate(doubleStar, missButtons[i].transform ); //pripni double star
			}
		}
	}

	/// <summary>
	/// Sets every character to a random '0' to '3', since integer Range excludes 4; only the field
	/// changes, PlayerPrefs is not written.
	/// </summary>
	private void RandomizeMission(){
		var builder = new StringBuilder (cmpMissString);
		cmpMissString = builder.ToString();
		
		int rnd;
		for (int i = 0; i < cmpMissString.Length; i++) {
			rnd = Random.Range (0, 4);

			if (rnd == 0) {
				builder [i] = '0';
			}
			if (rnd == 1) {
				builder [i] = '1';
			}
			if (rnd == 2) {
				builder [i] = '2';
			}
			if (rnd == 3) {
				builder [i] = '3';
			}
		}
		cmpMissString = builder.ToString();
		print (cmpMissString);
	}
}
