using UnityEngine;
using UnityEngine.UI;

public class RareCrate_Reward_Script : MonoBehaviour {

	/*IMPORTANT*/
	string language;
	public GameObject crateSignal;
	public GameObject rewardEffect;
	public GameObject dustEffect;
	private bool fillRewardBar;
	
	public GameObject soundsFXObject;
	public AudioSource[] sounds;
	
	public GameObject crateButtonReward;
	public GameObject rewardProgressBar;
	public GameObject systemTools;
	public string rewardTime;
	/// <summary>
	/// One reward period: 21600 seconds is 6 hours; it is also the denominator of the progress bar.
	/// </summary>
	int secsToReward = 21600;
	public Text rewardText;

	// Use this for initialization
	void Start () {
		language = PlayerPrefs.GetString ("language");
		sounds = soundsFXObject.GetComponents<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		if(systemTools.GetComponent<System_Tools_Scripts>().TimeForReward()){
			/*IF IS TIME FOR A NEW REWARD, ENABLE THE BUTTON AND SHOW THE SIGNAL TO TAKE REWARD AND UPDATE THE TEXT TO "Take Your Reward!"*/
			crateButtonReward.GetComponent<Button>().interactable= !fillRewardBar;
			rewardEffect.SetActive (true);

			if(language == "czech"){
				rewardText.text = "Vezmi si svou odměnu!";
			}else{
				rewardText.text = "Take Your Reward!";
			}
		}else{
			/*IF IS NOT TIME FOR A NEW REWARD, UPDATE THE TEXT AND THE PROGRESS BAR WITH THE MATH OF TIME*/
			rewardText.text = systemTools.GetComponent<System_Tools_Scripts>().CountdownToReward();
			// Fraction of the period indicated by timeInSecs, e.g. 10800 gives 0.5; the float
			// casts keep the division from being integer division.
			rewardProgressBar.GetComponent<Image>().fillAmount = ((float)systemTools.GetComponent<System_Tools_Scripts>().timeInSecs) / ((float)secsToReward);
		}

		// After a claim the bar fills at 1 per second, so from empty it takes about a second; only
		// once full is the next reward time set and the crate granted.
		if (fillRewardBar && rewardProgressBar.GetComponent<Image> ().fillAmount < 1) {
			rewardProgressBar.GetComponent<Image>().fillAmount += 1 * Time.deltaTime;
		} else if(fillRewardBar && rewardProgressBar.GetComponent<Image>().fillAmount >= 1){
			// NewRewardTime is called here, after the fill, so the button cannot come back on
			// during the animation.
			systemTools.GetComponent<System_Tools_Scripts>().NewRewardTime(secsToReward);
			rewardEffect.SetActive (false);
			fillRewardBar = false;
			AddCrate();
		}
	}

	public void GetCrateReward(){
		Instantiate (dustEffect, transform.position, dustEffect.transform.rotation);
		// Disabled at once so a second click cannot start another claim while the bar is filling.
		crateButtonReward.GetComponent<Button>().interactable= false;
		sounds [15].Play ();
		sounds [17].Play ();
		rewardText.text = string.Empty;
		fillRewardBar = true;


	}

	private void AddCrate(){
		crateSignal.GetComponent<Crate_Signal>().doSignal = true;
		Instantiate (dustEffect, crateSignal.transform.position, dustEffect.transform.rotation);
		sounds [16].Play ();
		GameObject.Find ("Shaking").GetComponent<CameraShake> ().Shake (0.01f, 0.2f);
		// Reads 0 when the key is missing, so the first crate stores 1.
		int rareCrateNumber = PlayerPrefs.GetInt ("Rarecrates");
		rareCrateNumber++;
		PlayerPrefs.SetInt ("Rarecrates", rareCrateNumber);
	}
}
