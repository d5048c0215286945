/*
 * Fires the train's standard cannon when a left click lands on the railroad collider: it spawns a
 * muzzle flash, a grenade and a reload indicator at the crosshair, spends one round from the
 * "Ammo_75" count saved in PlayerPrefs, and reports the shot to GameController. Start must run
 * first, because it caches the railroad and controller and sets the reload delay from the player's
 * rank.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CanonFire_sc : MonoBehaviour {
    string language;
	public GameObject soundsFXObject;
	public AudioSource[] sounds;
	private GameController gameController;
	/// <summary>
	/// Static, so SetFireRate on any instance changes the reload delay for every cannon; Start
	/// replaces the 2.0 initial value.
	/// </summary>
	public static float fireRate = 2.0F;
	Vector2 _targetMouse;
	public GameObject rankClass;
	private int rank;
	public GameObject playerVehicle;
	public GameObject railroad;
	public GameObject Grenade;
	public GameObject ReloadBar;
	public GameObject fireFlash;
	private float nextFire;
	public bool canFire = true;
	string sceneName;
	// Use this for initialization
	void Start () {
        language = PlayerPrefs.GetString("language");
		SetFireRate();
		soundsFXObject = GameObject.Find ("SoundsFX");
		if(soundsFXObject == null) { Debug.Log("Nemuzu najit objekt SoundsFX!"); }
		sounds = soundsFXObject.GetComponents<AudioSource>();
		
		sceneName = SceneManager.GetActiveScene().name;
		playerVehicle = GameObject.FindGameObjectWithTag("Player");
		railroad = GameObject.Find("Railroad");
		GameObject gameControllerObject = GameObject.FindWithTag ("GameController");
		if (gameControllerObject != null)
		{
			gameController = gameControllerObject.GetComponent<GameController>();
		}
		if (gameControllerObject == null)
		{
			Debug.Log ("Nemuzu najit objekt Game Controller!");
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0) && canFire && gameController.inPause == false)
		{
			_targetMouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			Collider2D _railroadLineCollider = railroad.GetComponent<Collider2D>();
			int ammo75 = PlayerPrefs.GetInt("Ammo_75");
			// All four must hold: the click is on the track, the reload has elapsed, the scene is
			// not "Op01M01", and at least one round is left.
			if(_railroadLineCollider.OverlapPoint(_targetMouse) && Time.time > nextFire && sceneName != "Op01M01" && ammo75 > 0)
			{
				Instantiate(fireFlash, transform.position, transform.rotation);
				// Example: a shot at Time.time 10 with fireRate 2.5 blocks further shots until
				// Time.time passes 12.5.
				nextFire = Time.time + fireRate;
				Instantiate(Grenade, transform.position, transform.rotation);
				ammo75 = ammo75 - 1;
				PlayerPrefs.SetInt("Ammo_75", ammo75);
				GameObject Crosshair = GameObject.FindGameObjectWithTag("crosshair_cross");
				Instantiate(ReloadBar, Crosshair.transform.position, Crosshair.transform.rotation);

                gameController.Counter ("ammo75mm", 1);
            }

			

			// Reads the local ammo75, which was already decremented if a shot fired this frame, so
			// firing the last round also shows this text.
			if(_railroadLineCollider.OverlapPoint(_targetMouse) && ammo75 <= 0)
			{
				BattlefieldInfoManager.Instance.CreateInfoText("Out of STANDARD ammo!", transform.position);
			}

			if(_railroadLineCollider.OverlapPoint(_targetMouse) && sceneName == "Op01M01")
			{
                if (language == "czech")
                {
                    BattlefieldInfoManager.Instance.CreateInfoText("KANÓN POŠKOZEN!", transform.position);
                } else
                {
                    BattlefieldInfoManager.Instance.CreateInfoText("GUNS JAMMED!", transform.position);
                }
				sounds[5].Play ();
			}
		}
	}
	/// <summary>
	/// Maps the RankClass rank to the reload delay in seconds: ranks 0–1 give 3.0, 2–3 give 2.5,
	/// 4–6 give 2.0, 7–17 give 1.5, and any other value falls back to 2.0.
	/// </summary>
	public void SetFireRate()
	{
        
rank = rankClass.GetComponent<RankClass> ().GetRankPosition();
		if(rank == 0)
		{
			fireRate = 3.0F;
		}
		else if(rank == 1)
		{
			fireRate = 3.0F;
		}
		else if(rank == 2)
		{
			fireRate = 2.5F;
		}
		else if(rank == 3)
		{
			fireRate = 2.5F;
		}
		else if(rank == 4)
		{
			fireRate = 2.0F;
		}
		else if(rank == 5)
		{
			fireRate = 2.0F;
		}
		else if(rank == 6)
		{
			fireRate = 2.0F;
		}
		else if(rank == 7)
		{
			fireRate = 1.5F;
		}
		else if(rank == 8)
		{
			fireRate = 1.5F;
		}
		else if(rank == 9)
		{
			fireRate = 1.5F;
		}
		else if(rank == 10)
		{
			fireRate = 1.5F;
		}
		else if(rank == 11)
		{
			fireRate = 1.5F;
		}
		else if(rank == 12)
		{
			fireRate = 1.5F;
		}
		else if(rank == 13)
		{
			fireRate = 1.5F;
		}
		else if(rank == 14)
		{
			fireRate = 1.5F;
		}
		else if(rank == 15)
		{
			fireRate = 1.5F;
		}
		else if(rank == 16)
		{
			fireRate = 1.5F;
		}
		else if(rank == 17)
		{
			fireRate = 1.5F;
		}
		else
		{
			fireRate = 2.0F;
		}
	}

}
