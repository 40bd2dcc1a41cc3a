/*
 * Draws a styled button with an empty styled label over it.
 */
using UnityEngine;

[ExecuteInEditMode]
public class menu1 : MonoBehaviour {

	public GUIStyle gs;
	public GUIStyle gs1;

	void OnGUI(){
		GUI.Button (new Rect(0, 0, 200, 100),"Button",gs1);
		GUI.Label (new Rect(0, 0, 200, 100),"",gs);
	}
}
