/*
 * Works as one clickable menu button. Each instance has flags set in the Inspector, and releasing
 * the mouse over it does one of three things: it switches which of seven cameras is enabled,
 * quits, or stores a level value in MazeGenerator.lvl and loads scene 1. Start leaves only camera1
 * on, so the menu always opens on the first view. Every flag is tested in turn on a single click.
 * An instance with several flags set therefore applies all of their camera changes in order.
 */
using UnityEngine;

public class menu : MonoBehaviour {

	public ScriptableObject MG;
	public Camera camera1 = new Camera ();
	public Camera camera2 = new Camera ();
	public Camera camera3 = new Camera ();
	public Camera camera4 = new Camera ();
	public Camera camera5 = new Camera (); 
	public Camera camera6 = new Camera ();
	public Camera camera7 = new Camera ();
	public bool Play = false;
	public bool Settings = false;
	public bool Author = false;
	public bool Quit = false;
	public bool lvl1 = false;	
	public bool lvl2 = false;
	public bool lvl3 = false;
	public bool lvl4 = false;
	public bool Language = false;
	public bool Quality = false;
	public bool Control = false;
	public bool Camera = false;
	public bool Touch = false;
	public bool Accel = false;
	public bool Low = false;
	public bool Medium = false;
	public bool High = false;
	public bool Fantastic = false;
	public bool backMenu = false;
	public bool backSet = false;
	/// <summary>
	/// Static; nothing stores a level here now: the level buttons write MazeGenerator.lvl.
	/// </summary>
	public static int lvl = 1;
		
	// Use this for initialization
	void Start () {
		camera1.enabled = true;
		camera2.enabled = false;
		camera3.enabled = false;
		camera4.enabled = false;
		camera5.enabled = false; 
		camera6.enabled = false;
		camera7.enabled = false;
	}
		
	/// <summary>
	/// The hover tint needs a collider and renderer on this object. It replaces the material colour
	/// until the pointer leaves.
	/// </summary>
	void OnMouseEnter(){
		renderer.material.color = Color.blue;		
	}
	void OnMouseExit(){
		renderer.material.color = Color.white;
	}
	void OnMouseUp(){
		if (Play){
			camera1.enabled = false;
			camera7.enabled = true;
		}
		if (Settings) {
			camera1.enabled = false;
			camera2.enabled = true;			
		}
		if (Quit){
			Application.Quit();
		}
		if (Language){
			camera2.enabled = false;
			camera3.enabled = true;
		}
		if (Quality){
			camera2.enabled = false;
			camera4.enabled = true;
		}
		if (Control){
			camera2.enabled = false;
			camera5.enabled = true;
		}
		if (Camera){
			camera2.enabled = false;
			camera6.enabled = true;
		}
		if (backMenu){
			camera1.enabled = true;
			camera7.enabled = false;
		}
		// Turns off all four settings sub-views at once, so one back button returns from any of
		// them.
		if (backSet){
			camera2.enabled = true;
			camera3.enabled = false;
			camera4.enabled = false;
			camera5.enabled = false;
			camera6.enabled = false;
		}
		// MazeGenerator.lvl is written before Application.LoadLevel(1), so the loaded scene builds that
		// level.
		if (lvl1){
			MazeGenerator.lvl = 1;
			Application.LoadLevel(1);
			camera7.enabled = false;
			camera1.enabled = true;
		}
		if (lvl2){
			MazeGenerator.lvl = 55;
			Application.LoadLevel(1);
			camera7.enabled = false;
			camera1.enabled = true;
		}
		if (lvl3){
			MazeGenerator.lvl = 56;
			Application.LoadLevel(1);
			camera7.enabled = false;
			camera1.enabled = true;
		}
		if (lvl4){
			MazeGenerator.lvl = 104;
			Application.LoadLevel(1);
			camera7.enabled = false;
			camera1.enabled = true;
		}
	}
}
