/*
 * Moves this marker to a click inside the DropzoneR collider; clicks that also miss DropzoneF are
 * clamped to the rectangle of the "DropzoneFine" object, and the marker is placed at z 3.5.
 */
using UnityEngine;

public class across_kruh_sc : MonoBehaviour {
	public GameObject DropzoneF;
	public GameObject DropzoneR;
	Vector3 _targetCircle;
	Vector3 _target;
	public bool canMove = true;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		_target = Camera.main.ScreenToWorldPoint(Input.mousePosition);

		if(Input.GetMouseButtonDown(0) && canMove)
		{
			Collider2D BackSide = DropzoneR.GetComponent<Collider2D>();
			Collider2D FrontSide = DropzoneF.GetComponent<Collider2D>();
			if(BackSide.OverlapPoint(_target) == true)
			{
				if(FrontSide.OverlapPoint(_target) == false)
				{
					// The bounds are half the scale on each side of localPosition, which match
					// world coordinates only if DropzoneFine's parent has no offset or scale.
					// Example: localPosition x 0 with scale x 4 clamps x to between -2 and 2.
					float smererx = GameObject.Find("DropzoneFine").transform.localScale.x / 2;
					float smerery = GameObject.Find("DropzoneFine").transform.localScale.y / 2;
					float smerer2xM = GameObject.Find("DropzoneFine").transform.localPosition.x - smererx;
					float smerer2xP = GameObject.Find("DropzoneFine").transform.localPosition.x + smererx;
					float smerer2yM = GameObject.Find("DropzoneFine").transform.localPosition.y - smerery;
					float smerer2yP = GameObject.Find("DropzoneFine").transform.localPosition.y + smerery;
					if(_target.x > smerer2xP)
					{
						_target.x = smerer2xP;
					}
					if(_target.x < smerer2xM)
					{
						_target.x = smerer2xM;
					}
					if(_target.y > smerer2yP)
					{
						_target.y = smerer2yP;
					}
					if(_target.y < smerer2yM)
					{
						_target.y = smerer2yM;
					}
				}
				transform.position = new Vector3(_target.x, _target.y, 3.5f);
			}
		}
	}
}
