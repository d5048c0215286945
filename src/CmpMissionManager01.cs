/*
 * Each frame it counts objects tagged "Tank". When none remain, and neither victory nor game over
 * has happened, it reports mission "Cm01M01" won to the Campaign Manager.
 */
using UnityEngine;

public class CmpMissionManager01 : MonoBehaviour {
	public Campaign_Manager campaignManager;
	private bool victory;

	void Start ()
	{
		GameObject cmpMgr = GameObject.Find ("Campaign Manager");
		if (cmpMgr != null) {
			campaignManager = cmpMgr.GetComponent<Campaign_Manager> ();
		}
		if(cmpMgr == null){ Debug.Log("Nemuzu najit Campaign Manager!"); }
	} 

	void Update(){
		GameObject[] clones;
		clones = GameObject.FindGameObjectsWithTag ("Tank");

		if (clones.Length <= 0 && !victory && !campaignManager.gameOver) {
			campaignManager.CmpMissionVictory ("Cm01M01");
			// Keeps the victory call from repeating on every later frame.
			victory = true;
		}
	}
}
