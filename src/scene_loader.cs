using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads a scene by name, for the menu buttons.
/// </summary>
public class scene_loader : MonoBehaviour {

	public void LoadScene (string sceneName) {
		SceneManager.LoadScene (sceneName);
	}
}
