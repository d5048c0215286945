using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The medal detail box: shows the graphic of one medal. The sprites are listed by medal id,
/// from 1 at index 0.
/// </summary>
public class Medal_Detail_Box : MonoBehaviour {

	public Image medalImage;
	public Sprite[] singleMedals;
	public Sprite[] incrementalMedals;

	public void ChangeMedalGraphics (int id, string kind) {
		if (kind == "single") {
			medalImage.sprite = singleMedals [id - 1];
		} else {
			medalImage.sprite = incrementalMedals [id - 1];
		}
	}
}
