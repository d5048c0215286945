/*
 * Draws an immediate-mode GUI button that shows a Unity ad, labelled by ad readiness.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdsButton : MonoBehaviour {
	
	void OnGUI()
	{
		Rect buttonRect = new Rect(10, 10, 150, 50);

		string buttonText = Advertisement.IsReady() ? "Show Ad" : "Waiting...";

		if (GUI.Button(buttonRect, buttonText))
		{
			Advertisement.Show();
		}
	}
}
