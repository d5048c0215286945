/*
 * Fires a sweeping flamethrower burst when the left mouse button is pressed over the railroad
 * collider, the "Ammo_FT" count in PlayerPrefs is above zero and the cooldown has run out. Start
 * caches the sounds, railroad and game controller and sets the cooldown from the player's rank.
 * Update then spawns a flame every 0.1 s while rotating the transform forward and back. canFire
 * and startBurning block a new burst until the sweep finishes.
 */
using UnityEngine;

public class Flamethrower : MonoBehaviour {

	/// <summary>
	/// Static, so every Flamethrower shares the cooldown last written by SetFireRate.
	/// </summary>
	public static float fireRate=5.0F;
	public GameObject rankClass;
	private int rank;

	private GameController gameController;
	public GameObject soundsFXObject;
	public AudioSource[] sounds;

	public bool canFire=true;
	private bool startBurning=false;
	private Vector2 _targetMouse;


	public GameObject playerVehicle;
	public GameObject railroad;
	public GameObject firePoint;
	public GameObject ReloadBar;
	public GameObject flame;

	private float nextFire = 0.0F;
	private float flameInterval=0.1f;
	private float nextFlame=0;
	private bool rotateForward=true;
	/// <summary>
	/// Degrees left in the current sweep half; 160 gives 16 forward steps of 10 degrees.
	/// </summary>
	private float rozptyl = 160f;

	private Quaternion startRotation;

	void Start () {
		sounds=soundsFXObject.GetComponents<AudioSource>();
		playerVehicle=GameObject.FindGameObjectWithTag("Player");
		railroad=GameObject.Find("Railroad");
		// Kept so the transform can be snapped back here when a sweep ends.
		startRotation=transform.rotation;

		SetFireRate();

		GameObject gameControllerObject = GameObject.FindWithTag("GameController");
		if(gameControllerObject != null)
		{gameController = gameControllerObject.GetComponent<GameController>();}

		if(gameControllerObject==null)
		{Debug.Log("Nemuzu najit objekt Game Controller!");}
	}
	
	// Update is called once per frame
	void Update () {
		//a jestli myš je na kolejích a co byl stisknut levý klik
		if(Input.GetMouseButtonDown(0) && canFire==true && startBurning==false && gameController.inPause==false)
		{
			_targetMouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			Collider2D col=railroad.GetComponent<Collider2D>();
			
			int fl_ammo=PlayerPrefs.GetInt("Ammo_FT");
			
			if(col.OverlapPoint(_targetMouse) && Time.time > nextFire && fl_ammo>0)
			{
				startBurning=true;
				sounds[7].Play();
				
				canFire=false;
				nextFire = Time.time + fireRate;
				
				fl_ammo=fl_ammo-1;
				PlayerPrefs.SetInt("Ammo_FT",fl_ammo);
				
				GameObject crosshair=GameObject.FindGameObjectWithTag("crosshair_cross");
				Instantiate(ReloadBar,crosshair.transform.position,crosshair.transform.rotation);
				gameController.Counter("ammoFlame",1);
			}

			// Uses the already decremented count, so firing the last round also shows this message
			// on the same click.
			if(col.OverlapPoint(_targetMouse) && fl_ammo<=0)
			{
				BattlefieldInfoManager.Instance.CreateInfoText("Out of FLAMETHROWER ammo!",transform.position);
			}
		}


		if(startBurning==true  && Time.time > nextFlame)
		{
			Instantiate(flame,transform.position,transform.rotation);
			// Forward steps take rozptyl from 160 to 0. The next tick flips direction, and the
			// block below rotates back on that same tick.
			if(rotateForward==true && rozptyl>0)
			{
				transform.Rotate(Vector3.forward*10);
				rozptyl=rozptyl-10f;
				nextFlame=Time.time+flameInterval;
			}
			else if(rotateForward==true && rozptyl<=0)
			{
				rotateForward=false;
				rozptyl=0;
			}

			if(rotateForward==false)
			{
				transform.Rotate(Vector3.back*10);
				rozptyl=rozptyl+10;
				nextFlame=Time.time+flameInterval;
			}

			// Back steps run from 0 until rozptyl reaches 170, which is 17 steps. That is one more
			// than forward, so the rotation is restored rather than trusted.
			if(rotateForward==false && rozptyl>160)
			{
				rotateForward=true;
				startBurning=false;
				canFire=true;
				transform.rotation=startRotation;
				rozptyl=160;
			}
			// Overrides the branch values, so every burning tick, including the turnaround, waits
			// flameInterval.
			nextFlame=flameInterval+Time.time;
		}
	}

	/// <summary>
	/// Ranks 0–3 give 6 s, 4–7 give 5 s, 8–13 give 4 s and 14–17 give 3 s. Any other rank leaves
	/// fireRate unchanged.
	/// </summary>
	public void SetFireRate()
	{
		rank=rankClass.GetComponent<RankClass>().GetRankPosition();

		if(rank==0)
		{fireRate=6.0f;}
		else if(rank==1)
		{fireRate=6.0f;}
		else if(rank==2)
		{fireRate=6.0f;}
		else if(rank==3)
		{fireRate=6.0f;}
		else if(rank==4)
		{fireRate=5.0f;}
		else if(rank==5)
		{fireRate=5.0f;}
		else if(rank==6)
		{fireRate=5.0f;}
		else if(rank==7)
		{fireRate=5.0f;}
		else if(rank==8)
		{fireRate=4.0f;}
		else if(rank==9)
		{fireRate=4.0f;}
		else if(rank==10)
		{fireRate=4.0f;}
		else if(rank==11)
		{fireRate=4f;}
		else if(rank==12)
		{fireRate=4.0f;}
		else if(rank==13)
		{fireRate=4.0f;}
		else if(rank==14)
		{fireRate=3.0f;}
		else if(rank==15)
		{fireRate=3.0f;}
		else if(rank==16)
		{fireRate=3.0f;}
		else if(rank==17)
		{fireRate=3.0f;}
	}

}
