/*
 * Draws the game-scene overlay with buttons that return to scene 0 or reload the current scene. It
 * turns the menu's one-shot ads2 flag into a request for a fresh interstitial.
 */
using UnityEngine;
using com.microeyes.admob;
public class Game : MonoBehaviour {
	public static bool ads2;
	void OnGUI(){
		// Menu sets this when entering the game, and it is cleared after a single request.
		if(ads2){
			InterstitialBanner.add = true;
			ads2 = false;
		}
		GUI.skin.label.fontSize = 50;
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.Label (new Rect (0, 0, Screen.width, Screen.height), "Game Mode");
		if (GUI.Button (new Rect (0, 0, 300, 300), "Exit to Menu")) {
			Application.LoadLevel(0);
		}
		if (GUI.Button (new Rect (0, 400, 300, 300), "Reload scene")) {
			Application.LoadLevel(Application.loadedLevel);
			InterstitialBanner.add = true;
		}
	}
}
