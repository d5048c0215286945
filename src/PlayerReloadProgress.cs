/*
 * Reload indicator that spins over the crosshair and destroys itself once the fireRate of the
 * PlayerFire on "playerCanon" has elapsed.
 */
using UnityEngine;

public class PlayerReloadProgress : MonoBehaviour {
	public float reloadSpeed;
	private float whenDestroyThis;
	public int Amount;
	// Use this for initialization
	void Start () {
		reloadSpeed = GameObject.FindGameObjectWithTag("playerCanon").GetComponent<PlayerFire>().fireRate;
		whenDestroyThis = Time.time + reloadSpeed;
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate(Vector3.forward*-1);
		Vector3 Crosshair = GameObject.FindGameObjectWithTag("crosshair_cross").transform.position;
		// z is fixed at 1, whatever the crosshair's depth.
		transform.position = new Vector3(Crosshair.x, Crosshair.y, 1);
		if (Time.time >= whenDestroyThis) {
			Destroy(gameObject);
		}
	}
}
