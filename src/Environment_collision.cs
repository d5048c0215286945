/*
 * Forwards this child's 2D trigger contacts to the Enviromanager_01 on its parent, along with its
 * part name and the phase; contacts from colliders with an empty tag are dropped.
 */
using UnityEngine;

public class Environment_collision : MonoBehaviour {
    public string partName;
	public string collPhase;
	public Collider2D collKind;

    void OnTriggerEnter2D (Collider2D coll) {
		if(coll.tag != ""){
			// The parent is looked up on every contact, so the parent object must carry an
			// Enviromanager_01.
			transform.parent.GetComponent<Enviromanager_01>().CollisionFromChild(coll, partName, "enter");
		}
    }

    void OnTriggerStay2D (Collider2D coll) {
		if(coll.tag != ""){	
			transform.parent.GetComponent<Enviromanager_01>().CollisionFromChild(coll, partName, "stay");
		}
    }

    void OnTriggerExit2D (Collider2D coll) {
		if(coll.tag != ""){	
			transform.parent.GetComponent<Enviromanager_01>().CollisionFromChild(coll, partName, "exit");
		}
    }

}
