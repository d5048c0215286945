using UnityEngine;

/// <summary>
/// Rotates this object about Z so it points at the crosshair. The target is looked up again every
/// frame, so the turret follows its movement.
/// </summary>
public class Turret : MonoBehaviour
{
  Vector3 crossPosition;
    // Start is called before the first frame update
    void Start()
    {
      crossPosition = GameObject.Find("Crosshair - Cross").transform.position;

      transform.rotation = Quaternion.identity;
      // atan2 gives the angle of the vector from crosshair to turret. Subtracting 90 degrees
      // aligns the sprite's local up axis with it. Example: crosshair straight above gives
      // atan2(-1, 0) = -90 degrees, minus 90 is -180 degrees, so the sprite's up points toward the
      // crosshair.
      transform.Rotate(Vector3.forward, Mathf.Atan2(transform.position.y - crossPosition.y, transform.position.x - crossPosition.x) * 180 / Mathf.PI - 90);

    }//konec start

    // Update is called once per frame
    void Update()
    {
      // GameObject.Find runs every frame and throws if the crosshair object is missing or renamed.
      crossPosition = GameObject.Find("Crosshair - Cross").transform.position;

      transform.rotation = Quaternion.identity;
      transform.Rotate(Vector3.forward, Mathf.Atan2(transform.position.y - crossPosition.y, transform.position.x - crossPosition.x) * 180 / Mathf.PI - 90);
    }//konec update
}
