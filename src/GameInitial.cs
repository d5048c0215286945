using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameInitial : MonoBehaviour {

	private string language;
	public Text totalScoreText;
	public Text totalDestroyedText;
	public GameObject systemTools;

	/// <summary>
	/// Runs before Start. It writes first-launch defaults for music and language and raises the
	/// Ammo_75 count to its floor.
	/// </summary>
	void Awake(){

        //options
	    if(!PlayerPrefs.HasKey("music")){ PlayerPrefs.SetInt("music",1);}

        
        //SYSTEM DEFAULT LANGUAGE?
        string defaultLanguage = "english";
        // Only a Czech system language maps to "czech". Every other system language falls back to
        // "english".
        if (Application.systemLanguage == SystemLanguage.Czech)
        {
            defaultLanguage = "czech";
        }
        // The detected language is stored only when no choice is saved yet, so a language picked
        // later is kept.
        if (!PlayerPrefs.HasKey("language")) { PlayerPrefs.SetString("language", defaultLanguage);}



        //first of all - init crate timer
        string nowstr = systemTools.GetComponent<System_Tools_Scripts>().GetTimeStringNow();
        PlayerPrefs.GetString("crateRewardTime", nowstr);


        //DAILY SHOP
        PlayerPrefs.GetInt("MedalProgress1", 0);
        PlayerPrefs.GetInt("MedalProgress2", 0);
        PlayerPrefs.GetInt("MedalProgress3", 0);

        PlayerPrefs.GetString("mdl_incrmtl", "000000000000000000000"); // Medal for the incremental
        PlayerPrefs.GetString("mdl_sngbatt", "000000000000000000000"); // Medal for the single battle

        PlayerPrefs.GetString("RankBonus", "100000000000000000");


		PlayerPrefs.GetInt ("Tutorial", 0);
		//0 - haven't done
		//1 - done
		
		//PREPARE TOTAL SCORE
		PlayerPrefs.GetInt("TotalScore",0);
		PlayerPrefs.GetInt ("TotalDestroyed", 0);

		// These texts follow the detected system language, not the saved one. Start then rewrites
		// both texts from the saved language.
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
		
		PlayerPrefs.GetInt("Dogtags",20);
		PlayerPrefs.GetInt("Rarecrates",3);
		
		PlayerPrefs.GetInt("Ammo_75",0);
		PlayerPrefs.GetInt("Ammo_HE",0);
		PlayerPrefs.GetInt("Ammo_AP",0);
        PlayerPrefs.GetInt("Ammo_FT", 0);
		
		// Runs on every launch, not only the first. Any Ammo_75 count below 100 becomes 100, and
		// higher counts are kept.
		if(PlayerPrefs.GetInt("Ammo_75")<100){
			PlayerPrefs.SetInt("Ammo_75",100);
		}


	}

	// Use this for initialization
	void Start () {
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
		// TotalScore is re-read every frame, so changes made elsewhere show without a separate
		// refresh.
		UpdateTotalScore();
	}
	
	public void UpdateTotalScore(){
		if(language == "czech"){
			totalScoreText.text = "CELKOVÉ SKÓRE: "+PlayerPrefs.GetInt("TotalScore",0);
		}else{
			totalScoreText.text = "TOTAL SCORE: "+PlayerPrefs.GetInt("TotalScore",0);
		}
	}
	
}
