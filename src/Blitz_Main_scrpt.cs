/*
 * Drives one Blitz enemy tank: it picks a random goal near the bottom of the screen, weaves toward
 * it, and tallies damage reported by child part scripts. Child triggers write a tag into a part's
 * *Hit string. HitDetect reads it each frame, scores DetCol hits, lowers that part's HP, halves
 * tankSpeed and resets the string to "nope". Emptying ammo rack, motor or hull HP sets hit, which
 * starts a 7 s burn; OnFire then reports to GameController and destroys the tank. Track losses
 * only stop it, and passing the Tank Remover line marks the train breached instead.
 */
using UnityEngine;
using System.Collections.Generic;


public class Blitz_Main_scrpt : MonoBehaviour {
	
	
	/// <summary>
	/// Heading in degrees that ZigZag recomputes and Update eases the rotation toward.
	/// </summary>
	private float whereToGoNow;
	private bool hit;
	private bool slowdown;
	
	
	public GameObject Detonation;
	
	private Vector3 Right_Track_Dust;
	private Vector3 Left_Track_Dust;
	
	public bool _ImOnFire;
	
	public float tankSpeed;
	/// <summary>
	/// Speed captured when stopping begins; SlowStop bleeds it down by 0.005 per 0.05 s step.
	/// </summary>
	public float actualSpeed;
	
	public string destructedBy;
	
	public Vector2 tankDestination;
	private Vector2 momentalTankDestination;
	
	public bool airStrike;
	private bool tankTrap;
	
	private GameController gameController;
	
	private string vehicle = "Blitz";
	/// <summary>
	/// Entries such as "BlitzhullDetCol", handed to GameController.TanksDestroyed when the tank
	/// burns out.
	/// </summary>
	private List<string> listOfDestruction = new List<string>();
	
	public bool tankAhead;
	public bool tankOnMove = true;
	
	private string destructedTo = string.Empty;
	
	private float destructionTimer;
	
	private bool directionChanged;
	
	public int tanksDestroyed;
	
	//Ammorack
	public int ammorackHP = 1;
	public string ammorackHit = "nope";
	private int ammorackPTS = 50;
	//Hull
	public int hullHP = 3;
	public string hullHit = "nope";
	private int hullPTS = 10;
	//Motor
	public int motorHP = 2;
	public string motorHit = "nope";
	private int motorPTS = 20;
	//Left Track
	public int leftTrackHP = 2;
	public string leftTracktHit = "nope";
	private int leftTrackPTS = 10;
	//Right Track
	public int rightTrackHP = 2;
	public string rightTrackHit = "nope";
	private int rightTrackPTS = 10;
	
	private float slowStopTimer = 0.05f;
	private float directionChangeTimer = 1f;
	
	void Start ()
	{
		GameObject gameControllerObject = GameObject.FindWithTag ("GameController");
		if (gameControllerObject != null)
		{
			gameController = gameControllerObject.GetComponent<GameController>();
		}
		if (gameControllerObject == null)
		{
			Debug.Log ("Nemuzu najit objekt Game Controller!");
		}
		
		// Goal x lies in [-2.3, 2.3] at y -7; the heading is the atan2 angle of the goal-to-tank
		// vector minus 90°, so a tank straight above its goal gets 0°.
		tankDestination = new Vector2(Random.Range (-2.3f, 2.3f), -7);
		transform.rotation = Quaternion.identity;
		transform.Rotate(Vector3.forward ,Mathf.Atan2((transform.position.y - tankDestination.y), (transform.position.x - tankDestination.x))*180 / Mathf.PI -90);	
	}
	
	// Update is called once per frame
	void Update ()
	{
		HitDetect();
		// Halving alone only approaches zero, so this threshold is what turns a slowed tank into a
		// stopped one.
		if (tankSpeed < 0.05){tankOnMove = false;}
		
		// Once the train's hitpoints reach zero, every tank coasts to a stop.
		if (GameObject.Find("Armored Train").GetComponent<Train_Move_sc>().hitpoints <= 0){SlowStop();}
		
		if (!hit && tankOnMove && !tankAhead && GameObject.Find("Armored Train").GetComponent<Train_Move_sc>().hitpoints > 0){
			slowdown = false;
			ZigZag();
			Quaternion rotation = Quaternion.AngleAxis(whereToGoNow, Vector3.forward);
			// The turn fraction grows with speed: at tankSpeed 1 and 0.02 s frames, each frame
			// covers 4% of the remaining angle.
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, (tankSpeed + 1) * Time.deltaTime);
			// A trapped tank keeps turning but does not advance.
			if (!tankTrap){
				transform.position = Vector2.MoveTowards(transform.position, momentalTankDestination, tankSpeed * Time.deltaTime);
				// Once only, on crossing y 2, a fresh goal is drawn; tanks beyond |x| 2 get the
				// narrower range [-1.5, 1.5] to pull them off the edge.
				if (transform.position.y < 2 && !directionChanged){
					directionChanged = true;
					tankDestination = new Vector2(Random.Range (-2.3f, 2.3f), -7);
					if (transform.position.x > 2 || transform.position.x < -2){
						tankDestination = new Vector2(Random.Range (-1.5f, 1.5f), -7);
						print ("Tank prilis u okraje! Cilovy bod adekvatne zmenen na " + tankDestination.x);
					}
						
				}
			}
		}
		
		// Captures the current speed once as the starting point for the coast-down.
		if (!tankOnMove && !slowdown){slowdown = true; actualSpeed = tankSpeed;}
		if (slowdown && actualSpeed > 0){SlowStop();}
		// _ImOnFire then stays true, so the 7 s deadline is set exactly once.
		if (hit && !_ImOnFire){slowdown = true; _ImOnFire = true;destructionTimer = Time.time + 7;}
		OnFire();
		Remover();
	}
	
	/// <summary>
	/// Each block acts on a recognised tag and resets it, so one report costs one HP. For example,
	/// hullHP 3 takes three hull hits, halving speed 1 → 0.5 → 0.25 → 0.125, and the third sets
	/// hit.
	/// </summary>
	private void HitDetect(){
	//Ammorack Detection:
		if (ammorackHit == "DetCol" || ammorackHit == "TankProjectile" || ammorackHit == "Airstrike"){
			if (ammorackHit == "DetCol"){gameController.AddScore(ammorackPTS);}
			// Airstrikes spawn a detonation and give a flat 10 points; TankProjectile hits score
			// nothing.
			if (ammorackHit == "Airstrike"){Instantiate(Detonation, transform.position, transform.rotation);gameController.AddScore(10);}
			ammorackHP = ammorackHP - 1;
			tankSpeed = tankSpeed - tankSpeed / 2;
			if (ammorackHP <= 0){
				hit = true;
				destructedBy = ammorackHit;
				gameObject.GetComponentInChildren<Blitz_AmmorackHit_scrpt>().hit = true;}
			ammorackHit = "nope";}
	//Motor Detection
		if (motorHit == "DetCol" || motorHit == "TankProjectile"){
			if (motorHit == "DetCol"){gameController.AddScore(motorPTS);}
			motorHP = motorHP - 1;
			tankSpeed = tankSpeed - tankSpeed / 2;
			if (motorHP <= 0){hit = true; destructedBy = motorHit;
				// For example "BlitzmotorTankProjectile".
				destructedTo = vehicle + "motor" + motorHit;
				print (destructedTo);
				listOfDestruction.Add(destructedTo);
				destructedTo = string.Empty;
				gameObject.GetComponentInChildren<Blitz_MotorHit_scrpt>().hit = true;}
			motorHit = "nope";}
	//Hull Detection
		if (hullHit == "DetCol" || hullHit == "TankProjectile"){
			if (hullHit == "DetCol"){gameController.AddScore(hullPTS);}
			hullHP = hullHP - 1;
			tankSpeed = tankSpeed - tankSpeed / 2;
			if (hullHP <= 0){hit = true; destructedBy = hullHit;
				destructedTo = vehicle + "hull" + hullHit;
				print (destructedTo);
				listOfDestruction.Add(destructedTo);
				destructedTo = string.Empty;
				gameObject.GetComponentInChildren<Blitz_HullHit_scrpt>().hit = true;}
			hullHit = "nope";}
	//Left Track Detection
		if (leftTracktHit == "DetCol" || leftTracktHit == "TankProjectile"){
			if (leftTracktHit == "DetCol"){gameController.AddScore(leftTrackPTS);}
			leftTrackHP = leftTrackHP - 1;
			tankSpeed = tankSpeed - tankSpeed / 2;
			// A track at zero HP zeroes speed, which Update turns into a stop without setting hit,
			// so the tank never burns from track damage.
			if (leftTrackHP <= 0){tankSpeed = 0;}
			leftTracktHit = "nope";}
		if (leftTracktHit == "HEShell"){
			// HE shells leave the track on 1 HP, so the next DetCol or TankProjectile hit there
			// stops the tank; they score nothing.
			leftTrackHP = 1;
			tankSpeed = tankSpeed - tankSpeed / 2;
			leftTracktHit = "nope";}
	//Right Track Detection
		if (rightTrackHit == "DetCol"|| rightTrackHit == "TankProjectile"){
			if (rightTrackHit == "DetCol"){gameController.AddScore(rightTrackPTS);}
			rightTrackHP = rightTrackHP - 1;
			tankSpeed = tankSpeed - tankSpeed / 2;
			if (rightTrackHP <= 0){tankSpeed = 0;}
			rightTrackHit = "nope";}
		if (rightTrackHit == "HEShell"){
			rightTrackHP = 1;
			tankSpeed = tankSpeed - tankSpeed / 2;
			rightTrackHit = "nope";}
	}
	
	private void Remover(){
		// Passing below the remover's y flags the train as breached and removes the tank without
		// any score or destruction report.
		Vector3 removerPosition = GameObject.Find("Tank Remover").transform.position;
		if (transform.position.y < removerPosition.y){
		Train_Move_sc script = GameObject.Find("Armored Train").GetComponent<Train_Move_sc>();
		script.tankBreached = true;
		Destroy(gameObject);}
	}
	
	private void OnFire(){
		// Two detonations mark the burn-out; the report carries whichever tag emptied the fatal
		// part.
		if (_ImOnFire && Time.time > destructionTimer){
			Instantiate(Detonation, transform.position, Quaternion.identity);
			Instantiate(Detonation, transform.position, Quaternion.identity);
			gameController.TanksDestroyed("Blitz", destructedBy, listOfDestruction);
			Destroy(gameObject);
		}
	}
	
	/// <summary>
	/// Every 0.05 s, lowers actualSpeed by 0.005 and moves once toward tankDestination; from 0.1
	/// that takes 20 steps, about 1 s, to reach zero and clear tankOnMove.
	/// </summary>
	private void SlowStop(){
		slowStopTimer -= Time.deltaTime;
		if (slowStopTimer <= 0){ 
		actualSpeed = actualSpeed - 0.005f;
		transform.position = Vector2.MoveTowards(transform.position, tankDestination, actualSpeed * Time.deltaTime);
		if (actualSpeed <= 0){actualSpeed = 0; tankOnMove = false;}
		slowStopTimer = 0.05f;}
	}
	
	/// <summary>
	/// Every 1 to 2 s, aims at the goal x shifted by up to ±1 above y 0 or ±0.5 below, using the
	/// same heading formula as Start.
	/// </summary>
	private void ZigZag(){
		directionChangeTimer -= Time.deltaTime;
		if (directionChangeTimer <= 0){
			if (transform.position.y > 0){momentalTankDestination.x = tankDestination.x + Random.Range(-1.0f, 1.0f);}
			else { momentalTankDestination.x = tankDestination.x + Random.Range(-0.5f, 0.5f);}
			momentalTankDestination.y = tankDestination.y;
			whereToGoNow = Mathf.Atan2((transform.position.y - momentalTankDestination.y), (transform.position.x - momentalTankDestination.x))*180 / Mathf.PI -90;
			directionChangeTimer = Random.Range(1f, 2f);
		}
	}
	
	void OnTriggerEnter2D(Collider2D coll){
		if (coll.tag == "Tank"){
			// Touching another Tank while at y 6 or higher removes this tank.
			if (transform.position.y >= 6){Destroy(gameObject);}
		}
	}
	
	void OnTriggerStay2D(Collider2D coll){
		// Any other collider's stay callback clears the flag, so with several overlaps it reflects
		// whichever reported last.
		if (coll.tag == "Trap"){
			tankTrap = true;
		}
		else {tankTrap = false;}
	}
	
}
