/*
 * Shows signalIco whenever either of two saved medal strings contains the character 1, rereading
 * both prefs every frame.
 */
using UnityEngine;

public class Untouched_medal_test : MonoBehaviour {
    public string incMedals;
    public string sngbMedals;
    public GameObject signalIco;




	void Start () {
        incMedals = PlayerPrefs.GetString("mdl_incrmtl");
        sngbMedals = PlayerPrefs.GetString("mdl_sngbatt");
    }

    void Update()
    {
        incMedals = PlayerPrefs.GetString("mdl_incrmtl");
        sngbMedals = PlayerPrefs.GetString("mdl_sngbatt");

        // A missing key reads as an empty string, which contains no 1 and so hides the icon.
        if (incMedals.Contains("1") || sngbMedals.Contains("1"))
        {
            signalIco.SetActive(true);
        }
        else
        {
            signalIco.SetActive(false);
        }

    }
}
