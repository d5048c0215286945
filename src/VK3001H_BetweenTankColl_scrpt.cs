/*
 * Sets the parent VK3001H_Main_scrpt's tankAhead flag while a Tank-tagged collider is in this
 * trigger. Touching a tank at y 6 or above destroys the whole parent object.
 */
using UnityEngine;

public class VK3001H_BetweenTankColl_scrpt : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D coll)
	{
		if (coll.tag == "Tank") 
		{
			if (transform.position.y >= 6) 
			{
				Destroy (transform.parent.gameObject);
			}
		}
		// Any other collider entering clears tankAhead even if a tank is still inside.
		// OnTriggerStay2D then sets it again.
		if (coll.tag == "Tank" && transform.position.y < 6) 
		{
			transform.parent.GetComponent<VK3001H_Main_scrpt>().tankAhead = true;
		}
		else
		{
			transform.parent.GetComponent<VK3001H_Main_scrpt>().tankAhead = false;
		}
	} 

	void OnTriggerStay2D(Collider2D coll) 
	{
		if (coll.tag == "Tank") 
		{
			transform.parent.GetComponent<VK3001H_Main_scrpt>().tankAhead = true;
		}
	} 

	void OnTriggerExit2D(Collider2D coll) 
	{
		if (coll.tag == "Tank") 
		{
			transform.parent.GetComponent<VK3001H_Main_scrpt>().tankAhead = false;
		}
	}
}
