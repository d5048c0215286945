using UnityEngine;
using UnityEngine.UI;

public class Statistics_scrpt : MonoBehaviour {

	public Text highScoreText;
	public Text mostDestroyedText;

	/// <summary>
	/// Each frame shows the saved best score and most-destroyed count from PlayerPrefs, showing 0
	/// when a key is unset.
	/// </summary>
	void Update () {
		highScoreText.text = "Best Battle Score: " + PlayerPrefs.GetInt("GBHighScore", 0);
		mostDestroyedText.text = "Most Destroyed: " + PlayerPrefs.GetInt("GBMostDestroyed", 0);
	}
}
