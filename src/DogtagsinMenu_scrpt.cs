using UnityEngine;
using UnityEngine.UI;

public class DogtagsinMenu_scrpt : MonoBehaviour {
	public Text dogtagsCounterText;
	// Update is called once per frame
	void Update () {
		// Reread each frame, so changes show at once; an unset key shows 0.
		dogtagsCounterText.text = string.Empty + PlayerPrefs.GetInt ("Dogtags");
	}
}
