/*
 * Fires HE shells on a left click that lands on the Railroad collider, once the cooldown has
 * passed and Ammo_HE is above zero. Each shot spawns a flash and a Grenade here and saves the
 * decremented stock. It also spawns a ReloadBar at the crosshair and reports the shot to the
 * GameController. The cooldown length comes from the player's rank when Start runs.
 */
using UnityEngine;

public class HECanon : MonoBehaviour {
	
	public GameObject rankClass;
	int rank;
	GameController gameController;
	Vector2 _targetMouse;
	GameObject playerVehicle;
	public GameObject railroad;
	public GameObject Grenade;
	public GameObject ReloadBar;
	public GameObject fireFlash;
	private float nextFire;
	public bool canFire = true;
	/// <summary>
	/// Static, so every HECanon shares it, and SetFireRate on any instance changes it for all. It
	/// stays 5 until SetFireRate runs.
	/// </summary>
	public static float fireRate = 5f;
	// Use this for initialization
	void Start () {
		SetFireRate();
		playerVehicle = GameObject.FindGameObjectWithTag ("Player");
		// Replaces any Inspector value with the scene object named "Railroad".
		railroad = GameObject.Find("Railroad");
		
		GameObject gameControllerObject = GameObject.FindWithTag("GameController");
		if(gameControllerObject != null){
			gameController = gameControllerObject.GetComponent<GameController>();
		}
		// Update reads gameController.inPause on every click, so a GameController-tagged object
		// must exist.
		if(gameControllerObject == null){
			Debug.Log("Nemuzu najit objekt Game Controller!");
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		
		if (Input.GetMouseButtonDown (0) && canFire && !gameController.inPause) {
			// The cast drops z, so OverlapPoint tests the click in 2D world space.
			_targetMouse = (Vector2)Camera.main.ScreenToWorldPoint(Input.mousePosition);			
			Collider2D bc = railroad.GetComponent<Collider2D>();
			
			int numberofShells = PlayerPrefs.GetInt("Ammo_HE");
			
			// nextFire starts at 0, so the first shot is free. With fireRate 4, a shot at t=10
			// blocks further shots until after t=14.
			if (bc.OverlapPoint(_targetMouse) && Time.time > nextFire && numberofShells > 0)
			{
				Instantiate(fireFlash, transform.position, transform.rotation);
				nextFire = Time.time + fireRate;
				Instantiate(Grenade, transform.position, transform.rotation);
				numberofShells--;
				PlayerPrefs.SetInt("Ammo_HE",numberofShells);
				
				
				GameObject crosshair = GameObject.FindGameObjectWithTag("crosshair_cross");
				Instantiate(ReloadBar, crosshair.transform.position, crosshair.transform.rotation);
				
				gameController.Counter("ammoHE", 1);
			}
			
			// Sees the already decremented count, so firing the last shell (1 → 0) also shows this
			// text on the same click.
			if(bc.OverlapPoint(_targetMouse) && numberofShells <= 0){
				
				BattlefieldInfoManager.Instance.CreateInfoText("Out of HE ammo!", transform.position);
			}
		}
	}
	
	/// <summary>
	/// Ranks 0–2 give 6 s, 3–6 give 5 s, 7–11 give 4 s and 12–17 give 3 s. Any other rank leaves
	/// the previous value in place.
	/// </summary>
	public void SetFireRate(){
		rank = rankClass.gameObject.GetComponent<RankClass>().GetRankPosition();
		
		if(rank == 0){
			fireRate = 6;
		}else if(rank == 1){
			fireRate = 6;
		}else if(rank == 2){
			fireRate = 6;
		}else if(rank == 3){
			fireRate = 5;
		}else if(rank == 4){
			fireRate = 5;
		}else if(rank == 5){
			fireRate = 5;
		}else if(rank == 6){
			fireRate = 5;
		}else if(rank == 7){
			fireRate = 4;
		}else if(rank == 8){
			fireRate = 4;
		}else if(rank == 9){
			fireRate = 4;
		}else if(rank == 10){
			fireRate = 4;
		}else if(rank == 11){
			fireRate = 4;
		}else if(rank == 12){
			fireRate = 3;
		}else if(rank == 13){
			fireRate = 3;
		}else if(rank == 14){
			fireRate = 3;
		}else if(rank == 15){
			fireRate = 3;
		}else if(rank == 16){
			fireRate = 3;
		}else if(rank == 17){
			fireRate = 3;
		}
		
	}
}
