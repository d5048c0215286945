/*
 * Fires a grenade when the player taps the vehicle itself: a press opens a 0.1-second window, and
 * a release within it over the Player-tagged collider fires, provided the fireRate delay has
 * passed and the scene is not "Op01M01".
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class PlayerFire : MonoBehaviour {
	Vector2 _targetMouse;
	public GameObject playerVehicle;
	public GameObject Grenade;
	public GameObject ReloadBar;
	public GameObject fireFlash;
	public float fireRate;
	private float nextFire;
	public bool canFire = true;
	string sceneName;
	float pressedTime;

	// Use this for initialization
	void Start () {
		sceneName = SceneManager.GetActiveScene().name;
		playerVehicle = GameObject.FindGameObjectWithTag("Player");
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0) && canFire) {
			// Example: pressed at Time.time 5.0, the release must come before 5.1 to count as a
			// tap; longer holds never fire.
			pressedTime = Time.time + 0.1f;
		}
		else if(Input.GetMouseButtonUp(0) && Time.time < pressedTime) {
			_targetMouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			Collider2D _playerVehicle = playerVehicle.GetComponent<Collider2D>();
			if(_playerVehicle.OverlapPoint(_targetMouse) && Time.time > nextFire && sceneName != "Op01M01")
			{
				Instantiate(fireFlash, transform.position, transform.rotation);
				nextFire = Time.time + fireRate;
				Instantiate(Grenade, transform.position, transform.rotation);
				GameObject Crosshair = GameObject.Find("Crosshair - Cross");
				Instantiate(ReloadBar, Crosshair.transform.position, Crosshair.transform.rotation);
			}
		}
	}
}
