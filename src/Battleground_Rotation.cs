/*
 * Picks one of five battleground meshes by the "battle" preference index and spawns it as a child
 * of this object. It then turns this object, and the mesh with it, by a random angle about the z
 * axis. Battle 3 gets only a slight tilt instead of a full random turn.
 */
using UnityEngine;

public class Battleground_Rotation : MonoBehaviour {
    private GameObject battlegroundMesh;
    public GameObject battlegroundMesh0, battlegroundMesh1, battlegroundMesh2, battlegroundMesh3, battlegroundMesh4;

    // Use this for initialization
    void Start () {
        battlegroundMesh = battlegroundMesh0;
        if (PlayerPrefs.GetInt("battle") == 0) {
            battlegroundMesh = battlegroundMesh0;
        }
        else if (PlayerPrefs.GetInt("battle") == 1) {
            battlegroundMesh = battlegroundMesh1;
        }
        else if (PlayerPrefs.GetInt("battle") == 2) {
            battlegroundMesh = battlegroundMesh2;
        }
        else if (PlayerPrefs.GetInt("battle") == 3) {
            battlegroundMesh = battlegroundMesh3;
        }
        else if (PlayerPrefs.GetInt("battle") == 4) {
            battlegroundMesh = battlegroundMesh4;
        }
        else {
            battlegroundMesh = battlegroundMesh0;
        }

        // A mesh left unassigned for the chosen index falls back to mesh 0.
        if (battlegroundMesh == null) {
            battlegroundMesh = battlegroundMesh0;
        }

        GameObject newbattlegroundMesh = Instantiate(battlegroundMesh, transform.position, Quaternion.identity);
        // Parenting before the rotation below makes the mesh turn along with this object.
        newbattlegroundMesh.transform.parent = gameObject.transform;

        // Integer Random.Range excludes its maximum, so this yields 0 to 359 degrees.
        int randomRotation = Random.Range(0, 360);
        // Battle 3 is limited to -5 to 4 degrees, keeping that battlefield almost upright.
        if(PlayerPrefs.GetInt("battle") == 3) {
            randomRotation = Random.Range(-5, 5);
    }
        transform.Rotate(Vector3.forward, randomRotation);
	}
}
