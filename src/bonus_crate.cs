/*
 * Handles a common bonus crate on the battlefield. A tank, tank projectile, flames, detonation or
 * "DetCol" collider touching it destroys it with an explosion, damage text and camera shake. The
 * player's crosshair touching it asks the GameController to grant a common bonus for the crate's
 * vehicle. The GameController is found by tag in Start, and both trigger branches use it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class bonus_crate : MonoBehaviour {
    GameController gameController;
    public string vehicle;
    public GameObject detonation;

    // Use this for initialization
    void Start()
    {
        // An empty vehicle name defaults to "Pz38"; a null one does not match this check.
        if (vehicle == string.Empty)
        {
            vehicle = "Pz38";
        }

        // get game controller
        GameObject gameControllerObject = GameObject.FindWithTag("GameController");
        if (gameControllerObject != null)
        {
            gameController = gameControllerObject.GetComponent<GameController>();
        }
        if (gameControllerObject == null)
        {
            Debug.Log("Nemuzu najit objekt Game Controller!");
        }
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.tag == "Tank" ||
            coll.tag == "DetCol" ||
            coll.tag == "TankProjectile" ||
            coll.tag == "Flames" ||
            coll.tag == "Detonation")
        {
            BattlefieldInfoManager.Instance.CreteDamageText("Bonus Crate Destroyed!", transform.position);

            Instantiate(detonation, transform.position, transform.rotation);
            gameController.GetComponent<CameraShake>().Shake(0.01f, 0.2f);
            Destroy(gameObject);
        }
        // A collider has one tag, so at most one of the two branches runs per contact.
        if (coll.tag == "crosshair_cross")
        {
            gameController.ChooseBonus(vehicle, "common", transform.position);
            Destroy(gameObject);
        }
    }
}
