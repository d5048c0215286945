/*
 * Sets up Google Play Games and wraps sign-in, sign-out, score reporting and the leaderboard and
 * achievement screens; the "GPGSLog" flag records the last sign-in result.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class PlayGamesScript : MonoBehaviour {
	void Start () {
		Time.timeScale = 1;
		PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder().Build();
		PlayGamesPlatform.InitializeInstance(config);
		PlayGamesPlatform.Activate();

		// Signs in automatically on first launch (no key yet) or after a successful attempt; after
		// a failure or SignOut the flag is 0.
		if (!PlayerPrefs.HasKey ("GPGSLog") || PlayerPrefs.GetInt ("GPGSLog") == 1) {
			SignIn ();
		}
	}

	public void SignIn()
	{
		Social.localUser.Authenticate((bool success) => {
			if(success)
			{
				PlayerPrefs.SetInt ("GPGSLog", 1);
			}
			else{
				PlayerPrefs.SetInt ("GPGSLog", 0);
			}
		} );
	}
	public void SignOut()
	{
		PlayGamesPlatform.Instance.SignOut ();
		PlayerPrefs.SetInt ("GPGSLog", 0);
	}

	public static void AddScoreToLeaderboard(string leaderboardID, long score) {
		Social.ReportScore(score, leaderboardID, (bool success) => {});
	}
	
	public void ShowLeaderboardsUI()
	{
		Social.ShowLeaderboardUI();
	}
	public void ShowAchievementsUI()
	{
		Social.ShowAchievementsUI ();
	}
}
