/*
 * Update writes fixed ratios into the public fields every frame, overwriting any Inspector values.
 * OnGUI shows the current screen width, height, and height divided by width on a button.
 */
using UnityEngine;

public class auto_resolution : MonoBehaviour {
	public float PD1;
	public float pd2;
	public float pd3;
	public float pd4;

	public float PR1;
	public float pr2;
	public float pr3;
	public float pr4;
	public float pr5;
	public float pr6;
	public float pr7;
	public float pr8;
	public float pr9;
	public float pr10;
	public float pr11;
	public float pr12;
	public float pr13;

	public float PHR1;
	public float phr2;
	public float phr3;
	public float phr4;
	public float phr5;
	public float phr6;
	public float phr7;
	public float phr8;
	public float phr9;
	public float phr10;
	public float phr11;
	public float phr12;
	void Start(){
	}
	void Update () {
		// Every ratio is below one, ranging from about 0.562 (480/854) to 0.75 (3/4).
		PD1 = 3F / 4F;
		pd2 = 2F/3F;
		pd3 = 5F/8F;
		pd4 = 9F/16F;

		PR1 = 3F/5F;
		pr2 = 3F/4F;
		pr3 = 9F/16F;
		pr4 = 600F/1024F;
		pr5 = 3F/4F;
		pr6 = 5F/8F;
		pr7 = 768F/1366F;
		pr8 = 5F/8F;
		pr9 = 9F/16F;
		pr10 = 5F/8F;
		pr11 = 3F/4F;
		pr12 = 2F/3F;
		pr13 = 5F/8F;

		PHR1 = 9F/16F;
		phr2 = 9F/16F;
		phr3 = 5F/8F;
		phr4 = 720F/1278F;
		phr5 = 750F/1334F;
		phr6 = 9F/16F;
		phr7 = 2F/3F;
		phr8 = 3F/5F;
		phr9 = 480F/854F;
		phr10 = 2F/3F;
		phr11 = 3F/4F;
		phr12 = 3F/5F;

	}
	void OnGUI()
	{
		float Shirina = Screen.width;
		float Visota = Screen.height;
		Rect m = new Rect (Screen.width*0.4f, Screen.height*0.15f, Screen.width*0.25f, Screen.height*0.15f);
			// A 1920 by 1080 screen shows 1080/1920 = 0.5625, the same as 9/16. A 1080 by 1920
			// screen shows about 1.78.
			GUI.Button (m, "Ширина: "+Shirina+"Высота: "+Visota+ "wid/heig - " + Visota/Shirina);
	}
}
