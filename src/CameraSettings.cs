/*
 * Sets the orthographic size to half the screen height whenever it changes, which gives one world
 * unit per pixel.
 */
using UnityEngine;

public class CameraSettings : MonoBehaviour {
	public Camera camera;
	private float lastHeight; // последняя высота экрана
	
	void OnEnable() {
		if (!camera) {
			Debug.Log("Camera is not set");
			enabled = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (lastHeight != Screen.height) {
			lastHeight = Screen.height;
			camera.orthographicSize = lastHeight/2;
		}
	}
	
	
}
