/*
 * Spins this object about its z axis at 90 degrees per second.
 */
using UnityEngine;

public class green_crate_bonus : MonoBehaviour
{
    private void Update()
    {
        transform.RotateAround(transform.position, Vector3.forward, 90 * Time.deltaTime);
    }
}
