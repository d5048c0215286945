/*
 * Tracks when a crate reward next becomes available, storing it in PlayerPrefs under
 * crateRewardTime as the text of DateTime.ToBinary. Start loads that value and defaults to the
 * current moment, so the reward is due right away. NewRewardTime saves now plus the given seconds
 * and reloads rewardDate. TimeForReward and CountdownToReward compare against the local clock.
 */
using UnityEngine;

public class System_Tools_Scripts : MonoBehaviour {
	public int timeInSecs;
	public long rewardDate;
	
	// Use this for initialization
	public void Start () {
		rewardDate = System.Convert.ToInt64(PlayerPrefs.GetString("crateRewardTime", GetTimeStringNow()));
	}
	
	public string GetTimeStringNow(){
		System.DateTime value = System.DateTime.Now;
		string temp = value.ToBinary().ToString();
		return temp;
	}
	
	public void NewRewardTime(int secs){
		System.DateTime value = System.DateTime.Now.AddSeconds(secs);
		string temp = value.ToBinary().ToString();
		PlayerPrefs.SetString ("crateRewardTime", temp);
		rewardDate = System.Convert.ToInt64(PlayerPrefs.GetString("crateRewardTime"));
	}
	
	public bool TimeForReward(){
		System.DateTime value = System.DateTime.FromBinary(rewardDate);
		if (System.DateTime.Now > value){return true;}
		else {return false;}
	}
	
	public string CountdownToReward(){
		System.DateTime playerTime = System.DateTime.Now;
		System.DateTime crateRewardTime = System.DateTime.FromBinary(rewardDate);
		System.TimeSpan remainingTime = crateRewardTime - playerTime;
		// The cast truncates toward zero, so 59.9 s left gives 59.
		timeInSecs = (int) remainingTime.TotalSeconds;
		// Keeps the first eight characters of the span text, so 1 h 2 min 3.4 s shows as
		// "01:02:03".
		return remainingTime.ToString().Substring(0, 8);
	}
	
	public bool InternetCheck(){
		if (Application.internetReachability == NetworkReachability.NotReachable) {
			return false;
		}
		return true;
	}
}
