using UnityEngine;
[ExecuteInEditMode]
public class tapScreen : MonoBehaviour {
	
	public GUIStyle bg;//фон
	
	public Font ksu;//все остальное
	public Font ksu3;//только таймер
	
	public int size;//размер элемента(Mathf.RoundToInt(Screen.width/40)) Screen 640X960 берем За шаблон, типо один квадратик = 1/40 ширины
	
	public float vis;//смещение элементов(может отрицательным быть) при флейках экрана (например Screen 800X960, при том, что включено отображение TimeLeft для Reklama)
	public static string text1;//"выйти"
	public static string text2;//плучено
	public static string text3;//осталось
	public static string text4;//продолжить
	public static string text5;//new record! (ru: новый рекорд)
	public static string text6;//play my new game(ru:играй в мою новую игру)
	
	public static string loading;//загрузка уровня---> loading
	
	public float otstup;//Зависит от времени
	
	//для звезд
	int[,] lvls;//массив с уровнями в листах
	
	int currLvl;//номер уровня, котоырй попал во включение
	
	int currList;//текущий лист
	
	int lists;//листов
	
	int summStars;//общее количество звезд
	int tempSummStars;
	
	public Texture2D stars;
	
	public GUIStyle starStyle;//текст для вывода чисел количества звезд
	
	public Color32 labe = new Color(0.1f,1f,0.1f,1f);//цвет виноградных текстов
	public Color32 ksu2 = new Color32(255,182,0,255);//цвет ksu текстов
	
	public Texture2D fonStars;//основа для звезд при проигрыше
	
	bool onStar = true;//включить звезды
	
	public int FontForWidth1000=1;
	
	float star1X;//нулевые координаты
	float star2X;
	float star3X;
	
	float star1Y;
	float star2Y;
	float star3Y;
	
	float star1Width;//размеры каждой звезды
	float star2Width;
	float star3Width;
	
	float star1Height;
	float star2Height;
	float star3Height;
	
	public float animSpeed = 0.5f;//скорость анимации звезд
	
	public float a = 1f;//ускорение заполнения
	public float b = 1f;
	
	public float a4 = 2.3f;
	public float b4 = 2.5f;
	
	public float c;//ускорение роста увеличения первой звезды
	public float d;//ускорение роста уменьшения второй звезды
	
	public GUIStyle time = new GUIStyle();//стиль таймера
	
	bool onOff2 = true;//музыка
	
	
	void Start () {
		
		// The stars start at full screen size, read here as the screen may not be read while the
		// component is built.
		star1Width = star2Width = star3Width = Screen.width;
		star1Height = star2Height = star3Height = Screen.height;
		
		// Starts from the menu's loading text. Dots are appended to it later.
		loading = gui_menu.loading;
		
		// Music defaults to on when no preference is stored. Any stored value other than "on"
		// turns it off.
		if(PlayerPrefs.HasKey("music")) {
			if(PlayerPrefs.GetString("music")=="on") {
				onOff2 = true;
				
			}
			
			else {onOff2 = false;}
		}
		
		else {
			onOff2 = true;
		}
		
				
	}
	
	
	bool start1;//нет никакой звезды
	bool start2;//первая звезда вырастила, запускает работу второй
	bool start3;//вторая звезда вырастила, включается последняя с кубком
	
	bool start;//нажал - заверши процессы с кубками, промотай бесконечную плавную анимацию и запускай уровень
	
	float loadingProgress;//загрузка уровня
	
	public Texture2D ej;
	
	
	/// <summary>
	/// Moves the star rectangles a fixed animSpeed per frame, whatever the frame time. Before a tap
	/// they move to their slots; after a tap they fly to the top right, and the next level then
	/// loads.
	/// </summary>
	void Update() {
		
		//музыка

		if(onOff2){

			audio.enabled = true;
		}
		else {
			
			audio.enabled = false;
		}
		
		
		if(!start) {
			
			if(star1X<Screen.width*0.45f){
					star1X+=animSpeed;
					// The value is snapped exactly onto the target. Without the snap it would
					// overshoot or oscillate, and the exact equality test below would never hold.
					if(Screen.width*0.45f-star1X<animSpeed) {
						star1X = Screen.width*0.45f;
					}
			}
			
			if(star1Y<Screen.height*0.3f){
					star1Y+=animSpeed;
					
					if(Screen.height*0.3f-star1Y<animSpeed) {
						star1Y = Screen.height*0.3f;
						// The first star reaching its height starts the second star.
						start2 = true;
					}
			
			}
			
			if(star1Width>Screen.width*0.4f/3) {
				
				star1Width-=animSpeed;
				
				if(star1Width-Screen.width*0.4f/3<animSpeed) {
					star1Width = Screen.width*0.4f/3;
				}
			
			}
			
			if (star1Height>Screen.height*0.23f) {
				star1Height-=animSpeed;
				
					if(star1Height-Screen.height*0.23f<animSpeed) {
					star1Height = Screen.height*0.23f;
				}
				
			}
			
			if(start2) {
			
			
			if(star2X<Screen.width*0.575f){
					star2X+=animSpeed*a;
			
					if(Screen.width*0.575f-star2X<animSpeed*a) {
						star2X = Screen.width*0.575f;
					}
			}
				
				if(star2Y<Screen.height*0.3f){
					star2Y+=animSpeed;
					
					if(Screen.height*0.3f-star2Y<animSpeed) {
						star2Y = Screen.height*0.3f;
					}
				}
			
				
			if(star2Width>Screen.width*0.4f/3) {
				
				star2Width-=animSpeed;
				
				if(star2Width-Screen.width*0.4f/3<animSpeed) {
					star2Width = Screen.width*0.4f/3;
				}
			}
			
			if (star2Height>Screen.height*0.23f) {
				star2Height-=animSpeed;
				
				if(star2Height-Screen.height*0.23f<animSpeed) {
					star2Height = Screen.height*0.23f;
					
					// The second star settling starts the third star.
					start3 = true;//если вторая останавливается влуп включай последнюю
				}
			}
			}
			
			if(start3) {
			
				if(star3X<Screen.width*0.7f){
					star3X+=animSpeed*b;
					if(Screen.width*0.7f-star3X<animSpeed*b) {
						star3X = Screen.width*0.7f;
					}
				}
				
				if(star3Y<Screen.height*0.3f){
					star3Y+=animSpeed;
					if(Screen.height*0.3f-star3Y<animSpeed) {
						star3Y = Screen.height*0.3f;
					}
				}
				
				if(star3Width>Screen.width*0.4f/3) {
					
					star3Width-=animSpeed;
					
					if(star3Width-Screen.width*0.4f/3<animSpeed) {
						star3Width = Screen.width*0.4f/3;
					}
				}
				
				if (star3Height>Screen.height*0.23f) {
					star3Height-=animSpeed;
					
					if(star3Height-Screen.height*0.23f<animSpeed) {
						star3Height = Screen.height*0.23f;
					}
				}
				
				
			}
			
		}
		
		
		else {
			
			// After the tap, every star heads to x = 0.9 of the width, so star1X, star2X and star3X
			// end up equal.
			if(star1X<Screen.width*0.9f){
				star1X+=animSpeed*c;
				if(Screen.width*0.9f-star1X<animSpeed*c) {
					star1X = Screen.width*0.9f;
				}
			}
			
			if(star1Y>0f){
				star1Y-=animSpeed;
				
				if(star1Y<animSpeed) {
					star1Y = 0f;
				}
			}
			
			if(star1Width>Screen.width*0.5f) {
				
				star1Width-=animSpeed;
				
				if(star1Width-Screen.width*0.5<animSpeed) {
					star1Width = Screen.width*0.5f;
				}
			
			}
			
			if (star1Height>Screen.height*0.1f) {
				star1Height-=animSpeed;
				
				if(star1Height-Screen.height*0.1f<animSpeed) {
					star1Height = Screen.height*0.1f;
				}
			}
			
			//2
			
			if(star2X<Screen.width*0.9f){
				star2X+=animSpeed*d;
				
				if(Screen.width*0.9f-star2X<animSpeed*d) {
					star2X = Screen.width*0.9f;
				}
			}
			
			if(star2Y>0f){
				star2Y-=animSpeed;
				
				if(star2Y<animSpeed) {
					star2Y = 0f;
				}
			}
			
			
			if(star2Width>Screen.width*0.5f) {
				
				star2Width-=animSpeed;
				
				if(star2Width-Screen.width*0.5<animSpeed) {
					star2Width = Screen.width*0.5f;
				}
			}
			
			if (star2Height>Screen.height*0.1f) {
				star2Height-=animSpeed;
				
				if(star2Height-Screen.height*0.1f<animSpeed) {
					star2Height = Screen.height*0.1f;
				}
			}
			
			//3
			
			if(star3X<Screen.width*0.9f){
				star3X+=animSpeed;
				if(Screen.width*0.9f-star3X<animSpeed) {
					star3X = Screen.width*0.9f;
				}
			}
			
			if(star3Y>0f){
				star3Y-=animSpeed;
				if(star3Y<animSpeed) {
					star3Y = 0f;
				}
			}
			
			if(star3Width>Screen.width*0.5f) {
				
				star3Width-=animSpeed;
				
				if(star3Width-Screen.width*0.5<animSpeed) {
					star3Width = Screen.width*0.5f;
				}
			}
			
			if (star3Height>Screen.height*0.1f) {
				star3Height-=animSpeed;
				
				if(star3Height-Screen.height*0.1f<animSpeed) {
					star3Height = Screen.height*0.1f;
				}
			}
			
			
		}
		
		
		
		// The three x values differ while the stars rest (0.45, 0.575, 0.7 of the width). So this
		// branch only runs after the tap, once all three sit at 0.9.
		if(star1X==star2X && star1X==star3X) {
			
			// The text is reset each frame so the dots below are rebuilt rather than piling up.
			loading = gui_menu.loading;
			
			if(loadingProgress<80f) {
				// Grows 35 units per second. The 80 limit is reached after about 80 / 35 ≈ 2.3 s.
				loadingProgress+=Time.deltaTime*35;
				for(int k = 0;k<Mathf.RoundToInt(loadingProgress);k++){
					loading+=".";
					// k reaches 79 only when the rounded progress is at least 80, which then loads
					// scene 1.
					if(k==79) {
						Application.LoadLevel(1);
					}
				}
			}
			
			
			// After the tap the total includes this level's stars. Before it, they are held back
			// so the count rises as the stars arrive. Bought stars are subtracted in both cases.
			tempSummStars=summStars-PlayerPrefs.GetInt("buy");
		}
		else {
			
			tempSummStars=summStars-PlayerPrefs.GetInt("nstars"+MazeGenerator.lvl)-PlayerPrefs.GetInt("buy");
		}
	}
	
	
	float test1;
	float test2;
	float test3;
	
	/// <summary>
	/// Draws the screen every GUI pass. The first tap anywhere advances the level, and the star total
	/// is recomputed from PlayerPrefs on each pass.
	/// </summary>
	void OnGUI () {
		
		// vis is given in percent of screen height. For example, vis = -5 shifts the labels up by
		// 0.05 of the height.
		float vis1 = vis/100;
		
		// The button covers the whole screen, so a tap anywhere counts.
		if (GUI.Button (new Rect (0,0	,Screen.width, Screen.height), "", bg) && !start){//само нажатие пойдет дез функции Click
			
			// Below the last level, 104, the tap advances to the next level. After level 104 it goes
			// back to scene 0.
			if(MazeGenerator.lvl<104) {
				MazeGenerator.lvl++;//нажал - - в следующий уровень
				onStar = false;
				PlayerPrefs.SetInt("summStars",summStars);
				start = true;
				
				gui_menu.soundGo=gui_menu.onOff;
				
				// The counter is stored in PlayerPrefs and raised on every advance. Every second
				// advance (2, 4, 6…) sets ads2.
				PlayerPrefs.SetInt("ads",PlayerPrefs.GetInt("ads")+1);
				if(PlayerPrefs.GetInt("ads")%2==0) {
					
					CollisionDetector.ads2 = true;
				
				}
			}
			else {
				Application.LoadLevel(0);
			}
			
		}
		
		GUI.skin.label.normal.textColor = labe;
		
		if (PlayerPrefs.GetString ("lang") == "eng") {
						GUI.skin.font = ksu;
						time.font = ksu;
				}
				else {
						GUI.skin.font = ksu3;
						time.font = ksu3;
				}
		
		// Integer arithmetic. For example, 640 * 25 / 1000 = 16 px.
		GUI.skin.label.fontSize = Screen.width*FontForWidth1000/1000;
		
		
		GUI.Label (new Rect (Screen.width*0.25f,Screen.height*(0.47f+vis1),Screen.width,Screen.height), text1);//выйти
		
		GUI.Label (new Rect (Screen.width*0.34f,Screen.height*(0.57f+vis1),Screen.width,Screen.height), text2);//получено
		
		if (PlayerPrefs.GetString ("lang") == "eng")
						GUI.Label (new Rect (Screen.width * 0.57f, Screen.height * (0.576f + vis1), Screen.width, Screen.height), "" + CollisionDetector.timeleft + "",time);//секунд
				else
						GUI.Label (new Rect (Screen.width * 0.576f, Screen.height * (0.576f + vis1), Screen.width, Screen.height), "" + CollisionDetector.timeleft + "",time);//секунд
		
		
		// Chooses the offset by the digit count of timeleft: 0.02 for three digits, 0.01 for two,
		// 0 for one. At zero or below, the previous value is kept.
		if(CollisionDetector.timeleft>99) {//в зависимости от формата текущего времени, будет установлен отступ
			otstup = 0.02f;
		}
		
		if(CollisionDetector.timeleft>9 && CollisionDetector.timeleft<100) {
			otstup = 0.01f;
		}
		
		if(CollisionDetector.timeleft>0 && CollisionDetector.timeleft<10) {
			otstup = 0f;
		}
		
		GUI.Label (new Rect (Screen.width*(0.6f+otstup),Screen.height*(0.57f+vis1),Screen.width,Screen.height), text3);//осталось
		
		if(!start) {
			GUI.Label (new Rect (Screen.width*0,Screen.height*(1.33f+vis1),Screen.width,Screen.height), text4);//продолжить
		}
		
		
		else {
			
			GUI.Label (new Rect (Screen.width*0,Screen.height*(1.33f+vis1),Screen.width,Screen.height), loading);
			GUI.Label( new Rect(Screen.width*(0.19f+(Mathf.RoundToInt(loadingProgress)/100f)), Screen.height*0.862f , Screen.width*0.2f, Screen.height*0.1f), ej);
			
		}
		
		//звезды
		
		time.fontSize = Screen.width*FontForWidth1000/1000;
		time.normal.textColor = ksu2;//rgbk
		
		if(PlayerPrefs.HasKey("level")) {
			currLvl = PlayerPrefs.GetInt("level");
		}
		
		else {
			currLvl = 1;
		}
		
		// lists = ceil(currLvl / 6). For example, level 13 gives 3 lists, so levels 1–18 are
		// summed.
		if(currLvl%6!=0) {
			lists = currLvl/6+1;
		}
		else{lists = currLvl/6;}
		
		lvls =  new int[lists,6];
		
		for(int i = 0; lists>i;i++) {
			for(int j=0;j<6;j++) {
					
					// Each list holds six consecutive levels, numbered from 1.
					lvls[i,j]=i*6+j+1;
					
			}
					
		}	
		
		summStars = 0;
		
		for(int j = 0; lists>j;j++) {
			for(int i=0;i<6;i++) {
					
				// Levels without a saved value add 0.
				summStars+= PlayerPrefs.GetInt("nstars"+lvls[j,i]);
				
			}
					
		}
		
		GUI.Label(new Rect(Screen.width*0.9f, 0, Screen.width*0.5f, Screen.height*0.1f), stars);

		GUI.Label(new Rect(Screen.width*0.8f, 0, Screen.width*0.1f, Screen.height*0.13f), ""+tempSummStars+"", starStyle);
		starStyle.fontSize = Screen.width*FontForWidth1000/1000;

		
		// Nothing is drawn while the level earned no stars.
		if(CollisionDetector.stars!=0) {//если вошел, то выполняй дальнейшие инструкции
			
			if(onStar) {
				GUI.Label (new Rect (Screen.width*0.45f,Screen.height*0.3f,Screen.width*0.4f,Screen.height*0.23f), fonStars);//фон звезд
			}
			
			if(CollisionDetector.stars == 1)
			{
								
				GUI.Label(new Rect(star1X, star1Y, star1Width, star1Height), stars);
				
				
			}
			
			else if(CollisionDetector.stars == 2)
			{
				GUI.Label(new Rect(star1X, star1Y, star1Width, star1Height), stars);
				
				// Later stars appear only after the earlier star's animation has set their start
				// flag.
				if(start2) {
					GUI.Label(new Rect(star2X, star2Y, star2Width, star2Height), stars);
				}
			}
			
			else if(CollisionDetector.stars == 3)
			{
				GUI.Label(new Rect(star1X, star1Y, star1Width, star1Height), stars);
				
				if(start2) {
					GUI.Label(new Rect(star2X, star2Y, star2Width, star2Height), stars);
				}
				
				if(start3) {
					GUI.Label(new Rect(star3X, star3Y, star3Width, star3Height), stars);
				}
				
				
			}
			
		}
		
	}
}
