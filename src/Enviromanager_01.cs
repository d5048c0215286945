/*
 * Handles damage to a piece of scenery made of four parts, each with its own hit points. Child
 * colliders report contacts through CollisionFromChild along with their part name. Contacts tagged
 * InFronT, Airstrike, AP20 or MG42 are ignored, and each other contact lowers that part's points
 * by one. A contact on a part already at zero spawns the demolition effect and plays the chosen
 * sound. It then destroys the part, shows its destroyed version and notifies the environment bonus
 * indicator. Softpart1 shares Part1's points.
 */
using UnityEngine;

public class Enviromanager_01 : MonoBehaviour {
	public GameObject part1;
	public GameObject part2;
	public GameObject part3;
	public GameObject part4;
	public GameObject part1Destructed;
	public GameObject part2Destructed;
	public GameObject part3Destructed;
	public GameObject part4Destructed;
	public GameObject demolition;
	public GameObject soundsFXObject;
	public AudioSource[] sounds;
	private Envirobonus_Indicator_script envirobonusIndicator;



	/// <summary>
	/// Points count hits that are absorbed: starting at 2, the third counted contact destroys the
	/// part.
	/// </summary>
	public int part1HP = 2;
	public int part2HP = 2;
	public int part3HP = 2;
	public int part4HP = 2;
	/// <summary>
	/// Index into the shared sounds array; the value 666 turns the destruction sound off.
	/// </summary>
	public int whichSound = 22;

	void Start () {
		GameObject envirobonusIndicatorObject = GameObject.Find ("EnvirobonusIndicator");
		if (envirobonusIndicatorObject == null)
		{
			print ("Nemuzu najit ENVIROBONUS Indicator!");
		}
		else
		{
			envirobonusIndicator =  envirobonusIndicatorObject.GetComponent <Envirobonus_Indicator_script>();
		}

		// sounds is only filled when an object tagged soundsFX exists; the soundsFXObject checks
		// below skip playback otherwise.
		soundsFXObject = GameObject.FindWithTag("soundsFX");
		if(soundsFXObject != null){
			sounds = soundsFXObject.GetComponents<AudioSource>();
		}
	}


	/// <summary>
	/// phase is not read, so enter, stay and exit contacts all count, and a trigger staying in
	/// contact keeps removing points on every physics step.
	/// </summary>
	public void CollisionFromChild (Collider2D coll, string partName, string phase) {
		if(coll.tag != "InFronT" && coll.tag != "Airstrike" && coll.tag != "AP20" && coll.tag != "MG42"){		
			//Part1 Destruction
			if(partName == "Part1" && part1HP < 1){
				if(demolition != null){
					Instantiate(demolition, part1.transform.position, part1.transform.rotation);
				}
				if(soundsFXObject != null && whichSound != 666){
					sounds[whichSound].Play();
				}
				Destroy(part1);
				envirobonusIndicator.Destruction();
				part1Destructed.SetActive(true);
			}else if(partName == "Part1" && part1HP > 0){
				part1HP--;
			}
			//Part2 Destruction
			if(partName == "Part2" && part2HP < 1){
				if(demolition != null){
					Instantiate(demolition, part2.transform.position, part2.transform.rotation);
				}
				if(soundsFXObject != null && whichSound != 666){
					sounds[whichSound].Play();
				}
				Destroy(part2);
				envirobonusIndicator.Destruction();
				part2Destructed.SetActive(true);
			}else if(partName == "Part2" && part2HP > 0){
				part2HP--;
			}
			//Part3 Destruction
			if(partName == "Part3" && part3HP < 1){
				if(demolition != null){
					Instantiate(demolition, part3.transform.position, part3.transform.rotation);
				}
				if(soundsFXObject != null && whichSound != 666){
					sounds[whichSound].Play();
				}
				Destroy(part3);
				envirobonusIndicator.Destruction();
				part3Destructed.SetActive(true);
			}else if(partName == "Part3" && part3HP > 0){
				part3HP--;
			}
			//Part4 Destruction
			if(partName == "Part4" && part4HP < 1){
				if(demolition != null){
					Instantiate(demolition, part4.transform.position, part4.transform.rotation);
				}
				if(soundsFXObject != null && whichSound != 666){
					sounds[whichSound].Play();
				}
				Destroy(part4);
				envirobonusIndicator.Destruction();
				part4Destructed.SetActive(true);
			}else if(partName == "Part4" && part4HP > 0){
				part4HP--;
			}
			//Softpart1 Destruction
			if(partName == "Softpart1" && part1HP < 1 && part1 != null && coll.tag != "TankProjectile"){
				if(demolition != null){
					Instantiate(demolition, part1.transform.position, part1.transform.rotation);
				}
				if(soundsFXObject != null && whichSound != 666){
					sounds[whichSound].Play();
				}
				Destroy(part1);
				envirobonusIndicator.Destruction();
				part1Destructed.SetActive(true);
			}else if(partName == "Softpart1" && part1HP > 0){
				part1HP--;
			}
		}
	}
}
