/*
 * Holds only a turret speed value, 20 by default.
 */
using UnityEngine;

public class Player_M4_Sherman : MonoBehaviour {
	public float turretSpeed = 20f;
}
