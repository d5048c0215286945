/*
 * When the parent VK3001H_Turret_scrpt has canonFire set, spawns a muzzle flash and a projectile
 * here. The projectile is aimed at the turret's stored trainPosition, and the flag is then
 * cleared, so each signal gives one shot.
 */
using UnityEngine;

public class VK3001H_Canon_scrpt : MonoBehaviour {

	public GameObject Projectile;
	public GameObject fireFlash;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update()
	{
			VK3001H_Turret_scrpt spawnChild = transform.parent.GetComponent<VK3001H_Turret_scrpt>();
			if (spawnChild.canonFire == true)
			{
				Instantiate(fireFlash, transform.position, transform.rotation);
				Vector3 prjctlDir = spawnChild.trainPosition;
				prjctlDir.z = 1;
				GameObject enemyDestruct = Instantiate(Projectile);
				enemyDestruct.transform.position = transform.position;
				enemyDestruct.GetComponent<Tank_Projectile_sc>().prjctlDirection = prjctlDir;
				// Without clearing the flag, a projectile would spawn every frame.
				spawnChild.canonFire = false;
			}
	}
}
