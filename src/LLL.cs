/*
 * Draws an in-game pause menu with Unity's immediate-mode GUI. A corner button freezes time
 * through Time.timeScale and opens the main panel. From there the Control, QuitMenu and QuitGame
 * flags hand off to sub-panels, and each sub-panel can return to the main one. Every press copies
 * onOff1 into the static sound1, which Update turns into one playback of the attached audio. The
 * buttons flag is copied into MazeGenerator.pause and MapButt on each frame, and the chosen
 * control scheme is saved to PlayerPrefs.
 */
using UnityEngine;
 
[ExecuteInEditMode]
public class pmenu: MonoBehaviour
{
  private bool Control; //Управление включается и отключается
  private bool QuitMenu; //Выход на меню уровня, включается и отключается
  private bool QuitGame; //Выход из игры, включается и отключается
  private bool menuon; //Включение главного меню, включается и отключается


  private bool pausamap;
  private bool paused;

   public Texture2D capt;
   public GameObject ball;

  public GUISkin guiSkin;
  public static string MenuText1;
  public static string MenuText2;
  public static string MenuText3;
  public static string MenuText4;

  public static string Text1;
  public static string Text2;
  public static string Text3;
  public static string Text4;
  public static string Text5;
  public static string Text6;
  public static string Text7;
  public static string Text8;
  public static string Text9;
  public static string Text10;

  public Texture2D stars;
  public GUIStyle starStyle;
  private int summStars;

  public static bool sound1;

  /// <summary>
  /// True while no pause from this class is active; the corner button clears it and only the resume
  /// paths set it back.
  /// </summary>
  private bool buttons = true;

  /// <summary>
  /// Sound preference, loaded in Start; it is static, so MazeGenerator reads the same value for its
  /// own button sounds.
  /// </summary>
  public static bool onOff1 = true;

		/// <summary>
		/// These rectangles read Screen size once in Start, so a later resolution change does not
		/// move them.
		/// </summary>
		Rect Menu1;
  		Rect Menu2;
  		Rect Menu3;

  		Rect Butt1;
  		Rect Butt2;
  		Rect Butt3;
  		Rect Butt4;
  		Rect Butt5;
  		Rect Butt6;

  		Rect Sett;

        /// <summary>
        /// Font size per 1000 pixels of width, e.g. 25 on a 1920-wide screen gives 1920*25/1000 =
        /// 48 (integer division).
        /// </summary>
        public int FontForWidth1000 = 25;

  void Start()
  {
	  	// Read here, as the screen may not be read while the component is built.
	  	Menu1 = new Rect(Screen.width*0.36f, Screen.height*0.29f, Screen.width/3.5f, Screen.height/1.5f);
	  	Menu2 = new Rect(Screen.width*0.36f, Screen.height*0.29f, Screen.width/3.5f, Screen.height/3);
	  	Menu3 = new Rect(Screen.width*0.36f, Screen.height*0.29f, Screen.width/3.5f, Screen.height/4);
	  	Butt1 = new Rect(Screen.width*0.362f, Screen.height*0.355f, Screen.width/3.55f, Screen.height/11f);
	  	Butt2 = new Rect(Screen.width*0.362f, Screen.height*0.455f, Screen.width/3.55f, Screen.height/11f);
	  	Butt3 = new Rect(Screen.width*0.362f, Screen.height*0.555f, Screen.width/3.55f, Screen.height/11f);
	  	Butt4 = new Rect(Screen.width*0.362f, Screen.height*0.655f, Screen.width/3.55f, Screen.height/11f);
	  	Butt5 = new Rect(Screen.width*0.362f, Screen.height*0.755f, Screen.width/3.55f, Screen.height/11f);
	  	// Half the width and height of the other buttons, sharing Butt3's top edge so it sits
	  	// inside the shorter Menu2 box.
	  	Butt6 = new Rect(Screen.width*0.362f, Screen.height*0.555f, Screen.width/3.55f/2, Screen.height/11f/2f);
	  	Sett = new Rect(Screen.width*0.95f, Screen.height*0.0f, Screen.width*0.05f, Screen.height*0.1f);
	  	// A missing key and "on" both give sound on; any other stored string turns it off.
	  	if(PlayerPrefs.HasKey("sound")){
      	if (PlayerPrefs.GetString("sound") == "on"){
			  onOff1 = true;
	  	}
	  	else
	  	{
		  	onOff1 = false;
		}
	}
	else
	{
		onOff1 = true;
	}
  }
       


  void Update()
  {
	// sound1 is a one-shot request; clearing it here keeps the clip from restarting every frame,
	// and buttons assign onOff1 so nothing plays when sound is off.
	if (sound1 == true){
 	   audio.Play();
       sound1 = false;
   }
}


void OnGUI()
{
  //Устанавливаем размер шрифта
  GUI.skin.box.fontSize= Screen.width * FontForWidth1000 / 1000;
 
//Пауза игры
  if (buttons == false)
  {
	MazeGenerator.pause = false;
	MazeGenerator.MapButt = false;			 
  }
  else
  {
	MazeGenerator.pause = true;
	MazeGenerator.MapButt = true;
	}

  // The first press freezes time and opens the main panel; the second resumes and clears all three
  // sub-panel flags, so it also closes whichever panel is open.
  if (GUI.Button(Sett, capt))
      {
		 sound1 = onOff1;

		  if(paused==false){
			  Time.timeScale = 0;
			  paused = true;
			  menuon = true;
			  buttons = false;
		  }
		  else
		  {
			  Time.timeScale = 1;
			  paused = false;
			  menuon = false;
  			  Control = false;
  			  QuitMenu = false;
  			  QuitGame = false;
			  buttons = true;
		  }
  }

	
//Проверяем вызвано ли меню
  if (menuon == true){
	  	GUI.Box(Menu1, MenuText1);	
   
        if (GUI.Button(Butt1, Text1)){
			menuon = false;
			paused = false;
	  		Time.timeScale = 1;
			buttons = true;
			sound1 = onOff1;
    }

      if (GUI.Button(Butt2, Text2)){  
          // Time.timeScale is global, so it is reset to 1 here or the reloaded level would start
          // frozen.
          Application.LoadLevel(Application.loadedLevel);
	  	  Time.timeScale = 1;
		  paused = false;
		  buttons = true;
		  sound1 = onOff1;

	  	  CollisionDetector.ads2 = true;
    }

	
      // These three only swap panels and leave timeScale at 0, so the game stays paused.
      if (GUI.Button(Butt3, Text3)){      
	  		menuon = false;
	  		Control = true;
			sound1 = onOff1;

    }
      if (GUI.Button(Butt4, Text4)){
	  		menuon = false;
	  		QuitMenu = true;
			sound1 = onOff1;

	  
    }
      if (GUI.Button(Butt5, Text5)){
	  		menuon = false;
	  		QuitGame = true;
			sound1 = onOff1;		

   }   	

 }
   //Вызываем меню управления
  if (Control == true){
		GUI.Box(Menu2, MenuText2);	
  	  // Saving "control" lets MazeGenerator.Start restore the same scheme next level; the two
  	  // movement components are toggled so only one drives the ball.
  	  if (GUI.Button(Butt1, Text6)){
		PlayerPrefs.SetString("control","accel");
	  	PlayerPrefs.Save();
	  	ball.GetComponent<butt>().enabled = false;
	  	ball.GetComponent<accel>().enabled = true;
	  	Control = false;
	  	Time.timeScale = 1;
		paused = false;
		buttons = true;
		sound1 = onOff1;

    }

	
	  if (GUI.Button(Butt2, Text7)){
	  	 PlayerPrefs.SetString("control","butt");
	  	PlayerPrefs.Save();
	  	ball.GetComponent<butt>().enabled = true;
	  	ball.GetComponent<accel>().enabled = false;
	  	Control = false;
	  	Time.timeScale = 1;
		paused = false;
		buttons = true;
		sound1 = onOff1;
		
    }
      // Returns to the main panel while still paused.
      if (GUI.Button(Butt6, Text8)){
	  		Control = false;
	  		menuon = true;
			sound1 = onOff1;
    }		
  }
   //Вызываем меню выхода
  if (QuitMenu == true){
  			GUI.Box(Menu3, MenuText3);	

  	  if (GUI.Button(Butt1, Text9)){
	  	 	Application.LoadLevel(0);
		buttons = true;
		sound1 = onOff1;
  }
	
	  if (GUI.Button(Butt2, Text10)){
	  		QuitMenu = false;
	  		menuon = true;
			sound1 = onOff1;
    }
  } //Вызываем меню выхода
  if (QuitGame == true){
  			GUI.Box(Menu3, MenuText4);	

  	  if (GUI.Button(Butt1, Text9)){
	   		Application.Quit();
		buttons = true;
		sound1 = onOff1;
    }
	
	 if (GUI.Button(Butt2, Text10)){
	  		QuitGame = false;
	  		menuon = true;
			sound1 = onOff1;
    }
  }         

  GUI.skin.button.fontSize= Screen.width * FontForWidth1000 / 1000;

     // Balance is stars earned minus maps bought, e.g. 12 and 3 shows 9; GetInt gives 0 for a
     // missing "buy" key.
     if(PlayerPrefs.HasKey("summStars")){
      summStars = PlayerPrefs.GetInt("summStars") - PlayerPrefs.GetInt("buy");
	
	 }else
	 {
        summStars = 0;
	 }
	 GUI.Label(new Rect(Screen.width*0.9f, 0, Screen.width*0.5f, Screen.height*0.1f), stars);
	 GUI.Label(new Rect(Screen.width*0.8f, 0, Screen.width*0.1f, Screen.height*0.1f), "" + summStars + "", starStyle);
	 // Set after the label is drawn, so the size takes effect from the next frame.
	 starStyle.fontSize = Screen.width*55/1000;
	if (gui_menu.lang == "rus")
	 	{starStyle.alignment = TextAnchor.MiddleRight;}
	else
	{starStyle.alignment = TextAnchor.UpperRight;}
 }
} 
//=================================================================================
public class save : MonoBehaviour {

	void Start ()
	{
	}
	
	void Update ()	
	{
	}
}
