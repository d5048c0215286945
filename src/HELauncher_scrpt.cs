/*
 * Holds references to an HE shell prefab and a detonation prefab.
 */
using UnityEngine;

public class HELauncher_scrpt : MonoBehaviour
{
	
	public GameObject HEShell;
	public GameObject HEDetonation;
}
