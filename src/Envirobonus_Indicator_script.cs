/*
 * Tracks an environment bonus percentage that shrinks as buildings are destroyed and turns it into
 * score. One second after Start it counts the objects tagged building, less one, and with none it
 * moves off screen and zeroes the bonus. Each Destruction call recomputes the bonus as remaining
 * over starting buildings and updates the bar and text. It also flashes the front bar red.
 * AddBonus and AddMissionBonus scale the bonus by their arguments and show a floating text;
 * AddBonus pays its amount out gradually as score.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Envirobonus_Indicator_script : MonoBehaviour {
	private GameController gameController;
	public GameObject indicatorGraphics;
	Color colorFirstInit;
	Color colorMainInit;
	Vector3 bonusText;
	public Image waveBarFirst;
	public Image waveBarMain;
	public Text waveBarText;
	public float bonus = 100;
	bool firstBuildCheck;
	int startBuildings;
	int buildingsLeft;
	private float time;
	

	void Start () {
		time = Time.time + 1f;
		indicatorGraphics = GameObject.Find("EnvIGraphics");
		colorFirstInit = waveBarFirst.color;
		colorMainInit = waveBarMain.color;
		bonusText = indicatorGraphics.transform.position;
		bonusText.y = 4f;

		GameObject gameControllerObject = GameObject.FindWithTag ("GameController");
		if (gameControllerObject != null)
		{
			gameController = gameControllerObject.GetComponent <GameController>();
		}
		if (gameControllerObject == null)
		{
			Debug.Log ("Nemuzu najit objekt Game Controller!");
		}
	}
	
	
	void Update () {
		// The count runs once, one second after Start; firstBuildCheck keeps it from repeating.
		if(!firstBuildCheck && time < Time.time){
			firstBuildCheck = true;
			startBuildings = GameObject.FindGameObjectsWithTag("building").Length-1;

			// Example: if one tagged object is found, startBuildings is 0, so the bonus becomes 0
			// and the indicator moves to x = -30.
			if(startBuildings < 1){
				Vector3 newPosition = transform.position;
				newPosition.x = -30f;
				transform.position = newPosition;
				bonus = 0;
			}
			buildingsLeft = startBuildings;
		}
	}

	public void Destruction (){
		if(bonus > 0){
			int buildingNow = GameObject.FindGameObjectsWithTag("building").Length-1;
			// Example: 6 starting buildings and 3 remaining gives 3 / 6 * 100 = 50 percent.
			bonus = ((float)buildingNow / (float)startBuildings) * 100;
			StartCoroutine(BarsUpdate(bonus / 100));
			waveBarText.text = "BONUS " + (int)bonus + "%";
		}else{
			Vector3 newPosition = transform.position;
			newPosition.x = -30f;
			transform.position = newPosition;
		}
	}

	public IEnumerator AddBonus (int level, int part){
		// Example: level 2, part 3 and bonus 50 give 2 * 3 * 50 = 300 points.
		int addBonus = level * part * (int)bonus;
		BattlefieldInfoManager.Instance.CreateBonusText("Saved Environment Bonus\n+" + addBonus, bonusText);
		
		float time = Time.time + 0.05f;
		float showAMount = bonus / 100;
		float progress = addBonus;
		// Pays at most one point every 0.05 seconds, so 300 points take about 15 seconds; the main
		// bar drops 0.01 per point as it counts down.
		while (addBonus > 0){
			if(Time.time > time){
				gameController.AddScore(1);
				waveBarMain.fillAmount = showAMount;
				addBonus--;
				showAMount -= 0.01f;
				time = Time.time + 0.05f;
			}
			
			yield return null;
		}
		
		// Once paid out, both bars go back to their starting colors and to the current bonus fill.
		waveBarFirst.color = colorFirstInit;
		waveBarMain.color = colorMainInit;
		waveBarFirst.fillAmount = bonus / 100f;
		waveBarMain.fillAmount = bonus / 100f;

	}

	IEnumerator BarsUpdate (float amount){
		waveBarMain.fillAmount = amount;

		Color colorFirst = waveBarFirst.color;
		colorFirst = Color.red;
		colorFirst.a = 1f;
		waveBarFirst.color = colorFirst;

		float progress = 1f;
		
		// progress falls from 1 at 0.5 per second, so the red flash fades to half alpha in about
		// one second before the bars reset.
		while (progress > 0.5){
			progress -= Time.deltaTime * 0.5f;
			colorFirst.a = progress;
			waveBarFirst.color = colorFirst;
			yield return null;
		}
		
		waveBarFirst.color = colorFirstInit;
		waveBarMain.color = colorMainInit;
		waveBarFirst.fillAmount = bonus / 100f;
		waveBarMain.fillAmount = bonus / 100f;
	}

	/// <summary>
	/// Returns succes times the whole-number bonus, e.g. 2 and 75 give 150; once the bonus is zero
	/// it returns 0 and shows no text.
	/// </summary>
	public int AddMissionBonus (int succes){
		if(bonus > 0){
			BattlefieldInfoManager.Instance.CreateBonusText("Saved Environment Bonus\n+" + succes * (int)bonus, bonusText);
			return succes * (int)bonus;
		}else{
			return 0;
		}
		
	}
}
