using UnityEngine;

/// <summary>
/// Makes the cross follow the circle at the turret's speed, so the shot point lags behind the aim.
/// </summary>
public class Crosshair_Cross : MonoBehaviour {

	float crossSpeed;

	// Use this for initialization
	void Start () {
		// Speed is read once at Start, so later changes to turretSpeed are not picked up.
		crossSpeed = (GameObject.FindWithTag ("Player")).GetComponent<player>().turretSpeed;
	}

	// Update is called once per frame
	void Update () {
		Vector3 _target = GameObject.Find ("Crosshair - Circle").transform.position;

		transform.position = Vector3.MoveTowards (transform.position, _target, crossSpeed * Time.deltaTime);
	}
}
