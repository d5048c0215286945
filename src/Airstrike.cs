/*
 * Drives the airstrike button. SetCost prices the strike in dogtags by rank and shows that price.
 * AirstrikeNow either spends the dogtags, drops bombs from the Tank Remover position, spawns a
 * support crate and disables the button, or it shows the no-dogtags sign. ContinueAirstrike
 * repeats the drop and the crate without charging and without touching the button.
 */
using UnityEngine; using System.Collections;
using UnityEngine.UI;

public class Airstrike : MonoBehaviour
{
public int dTCost = 2;
public Text costText;
private int rank;
public GameObject rankClass;


private Vector2 startPosition;
public GameObject bombsOnWay;
public Text clearTrapText;

private GameController gameController;
public GameObject noDogtags; 
public GameObject minusDogtag;


// Use this for initialization
void Start ()
{
SetCost();
	
GameObject gameControllerObject = GameObject.FindWithTag ("GameController");//objekt pro GameController
	if (gameControllerObject != null)
	{
	gameController = gameControllerObject.GetComponent<GameController>();//objekt pro GameController 
	}
	if (gameControllerObject == null)
    {
	Debug.Log("Nemuzu najit objekt Game Controller!");
	}
}

public void AirstrikeNow ()
{
// Compares the saved Dogtags count with dTCost, which SetCost set from the rank during Start.
if (PlayerPrefs.GetInt("Dogtags") >= dTCost)
	{
	//efekty
	gameController.Counter("astrike", 1); //pripocte jednicku do counteru na as
	startPosition = GameObject.Find("Tank Remover").transform.position;//da se nad nepritele
	Instantiate(bombsOnWay, startPosition, bombsOnWay.transform.rotation);//spusti se bomby nad neprately
		
	
		//odecist dogtag
		gameController.countDogtags(-dTCost);
		
		
		//respawn trapu
		gameController.SupportCrate();
		this.GetComponent<Button>().interactable = false;
		// A fill of zero together with interactable set to false leaves the button empty and
		// unclickable, and nothing in this script refills it.
		this.GetComponent<Image>().fillAmount = 0;
		StartCoroutine(MinusDogtagSignal());
	}
	else
	{
	OutOfDogtag();
	}

}

void OutOfDogtag()
{
// Places the no-dogtags sign at this button's x and y, forces z to 5 and the scale to 70, and
// starts the sign's own animation by setting run.
Vector3 pos_Off = transform.position;
pos_Off.z = 5f;
noDogtags.transform.position = pos_Off;
noDogtags.transform.localScale = new Vector3(70, 70, 1);
noDogtags.GetComponent<OutOfDogtags_scrpt>().run = true;
}


/// <summary>
/// Flashes minusDogtag four times. Each pass holds it enlarged at a fixed spot until _progress
/// reaches 0.6, about 0.4 s since _progress grows by 1.5 per second. It then restores the saved
/// scale and position for about 0.2 s, so the whole signal lasts about 2.4 s.
/// </summary>
IEnumerator MinusDogtagSignal()
{
Vector3 minusDogtagPosition = minusDogtag.transform.localPosition;
Vector3 minusDogtagScale = minusDogtag.transform.localScale;

float _progress = 0f;
int repeat = 4;
while (repeat > 0)
	{
	minusDogtag.transform.localScale = new Vector3(68, 68, 1);
	minusDogtag.transform.localPosition = new Vector3(21f, -1f, -1f);

	while (_progress < 0.6)
		{
		_progress += Time.deltaTime * 1.5f;
		yield return null;
		}
	minusDogtag.transform.localScale = minusDogtagScale;
	minusDogtag.transform.localPosition = minusDogtagPosition;
	_progress = 0f;
	while (_progress < 0.3)
		{
		_progress += Time.deltaTime * 1.5f;
		yield return null;
		}
	repeat--;
	}
}

/// <summary>
/// Rank bands: ranks 0–1 cost 6, 2–4 cost 5, 5–6 cost 4, 7–9 cost 3 and 10–17 cost 2; any other
/// rank costs 7. At rank 8 the label therefore shows "-3".
/// </summary>
public void SetCost()
{
rank = rankClass.GetComponent<RankClass>().GetRankPosition();

if (rank == 0)
	{
	dTCost = 6;
	}
	else if (rank == 1)
	{
	dTCost = 6;
	}
	
	else if (rank == 2)
	{
	dTCost = 5;
	}
	else if (rank == 3)
	{
	dTCost = 5;
	}
	else if (rank == 4)
	{
	dTCost = 5;
	}
	
	else if (rank == 5)
	{
	dTCost = 4;
	}
	else if (rank == 6)
	{
	dTCost = 4;
	}
	
	else if (rank == 7)
	{
	dTCost = 3;
	}
	else if (rank == 8)
	{
	dTCost = 3;
	}
	else if (rank == 9)
	{
	dTCost = 3;
	}
	
	else if (rank == 10)
	{
	dTCost = 2;
	}
	else if (rank == 11)
	{
	dTCost = 2;
	}
	else if (rank == 12)
	{
	dTCost = 2;
	}
	else if (rank == 13)
	{
	dTCost = 2;
	}
	else if (rank == 14)
	{
	dTCost = 2;
	}
	else if (rank == 15)
	{
	dTCost = 2;
	}
	else if (rank == 16)
	{
	dTCost = 2;
	}
	else if (rank == 17)
	{
	dTCost = 2;
	}
	else
	{
	dTCost = 7;
	}
	costText.text = "-"+dTCost;
}

public void ContinueAirstrike()
{
startPosition = GameObject.Find("Tank Remover").transform.position;//da se nad nepritele
	Instantiate(bombsOnWay, startPosition, bombsOnWay.transform.rotation);//spusti se bomby nad neprately
		
	
		//respawn trapu
gameController.SupportCrate();
}
}
