/*
 * Runs a countdown for a maze level. The timer starts once this object leaves ContrPos, and the
 * box shows timeLvl minus elapsed seconds. Reaching zero loads scene 0. Entering any trigger stops
 * the timer, stores the elapsed time, raises MazeGenerator.lvl, saves progress and loads scene 2.
 */
using UnityEngine;

public class none : MonoBehaviour {

	public Font font1;
	public float timeLvl;
	/// <summary>
	/// Works in whole seconds because Time.time is truncated on start and stop. For example, if it
	/// starts at 5.9 s, getTime already returns 1 at 6.0 s.
	/// </summary>
	public class Timer {
		private int startTime, stopTime;
		private bool isRunning;
		
		public int getTime() {
			if (isRunning)
				return (int)Time.time - startTime;
			else
				return stopTime - startTime;
		}
		
		public void startTimer() {
			startTime = (int)Time.time;
			isRunning = true;
			Debug.Log ("Timer Start");				
		}
		public void stopTimer() {
			if (isRunning) {
				stopTime = (int)Time.time;
				isRunning = false;
				Debug.Log ("Stopped Timer at " + getTime() + " seconds.");	
			}
		}
	}
	public static string starttext = "dfgdfgfdg";
	public static string timeleft1 = "осталось";
	float curTime;
	public static int nextlvl = 0;
	public static bool endlvl = false;	
	public Texture2D gstyle;
	public GUIStyle tapScreen;
	public static float timeleft;//Сколько было потрачено на прохождения лабиринта
	public static string timeleft2;
	private bool moved;
	Timer timer;

	private Vector3 ContrPos = new Vector3 (-1.81f, 0.25f, -1.86f);
	// Use this for initialization
	void Start () {
		timer = new Timer ();
	}
	
	void OnGUI () {
		if (timer != null) {
			GUI.skin.font = font1;
			GUI.skin.box.fontSize = 40;
			curTime = timeLvl - timer.getTime ();
			GUILayout.Box ("Осталось" + curTime + "sec");
			// Before the start, getTime returns 0, so without moved the start box would show while
			// the player waits.
			if (moved && timer.getTime () < 3) {
				GUI.Box (new Rect (0.4f * Screen.width,0.4f * Screen.height,0.2f * Screen.width,0.2f * Screen.height), starttext);
			}
			if (curTime <= 0) {
				timer.stopTimer ();
				Application.LoadLevel (0);
			}
		}
	}

	void Update(){
		if (!moved) {
			// Any change from ContrPos, however small, starts the timer exactly once.
			if (transform.position != ContrPos) { moved = true; timer.startTimer(); }
		}
	}

	void OnTriggerEnter(Collider other) {	
		timer.stopTimer ();
		endlvl = true;
		timeleft = timer.getTime ();//getTime() - это время в секундках
		MazeGenerator.lvl = MazeGenerator.lvl+1;
		PlayerPrefs.SetInt ("level", MazeGenerator.lvl);//Сохранение 
		PlayerPrefs.Save ();//Сохранение
		Application.LoadLevel(2);
	}
}
