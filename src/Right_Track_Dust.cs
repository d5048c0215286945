/*
 * While the parent is moving, not on fire and has no tank ahead, drops a dust object at the right
 * track on a repeating countdown.
 */
using UnityEngine;

public class Right_Track_Dust : MonoBehaviour {

    public GameObject trackDust;
    /// <summary>
    /// The first dust comes 0.3 s after movement starts, then every 0.2 s. The countdown simply
    /// pauses while the tank stops.
    /// </summary>
    private float instantiationTimer = 0.3f;
    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update() {

        if ((transform.parent.GetComponent<Tank_Basic_sc>().tankOnMove) &&
            (transform.parent.GetComponent<Tank_Basic_sc>()._ImOnFire == false ) &&
             (transform.parent.GetComponent<Tank_Basic_sc>().tankAhead == false))
        {

            instantiationTimer -= Time.deltaTime;

            if (instantiationTimer <= 0f)
            {
                Instantiate(trackDust, transform.position, Quaternion.identity);
                instantiationTimer = 0.2f;
            }

        }

    }
}
