/*
 * Handles the pause menu's buttons. Start finds the GameController by tag; every other method
 * except exitButton and ShowAd uses it. The methods leave the level, quit, resume, or show a
 * rewarded ad. The ad result and the paid restart both change the "Dogtags" count in PlayerPrefs
 * and pass the new total to GameController.UpdateDogtags.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class PauseMenu_scrpt : MonoBehaviour {

    private GameController gameController;
    public int rewardQty = 4;
    // Use this for initialization
    void Start () {
        // If nothing has the tag, only a message is logged and gameController stays null.
        GameObject gameControllerObject = GameObject.FindWithTag ("GameController");
        if (gameControllerObject != null)
        {
            gameController = gameControllerObject.GetComponent<GameController>();
        }
        if (gameControllerObject == null)
        {
            Debug.Log("Nemuzu najit objekt Game Controller!");
        }

    }

    public void newGameButton (string newGameLevel){
        // Totals are handled through GameController before any scene change.
        gameController.PauseQuitTotals();
        GameObject hitpointScore = GameObject.Find("Hitpoints Counter");
        // ChangeIcons runs only while the static firepowerIcons flag is set.
        if (firepower_changer.firepowerIcons)
        {
            hitpointScore.GetComponent<firepower_changer>().ChangeIcons();
        }
            // Example: "Campaign" loads Main_Menu with "Menu" set to "campaign"; any other name
            // loads unchanged.
            if (newGameLevel == "Secret_Operations_Menu"){
            newGameLevel = "Main_Menu";
            PlayerPrefs.SetString("Menu", "missions");
        }
        if (newGameLevel == "Campaign")
        {
            newGameLevel = "Main_Menu";
            PlayerPrefs.SetString("Menu", "campaign");
            
        }

        SceneManager.LoadScene(newGameLevel);
    }

    public void exitButton (){
        Application.Quit();
    }

    public void Unpause()
    {
        // Both flags are set for GameController to read.
        gameController.pause = false;
        gameController.unpaused = true;
    }

    public void ShowAd(string zone = "rewardedVideoZone")
    {
        ShowOptions options = new ShowOptions();
        options.resultCallback = HandleShowResult;

        Advertisement.Show(zone, options);
    }

    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("Video completed. User rewarded " + rewardQty + " credits.");
                // With the default rewardQty of 4, a stored 10 becomes 14.
                int Dogtags = PlayerPrefs.GetInt("Dogtags", 0);
                Dogtags = Dogtags + rewardQty;
                gameController.UpdateDogtags(Dogtags);
                break;
            case ShowResult.Skipped:
                Debug.LogWarning("Video was skipped.");
                break;
            case ShowResult.Failed:
                Debug.LogError("Video failed to show.");
                break;
        }
    }

    public void RestartGameForDogtag()
    {
        int Dogtags = PlayerPrefs.GetInt("Dogtags", 0);
        // With no dogtags nothing happens; otherwise one is spent, and only these two scene names
        // reload.
        if (Dogtags >= 1)
        {
            Dogtags -= 1;
            gameController.UpdateDogtags(Dogtags);
            if (gameController.sceneName == "WavesOT_Mission"){
                newGameButton("WavesOT_Mission");
            }
            if (gameController.sceneName == "Campaign_Mission")
            {
                newGameButton("Campaign_Mission");
            }
        }

    }

    
}
