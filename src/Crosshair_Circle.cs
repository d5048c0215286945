/*
 * Moves this crosshair to a tapped or clicked point: a press opens a 0.15 s window, and a release
 * inside that window within the DropzoneR collider sets the position, clamped to the DropzoneFine
 * rectangle when the point lies outside DropzoneF. Touches are only tracked and logged.
 */
using UnityEngine;

public class Crosshair_Circle : MonoBehaviour {

	public GameObject DropzoneF;
	public GameObject DropzoneR;

	public bool canMove = true;

	Vector2 _targetCircle;
	Vector2 _target;

	float pressedTime;

	Touch initTouch;
	
	float timeSpace;


	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
		_target = Camera.main.ScreenToWorldPoint(Input.mousePosition);

		if (Input.GetMouseButtonDown (0) && canMove==true) {
			// Release must come before this deadline to count as a tap; a press at 10.00 s with
			// release at 10.10 s moves the crosshair, release at 10.20 s does not.
			pressedTime=Time.time+0.15f;
		} else if (Input.GetMouseButtonUp (0) && Time.time< pressedTime ) {
			Collider2D _dropzoneR = DropzoneR.GetComponent<Collider2D>();
			Collider2D _dropzoneF = DropzoneF.GetComponent<Collider2D>();
			if ( _dropzoneR.OverlapPoint(_target) ) {
				//pokud je na FINE zone, tak ji dostanu normal, jinak se bod omezi na FINE zone
				if (!(_dropzoneF.OverlapPoint(_target) )){
					//ziskej bounds
					float xHalf=GameObject.Find("DropzoneFine").transform.localScale.x/2;
					// The bounds are local position plus or minus half the local scale, so
					// position x 0 with scale x 3 gives -1.5 to 1.5.
					float yHalf=GameObject.Find("DropzoneFine").transform.localScale.y/2;
					
					float xLeftBound=GameObject.Find("DropzoneFine").transform.localPosition.x - xHalf;
					float xRightBound=GameObject.Find("DropzoneFine").transform.localPosition.x + xHalf;
					float yDownBound=GameObject.Find("DropzoneFine").transform.localPosition.y - yHalf;
					float yUpBound=GameObject.Find("DropzoneFine").transform.localPosition.y + yHalf;
					
					//omez na FINE zone
					if (_target.x>xRightBound){
						_target.x=xRightBound;
					}
					if (_target.x<xLeftBound){
						_target.x=xLeftBound;
					}
					if (_target.y>yUpBound){
						_target.y=yUpBound;
					}
					if (_target.y<yDownBound){
						_target.y=yDownBound;
					}
				}
				//dej bod
				transform.position = new Vector3 (_target.x, _target.y, 1f);
			}

		}
		//slouzi pro chytani a praci s vice touch

		foreach (Touch touch in Input.touches)
		{
						if (touch.phase == TouchPhase.Began)
						{
								initTouch = touch;
								Debug.Log("Novy dotek - START");
								// Moves are only logged once 0.3 s have passed since the latest
								// touch began.
								timeSpace=Time.time+0.3f;
						}
						else if (touch.phase == TouchPhase.Moved && Time.time>timeSpace)
						{
							Debug.Log("Novy dotek - PRUBEH");
						}
						else if (touch.phase == TouchPhase.Ended)
						{
						initTouch = default(Touch);
							Debug.Log("Novy dotek - KONEC");
						}
		}
	
	}
}
