/*
 * Moves this object vertically to track the crosshair circle's y, at a speed chosen by rank, while
 * its x stays put.
 */
using UnityEngine;

public class Y_arrow_sc : MonoBehaviour {
    public GameObject rankClass;
    int rank;
    public float _speed;
    bool _move;
    Vector3 _target;
    GameObject chCircle;

	// Use this for initialization
	void Start () {
        chCircle = GameObject.FindGameObjectWithTag("crosshair_circle");
        _target = transform.position;
        SetSpeed();
	}
	
	// Update is called once per frame
	void Update () {
	    // Exact float compare: any difference in y retargets, keeping the current x and the z
	    // captured in Start.
	    if (transform.position.y != chCircle.transform.position.y)
        {
            _target.y = chCircle.transform.position.y;
            _target.x = transform.position.x;
            if (_move == false)
            {
                // Once set, _move is never cleared, so MoveTowards runs every frame after the
                // first mismatch.
                _move = true;
            }
        }
        if (_move == true)
            transform.position = Vector3.MoveTowards(transform.position, _target, _speed * Time.deltaTime);
               
	}

    //Designed to be called after changing RankClass
    public void SetSpeed() {
        // Ranks pair up: 0 gives 0.5, 1–2 give 0.6, 3–4 give 0.7, 5–6 give 0.8, 7–8 give 0.9, and
        // 9–17 all give 1. For example, rank 4 gives 0.7. Any other rank leaves _speed at its
        // prior value.
        rank = rankClass.GetComponent<RankClass>().GetRankPosition();
        if (rank == 0) _speed = 0.5f; //private
        else if (rank == 1) _speed = 0.6f;
        else if (rank == 2) _speed = 0.6f;
        else if (rank == 3) _speed = 0.7f;
        else if (rank == 4) _speed = 0.7f;
        else if (rank == 5) _speed = 0.8f;
        else if (rank == 6) _speed = 0.8f;
        else if (rank == 7) _speed = 0.9f;
        else if (rank == 8) _speed = 0.9f;
        else if (rank == 9) _speed = 1f;
        else if (rank == 10) _speed = 1f;
        else if (rank == 11) _speed = 1f;
        else if (rank == 12) _speed = 1f;
        else if (rank == 13) _speed = 1f;
        else if (rank == 14) _speed = 1f;
        else if (rank == 15) _speed = 1f;
        else if (rank == 16) _speed = 1f;
        else if (rank == 17) _speed = 1f; //general
    }
}
