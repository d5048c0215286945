using UnityEngine;

/// <summary>
/// The claim button of an earned medal. Battle_Medals_manager sets bonus, kind and id before it
/// makes the button; a press adds the bonus to the Dogtags and marks the medal claimed ('2').
/// </summary>
public class bonus_button : MonoBehaviour {

	public int bonus;
	public string kind;
	public int id;

	public void TakeBonus () {
		Battle_Medals_manager medalsManager = GameObject.Find ("Battle Medals Menu").GetComponent<Battle_Medals_manager> ();
		// Only an earned, unclaimed medal ('1') pays out, so the bonus is added once.
		if (medalsManager.FindMedalChar (kind, id - 1) == '1') {
			int dogtags = PlayerPrefs.GetInt ("Dogtags");
			dogtags += bonus;
			PlayerPrefs.SetInt ("Dogtags", dogtags);
			medalsManager.ChangeMedalStatus (kind, id, 2);
		}
		Destroy (gameObject);
	}
}
