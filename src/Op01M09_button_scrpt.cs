/*
 * Sets the visible state of one mission button from saved data. Start reads the PlayerPrefs
 * integer "Op01M09" and activates the one matching Op01M09 object: Locked at 0, Unlocked at 1,
 * Poor at 2, Average at 3 or Perfect at 4. It deactivates the remaining four. At 0 it also turns
 * off interaction on the attached Button.
 */
using UnityEngine;
using UnityEngine.UI;



public class Op01M09_button_scrpt: MonoBehaviour {
    void Start ()
    {
        // An unsaved key returns the default 0, so the button appears locked. Numbers outside 0 to
        // 4 hit none of the ifs and change nothing.
        int doneState = PlayerPrefs.GetInt("Op01M09", 0);
        // GameObject.Find locates only active objects, so each of the five must be active when
        // Start runs or SetActive throws on null.
        if (doneState == 0)
        {
            GameObject.Find("Op01M09_Locked").SetActive(true);
            GameObject.Find("Op01M09_Unlocked").SetActive(false);
            GameObject.Find("Op01M09_Poor").SetActive(false);
            GameObject.Find("Op01M09_Average").SetActive(false);
            GameObject.Find("Op01M09_Perfect").SetActive(false);
            // No branch sets interactable to true; states 1 to 4 keep the scene value.
            GetComponent<Button>().interactable = false;
        }
        if (doneState == 1)
        {
            GameObject.Find("Op01M09_Locked").SetActive(false);
            GameObject.Find("Op01M09_Unlocked").SetActive(true);
            GameObject.Find("Op01M09_Poor").SetActive(false);
            GameObject.Find("Op01M09_Average").SetActive(false);
            GameObject.Find("Op01M09_Perfect").SetActive(false);
        }
        if (doneState == 2)
        {
            GameObject.Find("Op01M09_Locked").SetActive(false);
            GameObject.Find("Op01M09_Unlocked").SetActive(false);
            GameObject.Find("Op01M09_Poor").SetActive(true);
            GameObject.Find("Op01M09_Average").SetActive(false);
            GameObject.Find("Op01M09_Perfect").SetActive(false);
        }
        if (doneState == 3)
        {
            GameObject.Find("Op01M09_Locked").SetActive(false);
            GameObject.Find("Op01M09_Unlocked").SetActive(false);
            GameObject.Find("Op01M09_Poor").SetActive(false);
            GameObject.Find("Op01M09_Average").SetActive(true);
            GameObject.Find("Op01M09_Perfect").SetActive(false);
        }
        if (doneState == 4)
        {
            GameObject.Find("Op01M09_Locked").SetActive(false);
            GameObject.Find("Op01M09_Unlocked").SetActive(false);
            GameObject.Find("Op01M09_Poor").SetActive(false);
            GameObject.Find("Op01M09_Average").SetActive(false);
            GameObject.Find("Op01M09_Perfect").SetActive(true);
        }

    }

}
