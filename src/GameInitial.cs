/*
 * Seeds first-launch PlayerPrefs defaults in Awake and raises the Ammo_75 count to a floor, then
 * fills the total-score and total-destroyed labels. Awake writes the "language" key before Start
 * reads it, so Start always finds either the player's choice or the system-derived default. Start
 * re-renders both labels from that stored language and caches it. Update then refreshes only the
 * score label every frame through UpdateTotalScore, so a TotalScore change made anywhere shows on
 * the next frame. Awake requires systemTools to carry a System_Tools_Scripts component.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameInitial : MonoBehaviour {

	/// <summary>
	/// Cached in Start; anything other than "czech", including null before Start runs, selects the
	/// English labels.
	/// </summary>
	private string language;
	public Text totalScoreText;
	public Text totalDestroyedText;
	public GameObject systemTools;

	/// <summary>
	/// Runs before Start. It writes the first-launch defaults of every key it names and raises the
	/// Ammo_75 count to its floor.
	/// </summary>
	void Awake(){

        //options
	    if(!PlayerPrefs.HasKey("music")){ PlayerPrefs.SetInt("music",1);}

        
        //SYSTEM DEFAULT LANGUAGE?
        string defaultLanguage = "english";
        // Only a Czech system language maps to "czech"; every other system language keeps
        // "english".
        if (Application.systemLanguage == SystemLanguage.Czech)
        {
            defaultLanguage = "czech";
        }
        // The HasKey guard, used for every key here, keeps a stored choice across launches and
        // only fills keys that are missing.
        if (!PlayerPrefs.HasKey("language")) { PlayerPrefs.SetString("language", defaultLanguage);}



        //first of all - init crate timer
        string nowstr = systemTools.GetComponent<System_Tools_Scripts>().GetTimeStringNow();
        // The timestamp from GetTimeStringNow is written only on the first launch; later launches
        // keep the stored one.
        if(!PlayerPrefs.HasKey("crateRewardTime")){ PlayerPrefs.SetString("crateRewardTime", nowstr);}


        //DAILY SHOP
        if(!PlayerPrefs.HasKey("MedalProgress1")){ PlayerPrefs.SetInt("MedalProgress1", 0);}
        if(!PlayerPrefs.HasKey("MedalProgress2")){ PlayerPrefs.SetInt("MedalProgress2", 0);}
        if(!PlayerPrefs.HasKey("MedalProgress3")){ PlayerPrefs.SetInt("MedalProgress3", 0);}

        if(!PlayerPrefs.HasKey("mdl_incrmtl")){ PlayerPrefs.SetString("mdl_incrmtl", "000000000000000000000");} // Medal for the incremental
        if(!PlayerPrefs.HasKey("mdl_sngbatt")){ PlayerPrefs.SetString("mdl_sngbatt", "000000000000000000000");} // Medal for the single battle

        if(!PlayerPrefs.HasKey("RankBonus")){ PlayerPrefs.SetString("RankBonus", "100000000000000000");}


		if(!PlayerPrefs.HasKey("Tutorial")){ PlayerPrefs.SetInt("Tutorial", 0);}
		//0 - haven't done
		//1 - done
		if(!PlayerPrefs.HasKey("cmpgn01")){ PlayerPrefs.SetString("cmpgn01", "10000");} // campaign: mission 1 open
		
		//PREPARE TOTAL SCORE
		if(!PlayerPrefs.HasKey("TotalScore")){ PlayerPrefs.SetInt("TotalScore", 0);}
		if(!PlayerPrefs.HasKey("TotalDestroyed")){ PlayerPrefs.SetInt("TotalDestroyed", 0);}

		// These labels follow the system language, not the stored preference; Start rewrites both
		// from the stored "language" key.
		if(defaultLanguage == "czech"){
			totalScoreText.text = "CELKOVÉ SKÓRE: "+PlayerPrefs.GetInt("TotalScore",0);
		}else{
			totalScoreText.text = "TOTAL SCORE: "+PlayerPrefs.GetInt("TotalScore",0);
		}
		
		if(defaultLanguage == "czech"){
			totalDestroyedText.text = "CELKOVĚ ZNIČENO: "+PlayerPrefs.GetInt("TotalDestroyed",0);
		}else{
			totalDestroyedText.text = "TOTAL DESTROYED: "+PlayerPrefs.GetInt("TotalDestroyed",0);
		}
		
		//AMMO
		
		if(!PlayerPrefs.HasKey("Dogtags")){ PlayerPrefs.SetInt("Dogtags", 20);}
		// A new player starts with 20 Dogtags and 3 Rarecrates.
		if(!PlayerPrefs.HasKey("Rarecrates")){ PlayerPrefs.SetInt("Rarecrates", 3);}
		
		if(!PlayerPrefs.HasKey("Ammo_75")){ PlayerPrefs.SetInt("Ammo_75", 0);}
		if(!PlayerPrefs.HasKey("Ammo_HE")){ PlayerPrefs.SetInt("Ammo_HE", 0);}
		if(!PlayerPrefs.HasKey("Ammo_AP")){ PlayerPrefs.SetInt("Ammo_AP", 0);}
        if(!PlayerPrefs.HasKey("Ammo_FT")){ PlayerPrefs.SetInt("Ammo_FT", 0);}
		
		// Runs on every Awake, not only the first. A count of 37 becomes 100, while 150 stays 150.
		// On first launch the 0 written just above becomes 100.
		if(PlayerPrefs.GetInt("Ammo_75")<100){
			PlayerPrefs.SetInt("Ammo_75",100);
		}


	}

	// Use this for initialization
	void Start () {
		// Awake has already guaranteed that this key exists.
		language = PlayerPrefs.GetString ("language");
		if(language == "czech"){
			totalScoreText.text = "CELKOVÉ SKÓRE: "+PlayerPrefs.GetInt("TotalScore",0);
		}else{
			totalScoreText.text = "TOTAL SCORE: "+PlayerPrefs.GetInt("TotalScore",0);
		}
		
		if(language == "czech"){
			totalDestroyedText.text = "CELKOVĚ ZNIČENO: "+PlayerPrefs.GetInt("TotalDestroyed",0);
		}else{
			totalDestroyedText.text = "TOTAL DESTROYED: "+PlayerPrefs.GetInt("TotalDestroyed",0);
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Polls PlayerPrefs every frame. The destroyed label is not refreshed here and only
		// changes when Start runs again.
		UpdateTotalScore();
	}
	
	/// <summary>
	/// Uses the cached language, so a call made before Start falls back to the English label.
	/// </summary>
	public void UpdateTotalScore(){
		if(language == "czech"){
			totalScoreText.text = "CELKOVÉ SKÓRE: "+PlayerPrefs.GetInt("TotalScore",0);
		}else{
			totalScoreText.text = "TOTAL SCORE: "+PlayerPrefs.GetInt("TotalScore",0);
		}
	}
	
}
