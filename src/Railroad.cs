/*
 * Spawns the railroad variant for the current battle and parents it to this object.
 */
using UnityEngine;

public class Railroad : MonoBehaviour {

    public GameObject railroadObject;
    public GameObject railroadObject0;
    public GameObject railroadObject1;
    public GameObject railroadObject2;
    public GameObject railroadObject3;
    public GameObject railroadObject4;


    /// <summary>
    /// PlayerPrefs "battle" values 0 to 4 select the matching prefab; any other value, including a
    /// missing key (read as 0), uses railroadObject0.
    /// </summary>
    void Start () {
        railroadObject = railroadObject0;
        if (PlayerPrefs.GetInt("battle") == 0) {
            railroadObject = railroadObject0;
        }
        else if (PlayerPrefs.GetInt("battle") == 1) {
            railroadObject = railroadObject1;
        }
        else if (PlayerPrefs.GetInt("battle") == 2) {
            railroadObject = railroadObject2;
        }
        else if (PlayerPrefs.GetInt("battle") == 3) {
            railroadObject = railroadObject3;
        }
        else if (PlayerPrefs.GetInt("battle") == 4) {
            railroadObject = railroadObject4;
        }
        else {
            railroadObject = railroadObject0;
        }
        // A variant left unassigned in the Inspector falls back to railroadObject0 before
        // spawning.
        if(railroadObject == null) {
            railroadObject = railroadObject0;
        }
        GameObject railroad = Instantiate(railroadObject, transform.position, Quaternion.identity);
        railroad.transform.parent = gameObject.transform;       
    }
}
