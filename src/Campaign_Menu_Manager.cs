/*
 * Handles button actions in a mission scene. It leaves to a scene: campaign and secret-operations
 * choices go to Main_Menu with a "Menu" PlayerPrefs hint for which submenu to open. It also
 * unpauses, quits, opens the store page, and shows a rewarded ad that adds dogtags. Restarting
 * costs one dogtag and reloads the current mission.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class Campaign_Menu_Manager : MonoBehaviour {
	private GameController gameController;
	public int rewardQty = 4;

	void Start(){
		GameObject gameMgr = GameObject.FindWithTag("GameController");
		if (gameMgr != null){
			gameController = gameMgr.GetComponent<GameController>();
		}
		if(gameMgr == null){ Debug.Log("Nemuzu najit objekt Game Controller!"); }
	}

	public void newGameButton(string newGameLevel){
		// Totals are recorded before the scene is left.
		gameController.PauseQuitTotals ();
		//if firepowerchanger play icons...else just play game
		GameObject counter = GameObject.Find ("Hitpoints Counter");

		if (firepower_changer.firepowerIcons) {
			counter.GetComponent<firepower_changer> ().ChangeIcons ();
		}

		// Both menu names load Main_Menu; the stored "Menu" value tells it which submenu to open.
		if (newGameLevel == "Secret_Operations_Menu") {
			newGameLevel = "Main_Menu";
			PlayerPrefs.SetString ("Menu", "missions");
		}

		if (newGameLevel == "Campaign") {
			newGameLevel = "Main_Menu";
			PlayerPrefs.SetString ("Menu", "campaign");
		}

		SceneManager.LoadScene(newGameLevel);
	}

	public void exitButton(){
		Application.Quit(); 
	}

	public void Unpause(){
		gameController.pause = false;
		gameController.unpaused = true;
	}

	public void ShowAd(string zone = "rewardedVideoZone"){
		ShowOptions options = new ShowOptions();
		options.resultCallback = HandleShowResult;
		Advertisement.Show(zone, options);
	}

	/// <summary>
	/// Only a finished video pays: with 3 stored dogtags and the default rewardQty of 4,
	/// UpdateDogtags receives 7. A skip or failure only logs.
	/// </summary>
	private void HandleShowResult(ShowResult result){
		switch (result)
		{
		case ShowResult.Finished:
			Debug.Log("Video completed. User rewarded " + rewardQty + " credits.");
			int dogCount = PlayerPrefs.GetInt("Dogtags", 0);
			dogCount = dogCount + rewardQty;
			gameController.UpdateDogtags(dogCount);
			break;
		case ShowResult.Skipped:
			Debug.LogWarning("Video was skipped.");
			break;
		case ShowResult.Failed:
			Debug.LogError("Video failed to show.");
			break;
		}
	}

	public void RestartGameForDogtag(){
		int dogCount = PlayerPrefs.GetInt("Dogtags", 0);
		// With no dogtags nothing happens. Otherwise one is spent first, then only the two named
		// scenes are reloaded.
		if (dogCount >= 1) {
			dogCount--;
			gameController.UpdateDogtags(dogCount);
			if (gameController.sceneName == "WavesOT_Mission") {
				newGameButton("WavesOT_Mission");
			}
			if(gameController.sceneName == "Campaign_Mission"){
				newGameButton("Campaign_Mission");
			}
		}
	}




	public void RateUs(){
		Application.OpenURL("http://play.google.com/store/apps/details?id=com.MelvaNor.WavesOT");
	}

}
