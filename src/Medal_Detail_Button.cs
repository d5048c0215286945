/*
 * Shows one medal in a shared detail box. Start finds the box, its two texts and the medals
 * manager by object name, overwriting any assigned references; ShowMedalDetail passes id and kind
 * to the box's graphics and to the manager's text lookup.
 */
using UnityEngine;
using UnityEngine.UI;

public class Medal_Detail_Button : MonoBehaviour {

	public Battle_Medals_manager medalsManager;

	public string kind;
	public int id;
	public Text medalName;
	public Text medalDescription;
	public GameObject medalDetail;
	// Use this for initialization
	void Start () {
		medalDetail = GameObject.Find("Medal Detail Box");
		medalName = GameObject.Find("Medal Name").GetComponent<Text>();
		medalDescription = GameObject.Find("Medal Description").GetComponent<Text>();
		medalsManager = GameObject.Find ("Battle Medals Menu").GetComponent <Battle_Medals_manager> ();

		if(medalDetail == null || medalDescription == null || medalName == null)
		{
			print("Nemuzu najit neco z MEDAL INFOBOXU");
		}
	}
	public void ShowMedalDetail()
	{
		print("Zobrazuji detail o medaili c:"+id+" Druh: "+kind);
		medalDetail.GetComponent<Medal_Detail_Box> ().ChangeMedalGraphics (id, kind);

		string medalInfo = medalsManager.GetMedalText (kind, id);

		// The text needs a newline: the part before it becomes the name and the part after it the
		// description; without one, parts[1] throws.
		string[] parts = medalInfo.Split('\n');
		medalName.text = parts[0];
		medalDescription.text = parts[1];

		Vector3 pos = medalDetail.transform.position;
		pos.y = 0.0f;
		medalDetail.transform.position = pos;
	}
}
