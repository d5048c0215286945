/*
 * Swaps the unlock banner for Czech wording when the saved "language" preference is "czech",
 * leaving other languages untouched.
 */
using UnityEngine;
using UnityEngine.UI;
public class BF_Unlocked : MonoBehaviour {
        public Text bfuText;
    string language;
    // Use this for initialization
    void Start () {
        language = PlayerPrefs.GetString("language");

        if(language == "czech")
        {
            bfuText.text = "NOVÁ BITVA ODEMKNUTA!";
        }
    }

}
