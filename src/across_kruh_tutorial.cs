/*
 * Moves this tutorial marker to the clicked point, but only inside DropzoneR and only when the
 * click matches what the current Tutorial_Manager_script step asks for. A click outside DropzoneF
 * is first pulled onto the edge of DropzoneFine. On a hit, the finger hint goes back to its start
 * position and the step is marked finished through stepInProgress.
 */
using UnityEngine; using System.Collections;

public class across_kruh_tutorial : MonoBehaviour
{


public GameObject tutorialManager;
public GameObject tutorialFinger;
public GameObject DropzoneF;
public GameObject DropzoneR;


private Vector3 _targetCircle;
private Vector3 _target;

/// <summary>
/// When false, clicks are ignored entirely.
/// </summary>
public bool canMove = true;


// Use this for initialization
void Start ()
{

}

// Update is called once per frame
void Update ()
{
// The cursor is converted to world space every frame, but the result is used only on a click.
_target = Camera.main.ScreenToWorldPoint(Input.mousePosition);
if (Input.GetMouseButtonDown(0) && canMove == true)
{
Collider2D dropzoneRCollider = DropzoneR.GetComponent<Collider2D>();
Collider2D dropzoneFCollider = DropzoneF.GetComponent<Collider2D>();
Collider2D fingerCollider = tutorialFinger.GetComponent<Collider2D>();
if (dropzoneRCollider.OverlapPoint(_target))
	{
	// Clamps the point to DropzoneFine's box, taken as its localPosition plus or minus half its
	// localScale. For example, with an x position of 1 and an x scale of 4, a click at x 5 becomes
	// x 3.
	if (!dropzoneFCollider.OverlapPoint(_target))
		{
		//omazeme obrysy Fine_Dropzone
		float dropzoneFHalfX = GameObject.Find("DropzoneFine").transform.localScale.x/2;
		float dropzoneFHalfY = GameObject.Find("DropzoneFine").transform.localScale.y/2;
		float min_x = GameObject.Find("DropzoneFine").transform.localPosition.x-dropzoneFHalfX;
		float max_x = GameObject.Find("DropzoneFine").transform.localPosition.x+dropzoneFHalfX;
		float min_y = GameObject.Find("DropzoneFine").transform.localPosition.y-dropzoneFHalfY;
		float max_y = GameObject.Find("DropzoneFine").transform.localPosition.y+dropzoneFHalfY;
		if(_target.x > max_x)
			{
			_target.x = max_x;
			}
		if(_target.x < min_x)
			{
			_target.x = min_x;
			}
		if(_target.y > max_y)
			{
			_target.y = max_y;
			}
		if(_target.y < min_y)
			{
			_target.y = min_y;
			}
		}
		//pri rezu se e uživatel podívat i dovnitř Dropzone řezu
		
		if (fingerCollider.OverlapPoint(_target) && tutorialManager.GetComponent<Tutorial_Manager_script>().steps == 1)
			{
			this.transform.position = new Vector3(_target.x, _target.y, 3.5f);
			tutorialFinger.transform.position = tutorialManager.GetComponent<Tutorial_Manager_script>().fingerStartPosition;
			tutorialManager.GetComponent<Tutorial_Manager_script>().stepInProgress=false;
			}
			
		//pri skupine třiceti Car Parts
		if (fingerCollider.OverlapPoint(_target) && tutorialManager.GetComponent<Tutorial_Manager_script>().steps == 2)
			{
			this.transform.position = new Vector3(_target.x, _target.y, 3.5f);
			tutorialFinger.transform.position = tutorialManager.GetComponent<Tutorial_Manager_script>().fingerStartPosition;
			tutorialManager.GetComponent<Tutorial_Manager_script>().stepInProgress=false;
			}
			
		//pri jedné Train Part
		if (fingerCollider.OverlapPoint(_target) && tutorialManager.GetComponent<Tutorial_Manager_script>().steps == 3)
			{
			this.transform.position = new Vector3(_target.x, _target.y, 3.5f);
			tutorialFinger.transform.position = tutorialManager.GetComponent<Tutorial_Manager_script>().fingerStartPosition;
			tutorialManager.GetComponent<Tutorial_Manager_script>().stepInProgress=false;
			}
			
		//pri pětici Truck Cabin
		if (fingerCollider.OverlapPoint(_target) && tutorialManager.GetComponent<Tutorial_Manager_script>().steps == 7)
			{
			this.transform.position = new Vector3(_target.x, _target.y, 3.5f);
			tutorialFinger.transform.position = tutorialManager.GetComponent<Tutorial_Manager_script>().fingerStartPosition;
			tutorialManager.GetComponent<Tutorial_Manager_script>().stepInProgress=false;
			}
		
		// Steps 9 and 10 skip the finger check and leave both stepInProgress and the finger
		// unchanged.
		if (tutorialManager.GetComponent<Tutorial_Manager_script>().steps == 9 || tutorialManager.GetComponent<Tutorial_Manager_script>().steps == 10)
			{
			this.transform.position = new Vector3(_target.x, _target.y, 3.5f);
			}

			
		}


}

}

}
