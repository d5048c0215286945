/*
 * Moves the object at 2 units per second toward y = 16, keeping its starting x.
 */
using UnityEngine;

public class B17Shadow : MonoBehaviour {
    private Vector2 endPosition;

    void Start() {
        endPosition.y = 16f;
        endPosition.x = transform.position.x;
    }
    void Update() {
        transform.position = Vector2.MoveTowards(transform.position, endPosition, 2f * Time.deltaTime);
    }

}
