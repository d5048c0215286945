/*
 * While the parent tank is moving, not burning and not blocked by a tank ahead, spawns a dust
 * object at the left track on a countdown.
 */
using UnityEngine;

public class Left_Track_Dust : MonoBehaviour {

    public GameObject trackDust;
    /// <summary>
    /// The first dust appears 0.3 s into movement, then every 0.2 s. If a condition fails, the
    /// timer keeps its leftover value instead of resetting.
    /// </summary>
    private float instantiationTimer = 0.3f;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        if ((transform.parent.GetComponent<Tank_Basic_sc>().tankOnMove) &&
            (transform.parent.GetComponent<Tank_Basic_sc>()._ImOnFire == false) &&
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
