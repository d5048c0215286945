using UnityEngine;

/// <summary>
/// Shakes the main camera by up to amt either way for length seconds, then puts it back where it
/// was before the shake.
/// </summary>
public class CameraShake : MonoBehaviour {

	float shakeAmount;
	bool shaking;
	Vector3 cameraInitialPos;

	public void Shake (float amt, float length) {
		// A shake that starts during another one keeps the first start position.
		if (!shaking) {
			cameraInitialPos = Camera.main.transform.position;
			shaking = true;
		}
		shakeAmount = amt;
		CancelInvoke ("StopShake");
		InvokeRepeating ("DoShake", 0, 0.01f);
		Invoke ("StopShake", length);
	}

	void DoShake () {
		if (shakeAmount > 0) {
			Vector3 newPos = cameraInitialPos;
			newPos.x += Random.value * shakeAmount * 2 - shakeAmount;
			newPos.y += Random.value * shakeAmount * 2 - shakeAmount;
			Camera.main.transform.position = newPos;
		}
	}

	void StopShake () {
		CancelInvoke ("DoShake");
		Camera.main.transform.position = cameraInitialPos;
		shaking = false;
	}
}
