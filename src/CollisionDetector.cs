/*
 * Runs a timed maze level on the ball. It picks the time limit from the level number, starts a
 * whole-second timer on the first move, and shows the countdown. When time runs out, it offers
 * five more seconds bought with saved stars, or it reloads the level. Touching a trigger saves the
 * best time and star rating to PlayerPrefs and then loads scene 2.
 */
using UnityEngine;
using com.microeyes.admob;

public class CollisionDetector : MonoBehaviour {
	public Font font1;
	public Font font2;
	/// <summary>
	/// Static, but Start recomputes it on every scene load, so bought seconds are dropped when the
	/// level reloads.
	/// </summary>
	public static float timeLvl;
	float curTime;
	public static int nextlvl;
	public static int stars = 4;
	private Vector3 ContrPos = new Vector3(-1.81f, 0.25f, -1.86f);
	public Texture2D gstyle;
	public GUIStyle tapScreen;
	public GUIStyle close;
	public static float timeleft;
	private float timeleftOld;
	public static string starttext;
	public static string timeleft1;	
	public static string timeleft2;
	public static string cont;
	private Timer timer;
	private bool stopStart = false;
	public static bool ads2;
	public Color32 labe1 = new Color(0.1f,1,0.1f,1);
	/// <summary>
	/// With width 1280 and value 40, the font size is 1280*40/1000 = 51 pixels in integer math.
	/// </summary>
	public int FontForWidth1000 = 1;
	public float a = 1;
	public float b = 1;
	/// <summary>
	/// Sets timeLvl only when the level lies in first..last inclusive. The ranges in Start don't
	/// overlap, so at most one call matches.
	/// </summary>
	void LevelTime(int first, int last, float seconds){
		if(MazeGenerator.lvl>=first && MazeGenerator.lvl<=last){
			timeLvl = seconds;
		}
	}





	bool moved;

	// Use this for initialization
	void Start () {
		Time.timeScale = 1;
		timer = new Timer ();
		// Level 10 falls in 4..15, so its limit is 17 seconds. A level outside 0..104 keeps the
		// previous static value.
		LevelTime (0, 3, 12);
		LevelTime (4, 15, 17);
		LevelTime (16, 20, 20);
		LevelTime (21, 25, 30);
		LevelTime (26, 30, 35);
		LevelTime (31, 35, 40);
		LevelTime (36, 40, 50);
		LevelTime (41, 45, 60);
		LevelTime (46, 50, 70);
		LevelTime (51, 55, 80);
		LevelTime (56, 60, 90);
		LevelTime (61, 65, 100);
		LevelTime (66, 70, 110);
		LevelTime (71, 75, 120);
		LevelTime (76, 80, 130);
		LevelTime (81, 85, 140);
		LevelTime (86, 90, 150);
		LevelTime (91, 95, 160);
		LevelTime (96, 100, 170);
		LevelTime (101, 104, 200);
		// Music is on when the key is missing, and any stored value other than on turns it off.
		if(PlayerPrefs.HasKey("music")){
			if(PlayerPrefs.GetString("music") == "on"){
				onOff2 = true;
			}else{
				onOff2 = false;
			}
		}else{
			onOff2 = true;
		}
		if (PlayerPrefs.HasKey("lang")){
			gui_menu.lang = PlayerPrefs.GetString("lang");
		}else{
			gui_menu.lang = "eng";
		}
	}
	
	void OnGUI(){
		if (timer != null) {
			GUI.skin.button.normal.textColor = labe1;
			GUI.skin.box.normal.textColor = labe1;
			GUI.skin.label.fontSize = Screen.width*FontForWidth1000/1000;
			GUI.skin.box.fontSize = Screen.width*FontForWidth1000/1000;
			GUI.skin.button.fontSize = Screen.width*FontForWidth1000/1000;
			// getTime returns whole seconds and the limits are whole numbers, so curTime steps
			// down by one and can reach exactly zero. Before the timer starts, curTime equals
			// timeLvl.
			curTime = timeLvl - timer.getTime ();


			GUILayout.Box (timeleft1 + curTime + timeleft2 + "");
			if (moved && timer.getTime () < 2) {
					GUI.Box (new Rect (0.4f * Screen.width, 0.4f * Screen.height, 0.2f * Screen.width, 0.2f * Screen.height), starttext);
			}
			if (curTime == 0) {
				// GetInt yields 0 for a missing key, so before any purchase at least one saved
				// star is needed.
				if (PlayerPrefs.GetInt ("summStars") > PlayerPrefs.GetInt ("buy")) {//если хватает звезд
						stopStart = true;
				}else {
					Application.LoadLevel(Application.loadedLevel);//если нет
					stopStart = false;
					MazeGenerator.pause = true;
					MazeGenerator.MapButt = true;
					MazeGenerator.settPause = false;
				}
			}
			if (stopStart){
				// Freezing timeScale also freezes Time.time, so curTime stays at zero and the
				// prompt stays up until a button is pressed.
				Time.timeScale = 0;
				MazeGenerator.pause = false;
				MazeGenerator.MapButt = false;
				MazeGenerator.settPause = true;
				if (GUI.Button (new Rect (Screen.width*0.35f, Screen.height*0.4f, Screen.width*0.3f, Screen.height*0.2f), cont)) {
					Time.timeScale = 1;
					// curTime jumps from 0 to 5 and the countdown resumes. Each purchase raises
					// buy, so the next offer needs one more saved star.
					timeLvl +=5;
					stopStart = false;
					if (PlayerPrefs.HasKey("buy")){
						PlayerPrefs.SetInt("buy",(PlayerPrefs.GetInt("buy")+1));								
					}else{
						PlayerPrefs.SetInt("buy",1);
					}
					MazeGenerator.pause = true;
					MazeGenerator.MapButt = true;
					MazeGenerator.settPause = false;
					pmenu.sound1 = pmenu.onOff1;
				}

				// Declining reloads the level, which reruns Start and resets the limit. It also
				// flags a new interstitial load.
				if(GUI.Button(new Rect( Screen.width*0.65f, Screen.height*0.3f, Screen.width*0.1f*b, Screen.height*0.1f*a), "", close)){
					Application.LoadLevel(Application.loadedLevel);
					stopStart = false;
					MazeGenerator.pause = true;
					MazeGenerator.MapButt = true;
					MazeGenerator.settPause = false;
					pmenu.sound1 = pmenu.onOff1;
					InterstitialBanner.add = true;
				}
			}

			if(gui_menu.lang == "rus"){
				GUI.skin.font = font2;
			}else{
				GUI.skin.font = font1;
			}
		}
	}

	private bool onOff2 = true;



	public class Timer{
		private int startTime;
		private int stopTime;
		private bool isRunning;
		
		public Timer(){
		}
		
		/// <summary>
		/// Truncates to whole seconds: starting at 3.7 and reading at 10.2 gives 10 - 3 = 7. Before
		/// startTimer it returns 0, and after stopTimer the value is frozen.
		/// </summary>
		public int getTime(){
			if (isRunning)
				return ((int)Time.time)-startTime;
			return stopTime-startTime;
		}
		
		public void startTimer(){
			startTime = (int)Time.time;
			isRunning = true;
			Debug.Log("Timer Start");
		}
		
		public void stopTimer(){
			if (isRunning){
				stopTime = (int)Time.time;
				isRunning = false;
				Debug.Log("Stopped Timer at "+getTime()+" seconds.");
			}
		}
	}



	// Скрипт ведущий подсчет результатов  и управление рекламой
	void Update(){
		if(ads2){
			InterstitialBanner.add = true;
			ads2 = false;
		}
		if (onOff2) {
			audio.enabled = true;
		} else {
			audio.enabled = false;
		}

		if ((moved == false) && (transform.position != ContrPos)) {
			moved = true;
			timer.startTimer ();

		}
	}
	void OnTriggerEnter(Collider other){
		timeleft = timer.getTime();

		if(PlayerPrefs.HasKey("stars"+MazeGenerator.lvl+"")){ //если переменные существуют (те ли лвл был пройден)
			Debug.Log("прошлое время сущ");
				if (timeleft < PlayerPrefs.GetFloat("stars"+MazeGenerator.lvl+"")){//сравнение увеличения результата
					PlayerPrefs.SetFloat("stars"+MazeGenerator.lvl+"",timeleft);
					Debug.Log("время лучшее, звезды!!");
						// With a 12-second limit, 6 seconds gives 3 stars (0.5), 8 gives 2 (0.67),
						// 10 gives 1 (0.83) and 13 gives 0.
						if(timeleft/timeLvl<=0.5){
								stars = 3;
						}else if (timeleft/timeLvl>0.5 && timeleft/timeLvl<=0.75){
								stars = 2;
						}else if (timeleft/timeLvl>0.75 && timeleft/timeLvl<=1 ){
								stars = 1;
						}else{
							stars = 0;
					}


					PlayerPrefs.SetInt("nstars"+MazeGenerator.lvl+"",stars);
				}else{
					Debug.Log("Не лучшее время.....");
						// Only the static stars changes here, and the saved nstars keeps the best
						// run's rating.
						if(timeleft/timeLvl<=0.5){
								stars = 3;
						}else if (timeleft/timeLvl>0.5 && timeleft/timeLvl<=0.75){
							stars = 2;
						}else if (timeleft/timeLvl>0.75 && timeleft/timeLvl<=1 ){
							stars = 1;
						}else{
							stars = 0;
						}
				}
			
		}else{
			Debug.Log("новый результат");
			PlayerPrefs.SetInt("level",(MazeGenerator.lvl+1));
			PlayerPrefs.SetFloat("stars"+MazeGenerator.lvl+"",timeleft);
						if(timeleft/timeLvl<=0.5){
							stars = 3;
							Debug.Log("какого хуя" + timeleft);
						}else if (timeleft/timeLvl>0.5 && timeleft/timeLvl<=0.75){
							stars = 2;
						}else if (timeleft/timeLvl>0.75 && timeleft/timeLvl<=1 ){
							stars = 1;
						}else{
							stars = 0;
						}

			
			PlayerPrefs.SetInt("nstars"+MazeGenerator.lvl+"",stars);
		}
		timer.stopTimer ();
		Application.LoadLevel(2);
	}
}
