/*
 * Shows the Czech button label when the saved language preference is czech.
 */
using UnityEngine;
using UnityEngine.UI;

public class Battle_button_text : MonoBehaviour {
    void Start () {
        if (PlayerPrefs.GetString ("language") == "czech") {
            GetComponent<Text>().text = "BITVY";
        }
    }
}
