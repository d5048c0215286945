/*
 * When "generalofarmies" is non-zero, hides the bonus icons and the rank progress objects and
 * shows barGOAS. GameObject.Find returns only active objects, so both named objects must be
 * present and active at Start.
 */
using UnityEngine;

public class Goas_switch : MonoBehaviour {

	public GameObject barGOAS;
	public GameObject bonusIcons;

	// Use this for initialization
	void Start () {
		if(PlayerPrefs.GetInt("generalofarmies") != 0){
			bonusIcons.SetActive(false);
			GameObject rankProgressBar = GameObject.Find("Rank Progress bar");
			rankProgressBar.SetActive(false);
			
			GameObject nextRankBadge = GameObject.Find("Next Rank Badge");
			nextRankBadge.SetActive(false);
			
			barGOAS.SetActive(true);
		}
	}
}
