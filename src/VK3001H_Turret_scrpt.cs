/*
 * Aims a VK3001H turret and fires it at the armored train. Each frame it reads the parent
 * VK3001H_Main_scrpt for the tank's destination and burning state. When the fire timer expires
 * inside the play area and the train still has hitpoints, the turret may stop the tank, swing
 * toward the train and set canonFire, then hold 2 s before letting the tank move again.
 */
using UnityEngine;

public class VK3001H_Turret_scrpt : MonoBehaviour {

	float whereToShot;
	float whereToGo;
	public Vector2 trainPosition;
	public float turretSpeed = 1.0f;
	float tankNextFire;
	bool tankFiring = false;
	public GameObject Projectile;
	float whenCanGo;
	bool waitAfterFire = false;
	public bool canonFire = false;


	void Start () {
		tankNextFire = Time.time + Random.Range (3f, 10f);
	}

	void Update () {
		VK3001H_Main_scrpt mainSc = transform.parent.GetComponent<VK3001H_Main_scrpt>();
		bool tankIsDead = mainSc._ImOnFire;
		Vector3 tankTarget = mainSc.tankDestination;
		// The angle of the vector from the target to the turret in degrees, minus 90; a target
		// straight below gives atan2(1, 0), which is 90°, so the result is 0°.
		whereToGo = Mathf.Atan2 (transform.position.y - tankTarget.y, transform.position.x - tankTarget.x) * 180f / Mathf.PI - 90f;

		//tankFiring
		if (Time.time > tankNextFire && !tankFiring && GameObject.Find("Armored Train").GetComponent<Train_Move_sc>().hitpoints > 0) {
			// Firing is only considered inside this rectangle; outside it tankNextFire stays in
			// the past, so the check repeats every frame.
			if(transform.position.x < 2.6 && transform.position.x  > -2.6 && transform.position.y < 3.95 && transform.position.y > -2.7){
				// The integer Random.Range excludes 7, giving 1 to 6; rolls of 4 to 6 fire, an
				// even chance while moving, a stopped tank always fires, and otherwise the next
				// try is in 10 s.
				int goOrNot = Random.Range (1, 7);
				if(goOrNot > 3 || !mainSc.tankOnMove){
					tankFiring = true;
					VK3001H_Main_scrpt mainSnote = transform.parent.GetComponent<VK3001H_Main_scrpt>();
					mainSnote.tankOnMove = false;	
					trainPosition = GameObject.Find("Armored Train").transform.position;
					whereToShot = Mathf.Atan2 (transform.position.y - trainPosition.y, transform.position.x - trainPosition.x) * 180f / Mathf.PI - 90f;
				}else{
					tankNextFire = Time.time + 10.0f;
				}
			}
		}  

		if (!tankFiring && !tankIsDead) {
			whereToGo = Mathf.Atan2 (transform.position.y - tankTarget.y, transform.position.x - tankTarget.x) * 180f / Mathf.PI - 90f;
			Quaternion whereToGoRot = Quaternion.AngleAxis(whereToGo ,Vector3.forward);
			// Slerp with turretSpeed times the frame time covers that fraction of the remaining
			// turn each frame, so the turret slows as it nears the aim.
			transform.rotation = Quaternion.Slerp(transform.rotation , whereToGoRot, turretSpeed * Time.deltaTime);
		}

		if (tankFiring && !tankIsDead && !waitAfterFire) {
			Quaternion whereToFire = Quaternion.AngleAxis(whereToShot, Vector3.forward);

			transform.rotation = Quaternion.Slerp(transform.rotation, whereToFire, turretSpeed * Time.deltaTime);

			// Euler angles wrap at 0 and 360, so the difference is taken as the shortest signed
			// angle between the two aims.
			float miriUhel = Mathf.DeltaAngle(whereToFire.eulerAngles.z, transform.rotation.eulerAngles.z);
			// Within 1° the shot is flagged, the tank holds for 2 s, and the next shot waits 15 s.
			if(Mathf.Abs(miriUhel) <= 1.0f){
				canonFire = true;
				whenCanGo = Time.time + 2.0f;
				waitAfterFire = true;
				tankNextFire = Time.time + 15.0f;
			}
		}
		// After the 2 s hold the tank moves again and the turret goes back to following its
		// destination; this part runs even when the tank is burning.
		if (whenCanGo < Time.time && waitAfterFire) {
			VK3001H_Main_scrpt mainSnote = transform.parent.GetComponent<VK3001H_Main_scrpt>();
			mainSnote.tankOnMove = true;
			waitAfterFire = false;
			tankFiring = false;
		}
	}
}
