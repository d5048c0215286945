/*
 * Each frame, moves this object to the Player-tagged object's x, the Y_arrow object's y and a
 * fixed z of 3.5.
 */
using UnityEngine;

public class across_kriz_sc : MonoBehaviour
{
    public GameObject playerTrain;

    // Update is called once per frame
    void Update()
    {
        Vector3 tempPlayer = GameObject.FindWithTag("Player").transform.position;
        Vector3 arrowY = GameObject.Find("Y_arrow").transform.position;
        transform.position = new Vector3(tempPlayer.x, arrowY.y, 3.5f);
    }
}
