using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Puts floating texts on the battlefield: info (out of ammo, jammed gun), damage (hits, kills)
/// and bonus (crates, traps). Each prefab carries a Text and InfoText01, which drifts and fades
/// it. Reached through the static Instance.
/// </summary>
public class BattlefieldInfoManager : MonoBehaviour {

	public static BattlefieldInfoManager Instance;
	public GameObject infoText;
	public GameObject damageText;
	public GameObject bonusText;

	void Awake () {
		Instance = this;
	}

	public void CreateInfoText (string text, Vector3 position) {
		CreateText(infoText, text, position);
	}

	public void CreteDamageText (string text, Vector3 position) {
		CreateText(damageText, text, position);
	}

	public void CreateBonusText (string text, Vector3 position) {
		CreateText(bonusText, text, position);
	}

	void CreateText (GameObject prefab, string text, Vector3 position) {
		GameObject floating = Instantiate(prefab, position, Quaternion.identity);
		floating.transform.parent = transform;
		floating.GetComponent<Text>().text = text;
	}
}
