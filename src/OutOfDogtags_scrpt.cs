using UnityEngine;

/// <summary>
/// The "not enough Dogtags" warning. A support button puts it at itself and sets run; it stays
/// there for a moment, then goes back where it waited, with its first scale.
/// </summary>
public class OutOfDogtags_scrpt : MonoBehaviour {

	public bool run;
	private Vector3 hiddenPosition;
	private Vector3 hiddenScale;
	private float hideTime;

	void Awake () {
		hiddenPosition = transform.position;
		hiddenScale = transform.localScale;
	}

	void Update () {
		if (run) {
			run = false;
			hideTime = Time.time + 1.5f;
		}
		if (hideTime > 0f && Time.time > hideTime) {
			hideTime = 0f;
			transform.position = hiddenPosition;
			transform.localScale = hiddenScale;
		}
	}
}
