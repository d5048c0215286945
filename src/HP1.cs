/*
 * Sells one extra train hitpoint for dogtags and then raises the price for the next purchase.
 * Start calls SetCost, which reads the player's rank from RankClass, sets the base price and
 * writes it to the cost label, and then finds the GameController by tag. InteractableOff handles a
 * purchase: it adds the hitpoint, charges the dogtags through the game controller, disables the
 * button and reprices; if the player has too few dogtags it shows the noDogtags notice instead.
 * MinusDogtagSignal is a coroutine that flashes the minusDogtag object four times after a
 * purchase.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class HP1 : MonoBehaviour
{
	public Text costText;
	public int dTCost = 5;
	public GameObject trainArmor;
	public GameObject rankClass;
	/// <summary>
	/// Rank cached by SetCost; InteractableOff reuses it when repricing, so it reflects the rank at
	/// the last SetCost call.
	/// </summary>
	private int rank;
	private GameController gameController;
	public GameObject noDogtags;
	public GameObject minusDogtag;


	void Start ()
	{
		SetCost ();

		// If no object has this tag, gameController stays null and only a log message is written.
		GameObject gameControllerObject = GameObject.FindWithTag ("GameController");
		
		if (gameControllerObject != null) {
			gameController = gameControllerObject.GetComponent<GameController>();
		}

		if (gameControllerObject == null) {
			Debug.Log ("Nemuzu najit objekt Game Controller!");
		}
		
		// Replaces the inspector-assigned trainArmor with the scene object named "ArmorUp".
		trainArmor = GameObject.Find ("ArmorUp");
	}

	public void InteractableOff()
	{
		// Affordability is checked against the "Dogtags" PlayerPrefs entry, and a balance equal to
		// the price is enough.
		if (PlayerPrefs.GetInt ("Dogtags") >= dTCost) {
			GameObject.Find ("Armored Train").GetComponent<Train_Move_sc> ().hitpoints = GameObject.Find ("Armored Train").GetComponent<Train_Move_sc> ().hitpoints + 1;			
			GameObject.Find ("Game Controller").GetComponent<GameController> ().UpdateHitpoints (GameObject.Find ("Armored Train").GetComponent<Train_Move_sc> ().hitpoints);
			// The armor visual is switched on once hitpoints reach 3 or more.
			if (GameObject.Find ("Armored Train").GetComponent<Train_Move_sc> ().hitpoints >= 3) {
				trainArmor.SetActive (true);
			}
			GetComponent<AudioSource> ().Play ();
			gameController.countDogtags (-dTCost);
			gameController.SupportCrate ();
			// After a purchase the button is disabled and its image fill set to 0.
			GetComponent<Button> ().interactable = false;
			GetComponent<Image> ().fillAmount = 0;
			StartCoroutine (MinusDogtagSignal ());
			gameController.Counter ("repair", 1);
			// The counter is read after Counter("repair", 1), so it already includes this
			// purchase. Next price is the rank's base plus counter times (rank + 1), with the same
			// bases as SetCost; for example rank 3 with counter 2 gives 8 + 2 * 4 = 16.
			int i = gameController.repairCounter;

			if (rank == 0) {
	dTCost = 10 + (i * (rank + 1));
	} else if (rank == 1) {
	dTCost = 9 + (i * (rank + 1));
	} else if (rank == 2) {
	dTCost = 9 + (i * (rank + 1));
	} else if (rank == 3) {
	dTCost = 8 + (i * (rank + 1));
	} else if (rank == 4) {
	dTCost = 8 + (i * (rank + 1));
	} else if (rank == 5) {
	dTCost = 8 + (i * (rank + 1));
	} else if (rank == 6) {
	dTCost = 7 + (i * (rank + 1));
	} else if (rank == 7) {
	dTCost = 7 + (i * (rank + 1));
	} else if (rank == 8) {
	dTCost = 7 + (i * (rank + 1));
	} else if (rank == 9) {
	dTCost = 6 + (i * (rank + 1));
	} else if (rank == 10) {
	dTCost = 6 + (i * (rank + 1));
	} else if (rank == 11) {
	dTCost = 6 + (i * (rank + 1));
	} else if (rank == 12) {
	dTCost = 5 + (i * (rank + 1));
	} else if (rank == 13) {
	dTCost = 5 + (i * (rank + 1));
	} else if (rank == 14) {
	dTCost = 5 + (i * (rank + 1));
	} else if (rank == 15) {
	dTCost = 5 + (i * (rank + 1));
	} else if (rank == 16) {
	dTCost = 5 + (i * (rank + 1));
	} else if (rank == 17) {
	dTCost = 5 + (i * (rank + 1));
	} else {
	dTCost = 7 + (i * (rank + 1));
	}

			// The label shows the new price with a leading minus sign.
			costText.text = "-" + dTCost;
		} else {
			OutOfDogtag ();
		}
	}

	void OutOfDogtag ()
	{
		// The notice is placed at the button's x and y with z = 5, scaled to 70, and its own
		// script is started through its run flag.
		Vector3 off01 = this.transform.position;
		off01.z = 5f;
		noDogtags.transform.position = off01;
		noDogtags.transform.localScale = new Vector3 (70f, 70f, 1f);
		noDogtags.GetComponent<OutOfDogtags_scrpt> ().run = true;
	}

	IEnumerator MinusDogtagSignal ()
	{
		// The original local position and scale are kept so each cycle can restore them.
		Vector3 minusDogtagPosition = minusDogtag.transform.localPosition;
		Vector3 minusDogtagScale = minusDogtag.transform.localScale;
		float _progress = 0f;
		int repeat = 4;
		while (repeat > 0) {
			minusDogtag.transform.localScale = new Vector3 (68f, 68f, 1f);
			minusDogtag.transform.localPosition = new Vector3 (21f, -1f, -1f);
			// _progress grows by 1.5 per second, so the enlarged phase lasts about 0.4 s and the
			// restored phase about 0.2 s, roughly 2.4 s over four cycles.
			while (_progress < 0.6) {
				_progress += Time.deltaTime * 1.5f;
				yield return null;
			}	
			minusDogtag.transform.localScale = minusDogtagScale;
			minusDogtag.transform.localPosition = minusDogtagPosition;
			_progress = 0f;
			while (_progress < 0.3) {
				_progress += Time.deltaTime * 1.5f;
				yield return null;
			}
			repeat--;
		}
	}

	public void SetCost ()
	{
		// Base prices: rank 0 costs 10, ranks 1–2 cost 9, 3–5 cost 8, 6–8 cost 7, 9–11 cost 6,
		// 12–17 cost 5, and any other rank costs 7.
		rank = rankClass.GetComponent<RankClass> ().GetRankPosition ();
		switch (rank) {
		case 0:
			dTCost = 10;
			break;
		case 1:
			dTCost = 9;
			break;
		case 2:
			dTCost = 9;
			break;
		case 3:
			dTCost = 8;
			break;
		case 4:
			dTCost = 8;
			break;
		case 5:
			dTCost = 8;
			break;
		case 6:
			dTCost = 7;
			break;
		case 7:
			dTCost = 7;
			break;
		case 8:
			dTCost = 7;
			break;
		case 9:
			dTCost = 6;
			break;
		case 10:
			dTCost = 6;
			break;
		case 11:
			dTCost = 6;
			break;
		case 12:
			dTCost = 5;
			break;
		case 13:
			dTCost = 5;
			break;
		case 14:
			dTCost = 5;
			break;
		case 15:
			dTCost = 5;
			break;
		case 16:
			dTCost = 5;
			break;
		case 17:
			dTCost = 5;
			break;
		default:
			dTCost = 7;
			break;
		}

		costText.text = "-" + dTCost;
	}
}
