/*
 * Spawns a track dust effect here every 0.2 s, the first after 0.3 s, while the parent tank is
 * moving, not burning and has nothing ahead; the timer holds its value while the tank is stopped.
 */
using UnityEngine;

public class Pz38_RightTrackDust_scrpt : MonoBehaviour
{
    public GameObject trackDust;
    float instantiationTimer = 0.3f;

    void Start()
    {
    }

    void Update()
    {
        if (transform.parent.GetComponent<Pz38_Main_scrpt>().tankOnMove && transform.parent.GetComponent<Pz38_Main_scrpt>()._ImOnFire == false && !transform.parent.GetComponent<Pz38_Main_scrpt>().tankAhead)
        {
            instantiationTimer -= Time.deltaTime;
            if (instantiationTimer <= 0)
            {
                Instantiate(trackDust, transform.position, Quaternion.identity);
                instantiationTimer = 0.2f;
            }
        }
    }
}
