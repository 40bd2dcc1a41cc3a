using UnityEngine;
 
/// <summary>
/// Builds one random maze per level, places a wall prefab on every 1 cell, moves the finish
/// platforms to the maze edge and drives the mini-map, the full-screen map and the star-bought
/// overview map through IMGUI.
/// </summary>
public class MazeGenerator : MonoBehaviour
{ 
  private int MazeHeight; //Высота лабиринта
  private int MazeWidth;  //Ширина лабиринта
  private int[,] maze;   //Лабиринт
  public GameObject wallGo = null;         //Префаб стены
  public GameObject PlatformPart1;  //Причастья строящиеся за лабиринтом
  public GameObject PlatformPart2;
  public GameObject PlatformPart3;
  public GameObject PlatformPart4;
  public Camera Map;
  public Camera GameCam;
  public GameObject PlatformHead1;         //Часть двигающаяся с платформой
  public GameObject PlatformHead2;         //Часть двигающаяся с платформой


  public GameObject PlatformFinish;        //Платформа с финишем
  public GameObject finish;                //Финишная табличка

  public GUISkin menuGUISkin;

  public GameObject ball1;

  public static bool paused = false;

  public static bool MapButt = true;
  public static bool MiniMap = false;
  public static bool buyMap = false;
  public static int lvl = 1;
  private bool buyButt = false;
  private bool start = false;
  public Texture2D mapImg;
  public static bool pause = true;
  int hardlvl = 55;
  private int easylvl = 0;

  private Vector3 CamPos1;
  private Vector3 CamPos2;

  public static bool settPause = false;

  private float wh;

  private GUIStyle buyMap1 = new GUIStyle();
  private GUIStyle buyMap2 = new GUIStyle();

  private Texture2D buyMap1Norm;
  private Texture2D buyMap1Act;
  private Texture2D buyMap2Norm;
  private Texture2D buyMap2Act;

  public Texture2D a1;
  public Texture2D b1;
  public Texture2D c1;
  public Texture2D d1;
  public Texture2D a2;
  public Texture2D b2;
  public Texture2D c2;
  public Texture2D d2;

  private bool message = false;
  public static string buying;

  public GUIStyle close;

  void Start()
  {
	// MazeWidth and MazeHeight are still 0 here, so this swap never fires; the level loops below
	// decide the size.
	if (MazeWidth > MazeHeight)
	{

      int r = MazeWidth;
	  MazeWidth = MazeHeight;
	  MazeHeight = r;//Меняем местами ширину и высоту лабиринта, так как ширина у него больше

	}

	  // Levels 1 and up map to odd pairs (i, j) with 11 <= j <= i <= 29, counted row by row: level
	  // 1 is 11x11, level 2 is 13x11, level 3 is 13x13. The 55 such pairs cover levels 1 to 55.
	  for (int i = 11; i < 30; i++)
      {
         for (int j = 11; j < 30; j++){

            // Both sides must be odd so the digger, which moves two cells at a time from odd
            // cells, leaves a solid border.
            if ((((i%2 == 0) | (j%2 == 0))==false) & (i >= j))
            {
		   		easylvl ++;
			   if (easylvl == MazeGenerator.lvl)
			   {
				MazeHeight = i;
				MazeWidth = j;
				// This break leaves only the inner loop; easylvl has already passed lvl, so the
				// outer loop finds no further match.
				break;
			   } 
			}     
	     }
 	  }
	   // From level 56 on, height is the next odd number from 31 up to 127, so level 56 is 31 and
	   // level 104 is 127; higher levels leave the size at zero.
	   for (int i = 31; i < 128; i++)
      {
			if((i%2 == 0) == false){
				hardlvl ++;
				if (hardlvl == MazeGenerator.lvl){
					MazeHeight = i;
					// Width is about half the height and stays odd: 31 gives (30/2)-2 = 13, 33
					// gives (32/2)-3 = 13, 35 gives 15.
					if (i%4 == 3){
						MazeWidth = ((i-1)/2-2);
					}
					if (i%4 == 1){
						MazeWidth = ((i-1)/2-3);
					}
					break;
				}
			}     
	   }

	//Генерируем лабиринт
	maze = GenerateMaze(MazeHeight, MazeWidth);//maze - лабиринт, каждый элемент - 0 или 1
 
	//Рассматриваем массив лабиринта и размещаем префабы стен, если у нас единицы.
	for (int i = 0; i < MazeHeight; i++)
	{
		for (int j = 0; j < MazeWidth; j++)
		{
			if (maze[i, j] == 1)
			{
				// The exit and the entrance are opened inside the wall loop, before later cells
				// are read, so no wall is placed on them. If the maze held no 1 cells they would
				// stay closed.
				maze[MazeHeight-2, MazeWidth-1] = 0;//Ставим конец лабиринта.
				maze[0, 1] = 0;//Ставим начало лабиринта

				// Row i maps to world x and column j to world z, one unit per cell.
				Vector3 pos = new Vector3(i, 0, j);//В этой позиции создаём экземпляр.
				GameObject wall = Instantiate(wallGo) as GameObject;
				if (wall != null)//Если объект создан.
					wall.transform.position = pos;//Задаём его позицию.
			}
		}
	} 
 //Позиции плит чтобы анимировалась платформа
	 Vector3 pos3 = new Vector3(MazeHeight-3, 0, MazeWidth+1);
  Vector3 pos4 = new Vector3(MazeHeight-0.5f, 0, MazeWidth+2);
  Vector3 pos5 = new Vector3(MazeHeight+2, 0, MazeWidth);
  Vector3 pos6 = new Vector3(MazeHeight+1, 0, MazeWidth-3);

   PlatformPart1.transform.position = pos3;
   PlatformPart2.transform.position = pos4;
   PlatformPart3.transform.position = pos5;
   PlatformPart4.transform.position = pos6;

// Integer division centres the heads on the maze: a 21-cell height gives x = 10.
Vector3 pos7 = new Vector3((MazeHeight-1)/2, PlatformHead1.transform.position.y, (MazeWidth-1)/2);
Vector3 pos8 = new Vector3((MazeHeight-1)/2, PlatformHead1.transform.position.y, (MazeWidth-1)/2);
Vector3 pos9 = new Vector3(MazeHeight-0.5f, PlatformFinish.transform.position.y, MazeWidth-0.5f);


PlatformHead1.transform.position = pos7;
PlatformHead2.transform.position = pos8;
PlatformFinish.transform.position = pos9;

// Scale is size/10, so a 21x11 maze gives 2.1 by 1.1.
Vector3 scal = new Vector3(MazeHeight/10f, PlatformHead1.transform.localScale.y, MazeWidth/10f);

PlatformHead1.transform.localScale = scal;
PlatformHead2.transform.localScale = scal;

	 
Vector3 pos10 = new Vector3(MazeHeight-2, 0, MazeWidth);
finish.transform.position = pos10;

  	// A saved "control" choice selects button or tilt steering; with no saved value, tilt is the
  	// default.
  	if(PlayerPrefs.HasKey("control")){
      if (PlayerPrefs.GetString("control") == "butt"){
			 ball1.GetComponent<butt>().enabled = true;
 			 ball1.GetComponent<accel>().enabled = false;
	  }
	  if (PlayerPrefs.GetString("control") == "accel")			  {
			 ball1.GetComponent<butt>().enabled = false;
			 ball1.GetComponent<accel>().enabled = true;
	  }
	}
	else
	{
			 ball1.GetComponent<accel>().enabled = true;
			 ball1.GetComponent<butt>().enabled = false;

	}
    settPause = false;
}

void OnGUI()
{


// wh is height/width, for example 0.5625 on a 1920x1080 screen.
float width = Screen.width;
float height = Screen.height;
wh = height/width;

// Each value is a height/width ratio; the bands below are split at the midpoints between
// neighbouring ratios.
float ratio4x3 = 0.75f;
float ratio3x2 = 0.6666666666f;
float ratio16x10 = 5f / 8f;
float ratio5x3 = 0.6f;
float ratio1024x600 = 75f / 128f;
float ratio1136x640 =0.56338f;
float ratio16x9 = 9f/16f;


// Mini-map camera height puts half the width plus 3 cells inside half of a 45 degree view, using
// tan(22.5 deg).
CamPos1 = new Vector3((MazeHeight-1)/2, (MazeWidth+6)/(2.0f*Mathf.Tan(22.5f*Mathf.PI/180f)), (MazeWidth-1)/2); //Получаем координаты 1 позиции камеры, для миникарты

// The full-screen map camera uses the same formula, scaled by a per-band factor so the whole maze
// fits the screen.
if (wh > ratio3x2 + (ratio4x3 - ratio3x2)/2f && wh < 0.8){CamPos2 = new Vector3((MazeHeight-1)/2, (MazeHeight+6)/(2.0f*Mathf.Tan(22.5f*Mathf.PI/180f))*0.75722f, (MazeWidth-1)/2);}//В зависимости от разрешения экрана настраиваем высоту камеры, где высота камеры = 1/2 размеру куба + 3, деленное на тангенс плоловины ее угла просмотра
else if (wh > ratio16x10 + (ratio3x2 - ratio16x10)/2f && wh < ratio3x2 + (ratio4x3 - ratio3x2)/2f){CamPos2 = new Vector3((MazeHeight-1)/2, (MazeHeight+6)/(2.0f*Mathf.Tan(22.5f*Mathf.PI/180f))*0.6739368f, (MazeWidth-1)/2);}//В зависимости от разрешения экрана настраиваем высоту камеры, где высота камеры = 1/2 размеру куба + 3, деленное на тангенс плоловины ее угла просмотра
else if (wh > ratio5x3 + (ratio16x10 - ratio5x3)/2f && wh < ratio16x10 + (ratio3x2 - ratio16x10)/2f){CamPos2 = new Vector3((MazeHeight-1)/2, (MazeHeight+6)/(2.0f*Mathf.Tan(22.5f*Mathf.PI/180f))*0.6327394f, (MazeWidth-1)/2);}//В зависимости от разрешения экрана настраиваем высоту камеры, где высота камеры = 1/2 размеру куба + 3, деленное на тангенс плоловины ее угла просмотра
else if (wh > ratio1024x600 + (ratio5x3 - ratio1024x600)/2f && wh < ratio5x3 + (ratio16x10 - ratio5x3)/2f){CamPos2 = new Vector3((MazeHeight-1)/2, (MazeHeight+6)/(2.0f*Mathf.Tan(22.5f*Mathf.PI/180f))*0.6072149f, (MazeWidth-1)/2);}//В зависимости от разрешения экрана настраиваем высоту камеры, где высота камеры = 1/2 размеру куба + 3, деленное на тангенс плоловины ее угла просмотра
else if (wh > ratio1136x640 + (ratio1024x600 - ratio1136x640)/2f && wh < ratio1024x600 + (ratio5x3 - ratio1024x600)/2f){CamPos2 = new Vector3((MazeHeight-1)/2, (MazeHeight+6)/(2.0f*Mathf.Tan(22.5f*Mathf.PI/180f))*0.5955721f, (MazeWidth-1)/2);}//В зависимости от разрешения экрана настраиваем высоту камеры, где высота камеры = 1/2 размеру куба + 3, деленное на тангенс плоловины ее угла просмотра
else if (wh > ratio16x9 + (ratio1136x640 - ratio16x9)/2f && wh < ratio1136x640 + (ratio1024x600 - ratio1136x640)/2f){CamPos2 = new Vector3((MazeHeight-1)/2, (MazeHeight+6)/(2.0f*Mathf.Tan(22.5f*Mathf.PI/180f))*0.5731822f, (MazeWidth-1)/2);}//В зависимости от разрешения экрана настраиваем высоту камеры, где высота камеры = 1/2 размеру куба + 3, деленное на тангенс плоловины ее угла просмотра
else if (wh > 0.5f && wh < ratio16x9 + (ratio1136x640 - ratio16x9)/2f){CamPos2 = new Vector3((MazeHeight-1)/2, (MazeHeight+6)/(2.0f*Mathf.Tan(22.5f*Mathf.PI/180f))*0.5709431f, (MazeWidth-1)/2);}//В зависимости от разрешения экрана настраиваем высоту камеры, где высота камеры = 1/2 размеру куба + 3, деленное на тангенс плоловины ее угла просмотра
else{CamPos2 = new Vector3((MazeHeight-1)/2, (MazeHeight+6)/(2.0f*Mathf.Tan(22.5f*Mathf.PI/180f))*0.8f, (MazeWidth-1)/2);} 

// Mazes under 30 cells in both sides get the permanent corner mini-map; larger ones instead get
// the map button and the buy option.
if ((MazeWidth < 30) & (MazeHeight < 30)){ 
    GUI.Box(new Rect(0f, 0.75f*Screen.height, 0.25f*Screen.width, 0.25f*Screen.height), "");
	Map.rect = new Rect(0f, 0f, 0.25f, 0.25f); //Задаём положение и размеры камеры
	Map.clearFlags = CameraClearFlags.SolidColor;
	Map.transform.position  = CamPos1; //Задаём положение камеры - середина лабиринта
	MapButt = false;MiniMap = false;
} else
{

	// The map button hides once the overview map is bought or the pause menu is open.
	if ((buyMap == true) |  (pause == false))
	{
		MapButt = false;
 	}
 	else
	{
		MapButt = true;

	}
	MiniMap = true;
}

		if (settPause == true){
			GameCam.GetComponent<pmenu>().enabled = false;
		} else
		{
			GameCam.GetComponent<pmenu>().enabled = true;
		}

		// MapButt is checked before GUI.Button, so the button is neither drawn nor clicked while
		// hidden.
		if ((MapButt == true) && (GUI.Button(new Rect(0f, 0.80f*Screen.height, 0.20f*Screen.width, 0.20f*Screen.height), mapImg)))
		{
			// Plays the click sound only when sound is switched on.
			pmenu.sound1 = pmenu.onOff1;
			if(paused==false){
				// Freezing time and turning off both steering scripts keeps the ball still while
				// the full map is shown.
				Time.timeScale = 0;
				paused = true;
				Map.enabled = true;
				GameCam.enabled = false;
				Map.rect = new Rect(0f, 0f, 1f, 1f); //Задаём положение и размеры камеры
				Map.clearFlags = CameraClearFlags.Skybox;
				Map.transform.position  = CamPos2; //Задаём положение камеры - середина лабиринта
				GUI.Box(new Rect(0f, 0f, Screen.width, Screen.height), "PAUSE");
				GameCam.GetComponent<pmenu>().enabled = false;

				ball1.GetComponent<butt>().enabled = false;
				ball1.GetComponent<accel>().enabled = false;
			}
			else
			{
				Time.timeScale = 1;
			    paused = false;
				Map.enabled = false;
				GameCam.enabled = true;
				Map.rect = new Rect(0f, 0f, 0.25f, 0.25f); //Задаём положение и размеры камеры
				Map.clearFlags = CameraClearFlags.Depth;
				Map.transform.position  = CamPos1; //Задаём положение камеры - середина лабиринта
				GameCam.GetComponent<pmenu>().enabled = true;

				// Restores the steering from the saved choice, defaulting to tilt like Start does.
				if(PlayerPrefs.HasKey("control")){
      				if (PlayerPrefs.GetString("control") == "butt")
					{
			 			ball1.GetComponent<butt>().enabled = true;
			 			ball1.GetComponent<accel>().enabled = false;
	 				}
 	 				if (PlayerPrefs.GetString("control") == "accel")		  
					{
						 ball1.GetComponent<butt>().enabled = false;
						 ball1.GetComponent<accel>().enabled = true;
		 			}
				} 
				else
				{
			 		ball1.GetComponent<butt>().enabled = false;
			 		ball1.GetComponent<accel>().enabled = true;

				}			}
		} 


// Any saved language other than "eng" uses the second set of textures; with no saved value the
// first set is used.
if (PlayerPrefs.HasKey("lang")){		
	 if (PlayerPrefs.GetString("lang") == "eng"){
		buyMap1Norm = a1;
		buyMap1Act = b1;
		buyMap2Norm = c1;
		buyMap2Act = d1;
	 }
	 else
	 {
		buyMap1Norm = a2;
		buyMap1Act = b2;
		buyMap2Norm = c2;
		buyMap2Act = d2;
	 }
}
else
{
		buyMap1Norm = a1;
		buyMap1Act = b1;
		buyMap2Norm = c1;
		buyMap2Act = d1;
}
		buyMap1.normal.background = buyMap1Norm;
    	buyMap1.active.background = buyMap1Act;
		buyMap2.normal.background = buyMap2Norm;
		buyMap2.active.background = buyMap2Act;

// The purchase dialog holds the game at timeScale 0 until confirmed or closed.
if (message == true)
{
			GameCam.GetComponent<pmenu>().enabled = false;
			
			Time.timeScale = 0;
			if (GUI.Button(new Rect(Screen.width*0.4f, Screen.height*0.4f, Screen.width*0.2f, Screen.height*0.2f), buying)){
        				start = true;
						// Marks this level as bought and counts one star as spent in "buy"; start
						// then opens the map on the same frame.
						PlayerPrefs.SetInt("buyMap"+ MazeGenerator.lvl + "",1);
						if(PlayerPrefs.HasKey("buy"))
						{
							PlayerPrefs.SetInt("buy", PlayerPrefs.GetInt("buy") + 1);
						}
						else
						{
							PlayerPrefs.SetInt("buy", 1);
						}
        				message = false;
						Time.timeScale = 1;
						GameCam.GetComponent<pmenu>().enabled = true;
						pmenu.sound1 = pmenu.onOff1;
      		}

			
			
			if (GUI.Button(new Rect(Screen.width*0.6f, Screen.height*0.3f, Screen.width*0.1f, Screen.height*0.1f), "", close)){
        				message = false;
						GameCam.GetComponent<pmenu>().enabled = true;
						// Closing the dialog returns to the speed the map toggle left, so an open
						// map stays frozen.
						if (paused == false){Time.timeScale = 1;} else {Time.timeScale = 0;}
						pmenu.sound1 = pmenu.onOff1;
      		}
}

     	  // The buy and overview buttons show only on large mazes while the pause menu is closed.
     	  if (MiniMap == true && pause == true){
          if ((PlayerPrefs.HasKey("buyMap"+ MazeGenerator.lvl +"")) == false)
   		  {
		    buyMap = false;

				if (GUI.Button(new Rect(0f, Screen.height*0.15f, Screen.width*0.15f, Screen.height*0.15f), "",buyMap1)){

					// A purchase needs more earned stars than already spent, so one star is always
					// available per buy.
					if (PlayerPrefs.GetInt("summStars")>PlayerPrefs.GetInt("buy")){
						pmenu.sound1 = pmenu.onOff1;
						if (message == false){message = true;}
						else
						{
							message = false;
							GameCam.GetComponent<pmenu>().enabled = true;
						}
						
      				}
				}
	 	  } 
 
          // Once bought, the button toggles the overview map on and off; a fresh purchase sets
          // start to open it without a click.
          if ((PlayerPrefs.HasKey("buyMap"+ MazeGenerator.lvl +"")) == true)

   		  {


				buyMap = true;
				GameCam.GetComponent<pmenu>().enabled = true;
                if ((GUI.Button(new Rect(0f, Screen.height*0.15f, Screen.width*0.15f, Screen.height*0.15f), "", buyMap2)) | (start == true)){

				Time.timeScale = 1; start = false;
					pmenu.sound1 = pmenu.onOff1;
					if (buyButt == false){Map.enabled = true; GameCam.enabled = false; Map.rect = new Rect(0f, 0f, 1f, 1f); //Задаём положение и размеры камеры
					Map.clearFlags = CameraClearFlags.Skybox;
					Map.transform.position  = CamPos2; //Задаём положение камеры - середина лабиринта
					GUI.Box(new Rect(0f, 0f, Screen.width, Screen.height), "Game from mini-map!");
					buyButt = true;}
					else {Map.enabled = false; GameCam.enabled = true; buyMap = true; buyButt = false;}
					if(PlayerPrefs.HasKey("control")){
      					if (PlayerPrefs.GetString("control") == "butt")
						{
			 				ball1.GetComponent<butt>().enabled = true;
			 				ball1.GetComponent<accel>().enabled = false;
	 					}
 	 					if (PlayerPrefs.GetString("control") == "accel")		  
						{
			 				ball1.GetComponent<butt>().enabled = false;
			 				ball1.GetComponent<accel>().enabled = true;
		 				}
					} 
					else
					{
			 			ball1.GetComponent<butt>().enabled = false;
			 			ball1.GetComponent<accel>().enabled = true;
					}
				}
	 	  } 
     }
  }

  //Создание лабиринта
  private int[,] GenerateMaze(int Height, int Width)
  {
	  // Starts fully filled with walls (1); carving sets cells to 0.
	  int[,] maze = new int[Height, Width];//Массив размером со сцену
    
      int i,j;
	  for (i=0;i<Height;i++)
	  {
		  for (j=0;j<Width;j++)
          {
			  maze[i,j]=1;
		  }
      }

      System.Random rand = new System.Random();
//Выясняем где будет лабиринт, относительно сцены
      int h = rand.Next(Height);
      // The start cell must be on odd coordinates to match the carving grid. Because the loop
      // retries rand.Next, a size of 1 would never find an odd value.
      while (h % 2 == 0)
      {
          h = rand.Next(Height);
      }

      int w = rand.Next(Width);
      while (w % 2 == 0)
      {
          w = rand.Next(Width);
      }

      maze[h, w] = 0; //Устанавливаем начальную позицию.

      MazeDigger(maze, h, w);

      return maze;
  }


	//Рекурсивно строим лабиринт.
	 void MazeDigger(int[,] maze, int r, int c)
  {
	  // Trying the four directions in shuffled order gives each maze a different layout.
	  int[] array = { 1, 2, 3, 4 };
      Shuffle(array); //Перетасовываем массив.

	  for (int i = 0; i < array.Length; i++)
      {
          switch (array[i])
          {
		  //вверх
              case 1:
				  {

					  // Moves stop before the outer row or column, so the border always stays
					  // solid.
					  if (r - 2 <= 0) //Не даёт вырубиться за границы сцены.
                      continue;
                  // Only unvisited cells (still 1) are carved into, so each cell is entered once
                  // and the passages form a tree.
                  if (maze[r - 2, c] != 0)
                  {
                      maze[r - 2, c] = 0;
                      // The wall cell between the two odd cells is opened too, joining them.
                      maze[r - 1, c] = 0;
                      // Recursion depth can reach the number of odd cells, about 64x30 on a
                      // 127-row maze.
                      MazeDigger(maze, r-2, c);
                  }
                  break;
				  }

              case 2://вправо
				  {
					  // This and case 3 check the fields MazeWidth and MazeHeight, not the
					  // parameters, so they must be set before GenerateMaze is called.
					  if (c + 2 >= MazeWidth-1) //Не даёт вырубиться за границы сцены.
                      continue;
                  if (maze[r, c+2] != 0)
                  {
                      maze[r, c+2] = 0;
                      maze[r, c+1] = 0;
                      MazeDigger(maze, r, c+2);
                  }
                  break;
				  }

              case 3:
				  {

					  if (r + 2 >= MazeHeight - 1) //Не даёт вырубиться за границы сцены.
                      continue;
                  if(maze[r+2,c]!=0)
                  {
                      maze[r+2,c]=0;
                      maze[r+1,c]=0;
                      MazeDigger(maze,r+2,c);
                  }
                  break;
				  }
				  //влева
              case 4:
				  {

					  if (c - 2 <= 0) //Не даёт вырубиться за границы сцены.
                      continue;
                  if (maze[r, c - 2] != 0)
                  {
                      maze[r, c - 2] = 0;
                      maze[r, c - 1] = 0;
                      MazeDigger(maze, r, c-2);
                  }
                  break;
				  }
}
      }
  }

  //Перетасовка массива.
  public static void Shuffle<T>(T[] array)
  {
      // Fisher-Yates: each step swaps a random index in [0, i) into the last unshuffled slot.
      for (int i = array.Length; i > 1; i--)
      {
          int randomIndex = _random.Next(i);
          T tmp = array[randomIndex];
          array[randomIndex] = array[i - 1];
          array[i - 1] = tmp;
      }
  }
  // One shared generator, so quick repeated calls do not reuse the same time seed.
  private static System.Random _random = new System.Random();
}
