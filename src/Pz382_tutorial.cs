/*
 * Switches a tutorial info box once: on the first frame this object's y drops below 2, the box
 * moves to the second anchor and its text changes to Czech or English according to the saved
 * "language" setting.
 */
using UnityEngine;
using UnityEngine.UI;

public class Pz382_tutorial : MonoBehaviour
{
    string language;
    public GameObject tutorialInfo;
    public Text tutorialText;
    public GameObject infoboxPos1;
    public GameObject infoboxPos2;

    /// <summary>
    /// Set on the first switch so the move and text change happen only once.
    /// </summary>
    private bool infoChanged;

    void Start()
    {
        language = PlayerPrefs.GetString("language");
    }

    void Update()
    {
        if (transform.position.y < 2f && !infoChanged)
        {
            infoChanged = true;
            tutorialInfo.transform.position = infoboxPos2.transform.position;
            if (language == "czech")
            {
                tutorialText.text = "Buď rychlejší a smrtící!\n" +
                    "Nepřátelé nesmí překročit železnici!\n" +
                    "Náraz tanku zničí tvůj obrněný vlak!";
            } else
            {
                tutorialText.text = "Be faster and deadly!\n" +
                    "Enemy vehicles must not cross the railroad!\n" +
                    "Collision with the enemy vehicle\n" +
                    "will destroy your train!";
            }
        }
    }
}
