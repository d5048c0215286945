using UnityEngine;
using UnityEngine.UI;

public class Goas_bar : MonoBehaviour {

	public Text totalScore;

	// Update is called once per frame
	void Update () {
		// Refreshed every frame. Missing keys show as 0, e.g. "0 / 0".
		totalScore.text = string.Empty+PlayerPrefs.GetInt("TotalScore")+ " / "+ PlayerPrefs.GetInt("TotalDestroyed");
	}
}
