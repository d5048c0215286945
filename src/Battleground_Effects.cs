/*
 * Spawns the effects prefab for the battlefield picked by the "battle" preference, the index that
 * the battle menu stores before loading the battle. Indices 0 to 3 each map to their own effects
 * object, and any other index uses the first one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Battleground_Effects : MonoBehaviour {
    public GameObject battlegroundEffect;
    public GameObject battlefield01Effects;
    public GameObject battlefield02Effects;
    public GameObject battlefield03Effects;
    public GameObject battlefield04Effects;

    // Use this for initialization
    void Start () {
        battlegroundEffect = battlefield01Effects;
        if (PlayerPrefs.GetInt("battle") == 0)
        {
            battlegroundEffect = battlefield01Effects;
        }
        else if (PlayerPrefs.GetInt("battle") == 1)
        {
            battlegroundEffect = battlefield02Effects;
        }
        else if (PlayerPrefs.GetInt("battle") == 2)
        {
            battlegroundEffect = battlefield03Effects;
        }
        else if (PlayerPrefs.GetInt("battle") == 3)
        {
            battlegroundEffect = battlefield04Effects;
        }
        else
        {
            // Battle 4 and any other stored value land here, so they share the first battlefield's
            // effects.
            battlegroundEffect = battlefield01Effects;
        }

        // An unassigned slot also falls back to the first effects, so Instantiate still gets a
        // prefab if battlefield01Effects is set.
        if(battlegroundEffect == null)
        {
            battlegroundEffect = battlefield01Effects;
        }
        // Spawned at the prefab's own position rather than this object's, unparented, and the
        // returned instance is not kept.
        GameObject newbattlegroundEffect = Instantiate(battlegroundEffect, battlegroundEffect.transform.position, Quaternion.identity);
    }
	

}
