/*
 * Fires armor-piercing grenades on left click. Start sets the cooldown from the player's rank and
 * looks up the player, the railroad and the game controller. Update then checks the pause flag,
 * whether the cursor is on the railroad collider, the cooldown and the saved Ammo_AP count before
 * spawning a muzzle flash, a grenade and a reload bar. Ammo is kept in PlayerPrefs, so each shot
 * reads the saved value and writes it back.
 */
using UnityEngine; using System.Collections;

public class AP20mm : MonoBehaviour
{
/// <summary>
/// Static, so every AP20mm instance shares this value and the last SetFireRate call wins; it is the
/// minimum gap in seconds between two shots.
/// </summary>
public static float fireRate = 0.4f;
public GameObject rankClass;
private int rank;


private GameController gameController;

private Vector2 _targetMouse;
public GameObject playerVehicle;
public GameObject railroad;


public GameObject Grenade;
public GameObject ReloadBar;
public GameObject fireFlash;

private float nextFire; // tímhle se sleduje cas, ktery ubehl od posledniho vystřelu
public bool canFire = true;// prepinac jestli se muze střílet


// Use this for initialization
void Start ()
{
// Needs rankClass to be assigned, because SetFireRate reads the RankClass component from it.
SetFireRate();
	playerVehicle = GameObject.FindGameObjectWithTag ("Player");
	railroad = GameObject.Find("Railroad");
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
	
// Update is called once per frame
void Update ()
{

if (Input.GetMouseButtonDown(0) && canFire == true && gameController.inPause == false)// 0 = leve tlačitko myši, tvoř granát prefab
	{
	
	this._targetMouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);//pozice kurzoru
	Collider2D railroadCollider = railroad.GetComponent<Collider2D>();

	int ammo_AP_scrpt = PlayerPrefs.GetInt("Ammo_AP");

	// A shot needs all three conditions: the cursor is on the railroad, the cooldown has passed
	// and at least one round is saved.
	if (railroadCollider.OverlapPoint(this._targetMouse) && Time.time > nextFire && ammo_AP_scrpt > 0)
		{
		Instantiate(fireFlash, this.transform.position, this.transform.rotation);//VYSTŘEL, zde se dele prispusoby vystřelu
		nextFire = Time.time + fireRate;
		Instantiate(Grenade, this.transform.position, this.transform.rotation);//VYSTŘEL, zde se dele prispusoby vystřelu
		ammo_AP_scrpt--;
		PlayerPrefs.SetInt("Ammo_AP", ammo_AP_scrpt);
		GameObject crosshair = GameObject.FindGameObjectWithTag ("crosshair_cross");
		Instantiate(ReloadBar, crosshair.transform.position, crosshair.transform.rotation);
		gameController.Counter("ammoap", 1);
		}
	// This uses the count already decremented above, so firing the last round also shows the
	// out-of-ammo message on the same click.
	if (railroadCollider.OverlapPoint(this._targetMouse) && ammo_AP_scrpt <= 0)
		{
		BattlefieldInfoManager.Instance.CreateInfoText("Out of AP ammo!", transform.position);
		}
		
	}
}

/// <summary>
/// Maps rank to cooldown in bands: ranks 0–1 give 0.4 s, 2–4 give 0.3, 5–9 give 0.2 and 10–17 give
/// 0.1. At rank 6 the gun fires at most every 0.2 s, which is five shots a second. Any other rank
/// leaves fireRate as it was.
/// </summary>
public void SetFireRate()
{
rank = rankClass.GetComponent<RankClass>().GetRankPosition();

if (rank == 0)
	{
	fireRate = 0.4f;
	}
	else if (rank == 1)
	{
	fireRate = 0.4f;
	}
	
	else if (rank == 2)
	{
	fireRate = 0.3f;
	}
	else if (rank == 3)
	{
	fireRate = 0.3f;
	}
	else if (rank == 4)
	{
	fireRate = 0.3f;
	}
	
	else if (rank == 5)
	{
	fireRate = 0.2f;
	}
	else if (rank == 6)
	{
	fireRate = 0.2f;
	}
	
	else if (rank == 7)
	{
	fireRate = 0.2f;
	}
	else if (rank == 8)
	{
	fireRate = 0.2f;
	}
	else if (rank == 9)
	{
	fireRate = 0.2f;
	}
	
	else if (rank == 10)
	{
	fireRate = 0.1f;
	}
	else if (rank == 11)
	{
	fireRate = 0.1f;
	}
	else if (rank == 12)
	{
	fireRate = 0.1f;
	}
	else if (rank == 13)
	{
	fireRate = 0.1f;
	}
	else if (rank == 14)
	{
	fireRate = 0.1f;
	}
	else if (rank == 15)
	{
	fireRate = 0.1f;
	}
	else if (rank == 16)
	{
	fireRate = 0.1f;
	}
	else if (rank == 17)
	{
	fireRate = 0.1f;
	}
}
}
