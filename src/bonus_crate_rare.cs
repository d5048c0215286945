/*
 * Behaves like the common crate but grants a "rare" bonus, and "Detonation" colliders do not
 * destroy it. Outside the "Tutorial" and "Op01M01" scenes, a pickup also reports the crate's
 * position to the "Ingame RCrates" object. The active scene name is captured in Start for that
 * check.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class bonus_crate_rare : MonoBehaviour {
    public string sceneName;
    GameController gameController;
    public string vehicle;
    public GameObject detonation;

    // Use this for initialization
    void Start () {
        // IsNullOrEmpty catches both a null and an empty vehicle name before defaulting to "Pz38".
        if (string.IsNullOrEmpty(vehicle)) {
            vehicle = "Pz38";
        }

        // get game controller
        GameObject gameControllerObject = GameObject.FindWithTag("GameController");
        if (gameControllerObject != null) {
            gameController = gameControllerObject.GetComponent<GameController>();
        }
        if (gameControllerObject == null) {
            Debug.Log("Nemuzu najit objekt Game Controller!");
        }

        sceneName = SceneManager.GetActiveScene().name;
    }
	
    void OnTriggerEnter2D(Collider2D coll){
        if (coll.tag == "Tank" ||
            coll.tag == "DetCol" ||
            coll.tag == "TankProjectile" ||
            coll.tag == "Flames")
        {
            BattlefieldInfoManager.Instance.CreteDamageText("Bonus Crate Destroyed!", transform.position);      
            Instantiate(detonation, transform.position, transform.rotation);
            gameController.GetComponent<CameraShake>().Shake(0.01f, 0.2f);
            Destroy(gameObject);
        }
        if (coll.tag == "crosshair_cross") {
            gameController.ChooseBonus(vehicle, "rare", transform.position);

           if(sceneName != "Tutorial" && sceneName != "Op01M01")
            {
                // Found by object name on each pickup and passed the crate's position while the
                // crate still exists.
                GameObject.Find("Ingame RCrates").GetComponent<Ingame_RCrates>().IndicateNewCrate(transform.position);
            }
            // Destroyed only after the bonus and the crate indicator have both used its position.
            Destroy(gameObject);
        }
    }
}
