/*
 * Replaces the main camera's projection with a fixed orthographic box spanning x -8 to 8 and y -5
 * to 0.5.
 */
using UnityEngine;

public class Camera_sc : MonoBehaviour
{
	void Start ()
	{
		Camera.main.projectionMatrix = Matrix4x4.Ortho (-8, 8, -5, 0.5f, 0.3f, 1000);
	}
}
