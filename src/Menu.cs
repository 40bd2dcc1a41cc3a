/*
 * Draws the main menu. Its button loads scene 1 and sets Game.ads2 so the game scene requests a
 * new interstitial.
 */
using UnityEngine;
using com.microeyes.admob;
public class Menu : MonoBehaviour {

	void OnGUI () {


		GUI.skin.label.fontSize = 50;
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.Label (new Rect (0, 0, Screen.width, Screen.height), "Main Menu");
		if (GUI.Button (new Rect (0, 0, 300, 300), "Enter to Game")) {
			Application.LoadLevel(1);
			Game.ads2 = true;
		}
	}
}
