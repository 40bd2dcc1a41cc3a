/*
 * Shows a full-screen button that loads scene 2 when pressed, plus one label.
 */
using UnityEngine;

public class endlevel : MonoBehaviour {
	
	public GUIStyle gstyle;//кнопка на фон
	
	void OnGUI () {
	
		// The button covers the whole screen, so a tap anywhere counts.
		if (GUI.Button (new Rect (0,0	,Screen.width, Screen.height), "v 1.0", gstyle)){
		
			Application.LoadLevel (2);
		
		}
			
		GUI.Label(new Rect(Screen.width*0.45f, 		Screen.height*0.6f, 	Screen.width*0.1f, 		Screen.height*0.1f), "Ds ghjikb pfctr");
	
	}

}
