using UnityEngine;

/// <summary>
/// Lets the player drag any object with a collider by its first touch. The object moves on a plane
/// facing the camera.
/// </summary>
public class TouchManager : MonoBehaviour
{
    public GameObject playerVehicle;
    private Plane objPlane;
    Vector3 mO;

/// <summary>
/// Builds a world ray from the near clip plane to the far clip plane through a screen point. Hits
/// beyond the far plane are still found, because Physics.Raycast is called without a distance
/// limit.
/// </summary>
private Ray GenerateMouseRay(Vector2 touchPos)
    {
        Vector3 mousePosFar = new Vector3(touchPos.x, touchPos.y, Camera.main.farClipPlane);
        Vector3 mousePosNear = new Vector3(touchPos.x, touchPos.y, Camera.main.nearClipPlane);

        Vector3 mousePosF = Camera.main.ScreenToWorldPoint(mousePosFar);
        Vector3 mousePosN = Camera.main.ScreenToWorldPoint(mousePosNear);

        Ray mr = new Ray(mousePosN, mousePosF - mousePosN);
        return mr;
    }
    void Update()
    {
      // Only touch 0 is read, so a second finger is ignored for grabbing, dragging and releasing.
      if (Input.touchCount > 0)
      {
        if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
              Ray mouseRay = GenerateMouseRay(Input.GetTouch(0).position);
              RaycastHit hit;
                if (Physics.Raycast(mouseRay.origin, mouseRay.direction, out hit))
                {
                  // Whatever collider is hit first becomes the dragged object. The public field
                  // name does not restrict the choice to a vehicle.
                  playerVehicle = hit.transform.gameObject;

                  // Set the plane to be aligned with the object's position and the current camera's forward direction.

                objPlane = new Plane(-(Camera.main.transform.forward), playerVehicle.transform.position);

                // We then process a ray out from the camera's position to the point where the user has clicked on the screen.
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                // The plane passes through the grabbed object's position, so this ray always meets
                // it unless the ray runs parallel to the plane.
                float dist;

                // Check where the plane intersects the ray.
                objPlane.Raycast(ray, out dist);

                // Set an offset just to ensure the object doesn't suddenly centre itself on the mouse point.
                mO = playerVehicle.transform.position - ray.GetPoint(dist);
                }
            }
            else if (Input.GetTouch(0).phase == TouchPhase.Moved && playerVehicle)
            {
              // Get the current cursor position.
              Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
              // The saved offset is added back each frame, so the point where the object was
              // grabbed stays under the finger.
              float dist;

              // Based on the cursor position, get the dragged object to follow.
              if (objPlane.Raycast(ray, out dist))
                  playerVehicle.transform.position = ray.GetPoint(dist) + mO;
            }
            else if (Input.GetTouch(0).phase == TouchPhase.Ended && playerVehicle)
            {
              // Clearing the reference stops Moved events from dragging anything until a new Began
              // hit.
              playerVehicle = null;
            }
    }
  }
}
