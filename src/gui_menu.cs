/*
 * Draws the game's main menu each GUI pass with Unity's immediate-mode GUI and keeps audio and
 * language state in step with saved player preferences. Start reads the saved sound, music, level
 * and language choices, Update turns the level into progress fractions and plays queued sounds,
 * and OnGUI draws whichever screens the flags select. The screens are main menu, level pages,
 * authors, settings, languages and control. OnGUI also pushes the chosen language's labels into
 * static text fields of other classes on every pass. The flags, the static `onOff`/`soundGo` pair
 * and the timer `y` are the state shared between Update and OnGUI.
 */
using UnityEngine;

/// <summary>
/// With this attribute Update and OnGUI also run in the editor outside play mode, so the menu is
/// drawn in the Scene and Game views while editing.
/// </summary>
[ExecuteInEditMode()]
public class gui_menu : MonoBehaviour {

    public int a;
    public float b;

    public GUIStyle progress;
    public GUIStyle gstyle;
    public GUIStyle obolochka;
    public GUIStyle Plus;
    public GUIStyle Minus;
    public GUIStyle MainMenu;

    /// <summary>
    /// These are the textures actually drawn. OnGUI copies them on every pass from the `rus*` or
    /// `eng*` set matching `lang`, so they stay null until the first OnGUI pass with a known
    /// language.
    /// </summary>
    private Texture2D teasy;
    private Texture2D thard;
    private Texture2D thardDisable;
    private Texture2D tsettings;
    private Texture2D tlanguages;
    private Texture2D teng;
    private Texture2D trus;
    private Texture2D tcontrol;
    private Texture2D taccel;
    private Texture2D tbutt;
    private Texture2D tback;
    private Texture2D tautors;
    private Texture2D tquit;

    public Texture2D rusEasy;
    public Texture2D rusHard;
    public Texture2D rushardDisable;
    public Texture2D rusSettings;
    public Texture2D rusLanguages;
    public Texture2D rusRus;
    public Texture2D rusControl;
    public Texture2D rusAccel;
    public Texture2D rusButt;
    public Texture2D rusBack;
    public Texture2D rusAutors;
    public Texture2D rusQuit;

    public Texture2D engEasy;
    public Texture2D engHard;
    public Texture2D enghardDisable;
    public Texture2D engSettings;
    public Texture2D engLanguages;
    public Texture2D engEng;
    public Texture2D engControl;
    public Texture2D engAccel;
    public Texture2D engButt;
    public Texture2D engBack;
    public Texture2D engAutors;
    public Texture2D engQuit;

    public Texture2D tprogress;
    public Texture2D tobolochka;

    /// <summary>
    /// Set by OnGUI to the loading caption in the current language, for other code to read.
    /// </summary>
    public static string loading;
    
    /// <summary>
    /// Once `MazeGenerator.lvl` exceeds 55 OnGUI sets this to true, and nothing shown here sets it
    /// back.
    /// </summary>
    private bool hardlvl = false;
    /// <summary>
    /// The screen flags are independent, not an enum. `languages` and `control` each draw their own
    /// panel, and the settings buttons turn one on and the other off so only one panel shows.
    /// `levels` and `autors` also hide the sound and music toggles.
    /// </summary>
    private bool settings = false;
    private bool languages = false;
    private bool control = false;
    private bool autors = false;
    private bool levels = false;
    /// <summary>
    /// Holds "eng" or "rus". Any other value leaves the texture set and the shared texts as they
    /// were last assigned.
    /// </summary>
    public static string lang;
    /// <summary>
    /// Set when Settings is pressed, so that the next Update restarts `y` from zero.
    /// </summary>
    private bool timer = false;
    /// <summary>
    /// These are progress fractions in 0..1 for the easy and hard bars, recomputed every Update
    /// from `MazeGenerator.lvl`.
    /// </summary>
    private float eapr;
    private float hpr;

    /// <summary>
    /// These are the rectangles of the six level buttons on one page, rebuilt every OnGUI pass from
    /// the current screen size.
    /// </summary>
    private Rect[] buttons = new Rect[6];
    public GUIStyle[] styleB = new GUIStyle[6];
    /// <summary>
    /// These hold the textures chosen for each button. They are applied to `styleB` before the
    /// choice for the current pass is made, so a change shows on the next pass.
    /// </summary>
    private Texture2D[] but = new Texture2D[6];
    private Texture2D[] butP = new Texture2D[6];
    /// <summary>
    /// This is the page grid: row p holds levels 6p+1 through 6p+6. It is rebuilt every OnGUI pass
    /// with exactly enough rows to reach the highest unlocked level.
    /// </summary>
    int[,] lvls;
    
    /// <summary>
    /// This is the highest unlocked level, read from the "level" preference on each pass, with 1
    /// when the key is missing.
    /// </summary>
    private int currLvl;
    /// <summary>
    /// This is the index of the level page on show, from 0 to `lists - 1`.
    /// </summary>
    int currList;
    int lists;
    /// <summary>
    /// This is true while the main menu is drawn. It makes the first level-page pass jump to the
    /// last page, the one holding the highest unlocked level.
    /// </summary>
    private bool enter = false;
    /// <summary>
    /// This is the saved star total minus the saved "buy" count, refreshed while the level pages
    /// are open.
    /// </summary>
    private int summStars = 0;
    private bool startStars;

    //звездочки
    // 0 пусто (не пройден)
    // 1 2 3  - сколько собрано если пройден
    public Texture2D stars0;
    public Texture2D stars0P;
    public Texture2D stars1;
    public Texture2D stars1P;
    public Texture2D stars2;
    public Texture2D stars2P;
    public Texture2D stars3;
    public Texture2D stars3P;
    public Texture2D butLock;
    public Texture2D butLockP;

    public static bool onOff = true;//звук
    /// <summary>
    /// This is a one-shot request to play the click sound. Update plays this object's AudioSource
    /// and clears it. Buttons assign `onOff` to it, so the click is silent when sound is off.
    /// </summary>
    public static bool soundGo = false;
    public Texture2D soundOn;
    public Texture2D soundoff;
    public Texture2D musicOn;
    public Texture2D musicOff;
    public GameObject misc;
    private bool onOff2 = true;//музыка
    public AudioClip track1;
    public AudioClip track2;
    public GUIStyle soundImg = new GUIStyle();
    public GUIStyle musicImg = new GUIStyle();
    public GUIStyle vkv;
    public GUIStyle fb;
    public GUIStyle tw;
    public GUIStyle rt;

    /// <summary>
    /// This is true while the main menu is shown. Entering levels, settings or authors sets it
    /// false, and each screen's back button sets it true again.
    /// </summary>
    private bool menu = true;
    /// <summary>
    /// The `on` values are the x positions of the main-menu columns, which the settings screen
    /// moves. The `off` values stay at the Start positions and place the settings buttons.
    /// </summary>
    private float leftmenuon;
    private float leftmenuoff;
    private float rightmenuon;
    private float rightmenuoff;
    /// <summary>
    /// Starting at -1/60 makes the first Update bring `y` to exactly 0. Each frame adds 1/60
    /// whatever the real frame time.
    /// </summary>
    private float y = -1f / 60f;
    public float a1 = 1f;
    public float b1 = 1f;
    public float a2 = 1f;
    public float b2 = 1f;
    /// <summary>
    /// This is the authors font size, in pixels, at a screen 1000 pixels wide. It scales linearly:
    /// at width 2000 and value 30 the size is 60.
    /// </summary>
    public int FontForWidth1000 = 1;
    public GUIStyle fs = new GUIStyle();
    public GUIStyle vk = new GUIStyle();
    public GUIStyle autor = new GUIStyle();
    public GUIStyle atr = new GUIStyle();
    public GUIStyle fon = new GUIStyle();
    public Color32 orange = new Color32(255, 132, 0, 255);

	// Use this for initialization
	void Start () {
        // This keeps the device screen from dimming while the menu is open.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // The columns are placed here, as the screen may not be read while the component is built.
        leftmenuon = leftmenuoff = Screen.width * 0.05f;
        rightmenuon = rightmenuoff = Screen.width * 0.55f;
        // This resets the "ads" preference to 0 every time the menu starts.
        PlayerPrefs.SetInt("ads", 0);
        misc.audio.clip = track1;

        // Only the exact string "on" enables sound, so any other stored value counts as off. A
        // missing key defaults to on.
        if (PlayerPrefs.HasKey("sound"))
        {
            if (PlayerPrefs.GetString("sound") == "on")
            {
                onOff = true;
                soundImg.normal.background = soundOn;
            }
            else
            {
                onOff = false;
                soundImg.normal.background = soundoff;
            }
        }
        else
        {
            onOff = true;
            soundImg.normal.background = soundOn;
        }
        if (PlayerPrefs.HasKey("music"))
        {
            if (PlayerPrefs.GetString("music") == "on")
            {
                onOff2 = true;
                musicImg.normal.background = musicOn;
            }
            else
            {
                onOff2 = false;
                musicImg.normal.background = musicOff;
            }
        }
        else
        {
            onOff2 = true;

            musicImg.normal.background = musicOn;
        }

        // This loads the highest unlocked level into the shared `MazeGenerator.lvl`, starting new
        // players at level 1.
        if (PlayerPrefs.HasKey("level"))        
        {
            MazeGenerator.lvl = PlayerPrefs.GetInt("level");
        }
        else
        {
            MazeGenerator.lvl = 1;
        }
        if (PlayerPrefs.HasKey("lang"))
        {
            lang = PlayerPrefs.GetString("lang");

        }
        else
        {
            lang = "eng";
        }

        
        // Every level button starts with the lock textures until OnGUI assigns the textures for
        // the current page.
        for (int i = 0; i < 6; i++)
        {
            styleB[i].normal.background = butLock;
            styleB[i].active.background = butLockP;
        }
    }
	
	// Update is called once per frame
	void Update () {
        // This advances the settings timer. A pending `timer` request overrides the step and
        // restarts it from 0 in the same frame.
        y += 1f / 60f;
        if (timer)
        {
            y = 0;
            timer = false;
        }
        // For example, level 80 gives hpr = 24/49 ≈ 0.49 with the easy bar full. Level 28 gives
        // eapr = 27/55 ≈ 0.49 with hpr 0. Levels 1 and 56 both map to 0 on their own bar.
        if (MazeGenerator.lvl > 55)
        {
            //56->105 = 50
            hpr = (MazeGenerator.lvl - 56) / 49.0f;
            eapr = 1f;
        } 
        else
        {
            hpr = 0;
            eapr = (MazeGenerator.lvl - 1) / 55.0f;
        }
        
        // This plays at most one click per frame, however many buttons set the request during the
        // last GUI passes.
        if (soundGo)
        {
            audio.Play();
            soundGo = false;
        }
        // Music is muted by disabling the whole AudioSource on `misc` every frame, so the clip
        // assignments in OnGUI still happen while it is off.
        if (onOff2)
        {
            misc.audio.enabled = true;
        }
        else
        {
            misc.audio.enabled = false;
        }
	}

    void OnGUI()
    {
        // Integer math scales the font with screen width; a width of 1280 gives 29440/1000 = 29.
        progress.fontSize = Screen.width * 23 / 1000;

        if (MazeGenerator.lvl > 55)
        {
            hardlvl = true;
        }

        // The version label and the sound and music toggles show on every screen except the level
        // pages and the authors screen. Each toggle saves its new state as "on" or "off" at once.
        if (!levels && !autors)
        {
            GUI.Label(new Rect(0, 0, Screen.width, Screen.height), "v 1.1", gstyle);
            {
                if (GUI.Button(new Rect(Screen.width * 0.9f, 0, Screen.width * 0.1f, Screen.height * 0.1f), string.Empty, soundImg))
                {
                    if (onOff)
                    {
                        onOff = false;
                        PlayerPrefs.SetString("sound", "off");
                        soundImg.normal.background = soundoff;
                    }
                    else
                    {
                        onOff = true;
                        PlayerPrefs.SetString("sound", "on");
                        soundImg.normal.background = soundOn;
                    }
                }
            }
            if (GUI.Button(new Rect(Screen.width * 0.8f, 0, Screen.width * 0.1f, Screen.height * 0.1f), string.Empty, musicImg))
            {
                if (onOff2)
                {
                    onOff2 = false;
                    PlayerPrefs.SetString("music", "off");
                    musicImg.normal.background = musicOff;
                }
                else
                {
                    onOff2 = true;
                    PlayerPrefs.SetString("music", "on");
                    musicImg.normal.background = musicOn;
                }
            }
        }
        //_____________главное меню
        if (menu)
        {
            // These four buttons in the top bar open external share or store pages in the platform
            // browser.
            if (GUI.Button(new Rect(Screen.width * 0.05f, 0, Screen.width * 0.056f, Screen.height * 0.1f), string.Empty, vkv))
            {
                Application.OpenURL("http://vk.com/share.php?url=https://play.google.com/store/apps/details?id=com.QUATEZO.MazeKing");
            }
            if (GUI.Button(new Rect(Screen.width * 0.22f, 0, Screen.width * 0.056f, Screen.height * 0.1f), string.Empty, fb))
            {
                Application.OpenURL("https://www.facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.QUATEZO.MazeKing");
            }
            if (GUI.Button(new Rect(Screen.width * 0.39f, 0, Screen.width * 0.056f, Screen.height * 0.1f), string.Empty, tw))
            {
                Application.OpenURL("https://twitter.com/home?status=https://www.facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.QUATEZO.MazeKing");
            }
            if (GUI.Button(new Rect(Screen.width * 0.744f, 0, Screen.width * 0.056f, Screen.height * 0.1f), string.Empty, rt))
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.QUATEZO.MazeKing");
            }

            // Set on every main-menu pass, so leaving the level pages and returning reopens the
            // last page.
            enter = true;
            
            // The bar's width and its texture coordinates both scale by `eapr`, so the texture is
            // cropped rather than squashed. At eapr 0.5 the bar is 0.15 of the screen wide and
            // shows the left half of `tprogress`.
            GUI.DrawTextureWithTexCoords(new Rect(leftmenuon, Screen.height * (3.06f / 10.0f), Screen.width * (3.0f / 10.0f) * eapr, Screen.height * (2.2f / 25.0f)), tprogress, new Rect(0f, 0f, eapr, 1f));
            // The percentage is printed with at most two decimals, so 27/55 shows as "49.09%".
            GUI.Label(new Rect(Screen.width * (3.5f / 10.0f), Screen.height * (3.07f / 10.0f), Screen.width / 10.0f, Screen.height*(2.33f/25.0f)), string.Empty+string.Format("{0:0.##}", eapr*100)+"%", progress);
            GUI.Label(new Rect(leftmenuon, Screen.height * (3f / 10.0f), Screen.width * (3.0f / 10.0f), Screen.height * (2.51f / 25.0f)), string.Empty, obolochka);

            // Easy opens the level pages and switches the music to the second track. `menu` itself
            // is cleared later in the same pass by the levels block.
            if (GUI.Button(new Rect(leftmenuon, Screen.height * (1f / 10.0f), Screen.width * (4.0f / 10.0f), Screen.height * (3.0f / 10.0f)), teasy))
            {
                levels = true;
                soundGo = onOff;
                misc.audio.clip = track2;
                misc.audio.Play();
            }
            // The hard bar and button appear only after level 55. Hard opens the same level pages
            // as Easy.
            if (hardlvl)
            {
                
                GUI.DrawTextureWithTexCoords(new Rect(leftmenuon, Screen.height * (8.06f / 10.0f), Screen.width * (3.0f / 10.0f) * hpr, Screen.height * (2.2f / 25.0f)), tprogress, new Rect(0f, 0f, hpr, 1f));
                GUI.Label(new Rect(Screen.width * (3.5f / 10.0f), Screen.height * (8.07f / 10.0f), Screen.width / 10.0f, Screen.height * (2.33f / 25.0f)), string.Empty + string.Format("{0:0.##}", hpr * 100) + "%", progress);
                GUI.Label(new Rect(leftmenuon, Screen.height * (8f / 10.0f), Screen.width * (3.0f / 10.0f), Screen.height * (2.51f / 25.0f)), string.Empty, obolochka);
                
                if (GUI.Button(new Rect(leftmenuon, Screen.height * (6f / 10.0f), Screen.width * (4.0f / 10.0f), Screen.height * (3.0f / 10.0f)), thard))
                {
                    levels = true;
                    soundGo = onOff;
                    misc.audio.clip = track2;
                    misc.audio.Play();
                }
                
            }
            else
            {
                // While hard is locked, the disabled texture is drawn over an empty button. That
                // button reacts visually to presses, but its click result is ignored.
                GUI.Label(new Rect(leftmenuon, Screen.height * (6.5f / 10.0f), Screen.width * (4.0f / 10.0f), Screen.height * (3.0f / 10.0f)), thardDisable);
                GUI.Button(new Rect(leftmenuon, Screen.height * (6f / 10.0f), Screen.width * (4.0f / 10.0f), Screen.height * (3.0f / 10.0f)), string.Empty);
            }

            // Settings raises `timer` so the column offset below starts from zero. `menu` is
            // cleared later in this pass by the settings block.
            if (GUI.Button(new Rect(rightmenuon, Screen.height * (1f / 10.0f), Screen.width * (4.0f / 10.0f), Screen.height * (2f / 10.0f)), tsettings))
            {
                settings = true;
                timer = true;
                soundGo = onOff;
            }
            if (GUI.Button(new Rect(rightmenuon, Screen.height * (4f / 10.0f), Screen.width * (4.0f / 10.0f), Screen.height * (2f / 10.0f)), tautors))
            {
                soundGo = onOff;
                autors = true;
                menu = false;
                misc.audio.clip = track2;
                misc.audio.Play();
            }
            // `Application.Quit` does nothing in the editor, so there the click only requests the
            // sound.
            if (GUI.Button(new Rect(rightmenuon, Screen.height * (7f / 10.0f), Screen.width * (4.0f / 10.0f), Screen.height * (2f / 10.0f)), tquit))
            {
                Application.Quit();
                soundGo = onOff;
            } 
        }
        //_____________об авторах
        if (autors)
        {
            // A full-screen background comes first. A transparent button then covers the left 90%
            // of the screen, so a tap anywhere except the right-hand strip returns to the main
            // menu with the first track.
            GUI.Label(new Rect(0, 0, Screen.width, Screen.height), string.Empty, atr);
            if (GUI.Button(new Rect(0, 0, Screen.width * 0.9f, Screen.height), string.Empty, fon))
            {
                autors = false;
                menu = true;
                soundGo = onOff;
                misc.audio.clip = track1;
                misc.audio.Play();
            }

            GUI.Label(new Rect(Screen.width * (1.74f / 10), Screen.height * (8.07f / 10), Screen.width, Screen.height), "Unity C# Game Developer: Alex Sample", autor);
            GUI.Label(new Rect(Screen.width * (3.36f / 10), Screen.height * (8.78f / 10), Screen.width, Screen.height), "Contacts: developer@mail.example", autor);
            // The two buttons in the right-hand strip, outside the back area, open external
            // profile pages.
            if (GUI.Button(new Rect(Screen.width * 0.9f, Screen.height * (6f / 10), Screen.width * 0.1f, Screen.height *0.19f), string.Empty, fs))
            {
                Application.OpenURL("https://www.facebook.com/sample.developer");
            }
            if (GUI.Button(new Rect(Screen.width * 0.9f, Screen.height * 0.8f, Screen.width * 0.1f, Screen.height * 0.2f), string.Empty, vk))
            {
                Application.OpenURL("https://vk.com/sample.developer");
            }
            // The font size is set after the labels above are drawn, so a change in screen width
            // takes effect on the next pass.
            autor.fontSize = Screen.width * FontForWidth1000 / 1000;
       }

        // This block runs on every pass, whatever the screen, so the page grid always matches the
        // saved level.
        if (PlayerPrefs.HasKey("level"))
        {
            currLvl = PlayerPrefs.GetInt("level");
        }
        else
        {
            currLvl = 1;
        }
        // This rounds up to whole pages. Level 13 gives 13 % 6 = 1, so there are 3 pages and the
        // last covers 13..18. Level 12 gives exactly 2 pages.
        if (currLvl%6 != 0)
        {
            lists =  currLvl/6 + 1;
        }
        else
        {
            lists =  currLvl/6;
        }
        // For level 13 this holds rows {1..6}, {7..12} and {13..18}. Buttons past the unlocked
        // level still get numbers and show as locked.
        lvls = new int[lists, 6];
        for (int i = 0; i < lists; i++)
        {
            for (int j = 0; j < 6; j++)
            {
                lvls[i, j] = (i * 6 + j + 1);
            }
        }
        // The six buttons form two rows of three, each 1/7 of the width and 1/5 of the height.
        // Columns start at 1/7, 3/7 and 5/7 of the width, and rows at 1/5 and 3/5 of the height.
        // Integer division truncates, so a width of 1280 gives 182-pixel buttons.
        buttons[0] = new Rect(Screen.width / 7, Screen.height / 5, Screen.width / 7, Screen.height / 5);
        buttons[1] = new Rect(Screen.width * 3 / 7, Screen.height / 5, Screen.width / 7, Screen.height / 5);
        buttons[2] = new Rect(Screen.width * 5 / 7, Screen.height / 5, Screen.width / 7, Screen.height / 5);
        buttons[3] = new Rect(Screen.width / 7, Screen.height * 3 / 5, Screen.width / 7, Screen.height / 5);
        buttons[4] = new Rect(Screen.width * 3 / 7, Screen.height * 3 / 5, Screen.width / 7, Screen.height / 5);
        buttons[5] = new Rect(Screen.width * 5 / 7, Screen.height * 3 / 5, Screen.width / 7, Screen.height / 5);
        
        //_____________уровни  
        if (levels)
        {
            // Clearing `menu` here, rather than in the button handler, also keeps the main menu
            // hidden on every later pass while the pages are open.
            menu = false;

            // On the first pass after the main menu, jump to the last page.
            if (enter) 
            {
                currList = lists - 1;
                enter = false;
            }
            for (int i = 0; i < 6; i++)
            {
                // Every button reports clicks and plays the click sound. Only levels up to
                // `currLvl` load the game scene (build index 1) with the chosen level, after time
                // scale is restored to 1.
                if (GUI.Button(buttons[i], string.Empty+lvls[currList, i] + string.Empty, styleB[i]))
                {
                    soundGo = onOff;
                    if (lvls[currList, i] <= currLvl)
                    {
                        MazeGenerator.lvl = lvls[currList, i];
                        Application.LoadLevel(1);
                        Time.timeScale = 1;
                        CollisionDetector.ads2 = true;
                    }
                }
                // The textures applied here come from the previous pass, and those chosen below
                // take effect on the next one.
                styleB[i].normal.background = but[i];
                styleB[i].active.background = butP[i];
                styleB[i].normal.textColor = orange;
                styleB[i].fontSize = Screen.width * 20 / 1000;
                int j = 0;

                // Levels above the unlocked one are locked, the unlocked one shows empty stars,
                // and earlier ones show the saved count under "nstars" plus the level number.
                if (lvls[currList, i] > currLvl)
                {
                    j = i;
                    but[j] = butLock;
                    butP[j] = butLockP;
                }
                else
                {
                    if (lvls[currList,i] == currLvl)
                    {
                        j = i;
                        but[j] = stars0;
                        butP[j] = stars0P;
                    } else if (lvls[currList,i] < currLvl)
                    {
                        // Only counts of 1, 2 or 3 change the texture. A missing key reads as 0,
                        // and like any other value it keeps whatever texture the slot already had.
                        if (PlayerPrefs.GetInt("nstars" + lvls[currList, i]) == 1)
                        {
                            j = i;
                            but[j] = stars1;
                            butP[j] = stars1P;
                        } else if (PlayerPrefs.GetInt("nstars" + lvls[currList,i]) == 2)
                        {
                            j = i;
                            but[j] = stars2;
                            butP[j] = stars2P;
                        } else if (PlayerPrefs.GetInt("nstars" + lvls[currList,i]) == 3)
                        {
                            j = i;
                            but[j] = stars3;
                            butP[j] = stars3P;
                        }
                    }

                }
            }

            // The arrows only appear when another page exists in their direction, so `currList`
            // stays within 0..`lists - 1`.
            if (currList > 0 && GUI.Button(new Rect(0, Screen.height * 2 / 5, Screen.width / 7, Screen.height / 5), string.Empty, Minus))
            {
                currList--;
                soundGo = onOff;
            }
            if (currList < lists - 1 && GUI.Button(new Rect(Screen.width * 6 / 7, Screen.height * 2 / 5, Screen.width / 7, Screen.height / 5), string.Empty, Plus))
            {
                currList++;
                soundGo = onOff;
            }
            
            // The value is recalculated from preferences on every pass while the pages are open.
            if (PlayerPrefs.HasKey("summStars"))
                summStars = PlayerPrefs.GetInt("summStars") - PlayerPrefs.GetInt("buy");
            else
                summStars = 0;

            // The bottom-left button leaves the pages, restores the main menu and switches back to
            // the first music track.
            if (GUI.Button(new Rect(0, Screen.height * 4 / 5, Screen.width / 7, Screen.height / 5), string.Empty, MainMenu))
            {
                levels = false;
                menu = true;
                soundGo = onOff;
                misc.audio.clip = track1;
                misc.audio.Play();
            }
        }

        //_____________настройки
        if (settings)
        {
            // `y * e^9` (e^9 ≈ 8103) grows by about 135 pixels per frame. After 6 frames (y = 0.1)
            // `leftmenuon` is about 810 pixels left of its start. The Back button restores both
            // positions.
            menu = false;

            leftmenuon = (Screen.width * 0.05f) - y * Mathf.Exp(9);
            rightmenuon = (Screen.width * 0.55f) - y * Mathf.Exp(9);

            // The settings buttons use the fixed `off` positions. Choosing languages or control
            // shows that panel and hides the other.
            if (GUI.Button(new Rect(leftmenuoff, Screen.height * (1f / 10.0f), Screen.width * (4.0f / 10.0f), Screen.height * (3.0f / 10.0f)), tlanguages))
            {
                control = false;
                languages = true;
                soundGo = onOff; ;
            }

            if (GUI.Button(new Rect(leftmenuoff, Screen.height * (6f / 10.0f), Screen.width * (4.0f / 10.0f), Screen.height * (3.0f / 10.0f)), tcontrol))
            {
                languages = false;
                control = true;
                soundGo = onOff;
            }

            // Back clears every settings flag and restores the main-menu column positions that
            // were shifted above.
            if (GUI.Button(new Rect(rightmenuoff, Screen.height * (7f / 10.0f), Screen.width * (4.0f / 10.0f), Screen.height * (2f / 10.0f)), tback))
            {
                settings = false;
                languages = false;
                control = false;
                menu = true;
                soundGo = onOff;
                leftmenuon = Screen.width * 0.05f;
                rightmenuon = Screen.width * 0.55f;
            }
        }

        //_____________выбор языка
        if (languages)
        {
            // A language choice is saved and written to disk at once. The new textures and texts
            // apply in this same pass, because the block below runs after it.
            if (GUI.Button(new Rect(Screen.width * (5.5f / 10), Screen.height * (1f / 10.0f), Screen.width * (4.0f / 10.0f), Screen.height * (2f / 10.0f)), teng))
            {
                lang = "eng";
                PlayerPrefs.SetString("lang", "eng");
                PlayerPrefs.Save();
                languages = false;
                soundGo = onOff;
            }
            if (GUI.Button(new Rect(Screen.width * (5.5f / 10), Screen.height * (4f / 10.0f), Screen.width * (4.0f / 10.0f), Screen.height * (2f / 10.0f)), trus))
            {
                lang = "rus";
                PlayerPrefs.SetString("lang", "rus");
                PlayerPrefs.Save();
                languages = false;
                soundGo = onOff;
            }
        }

        // This runs every pass, copying the English textures and assigning the English texts to
        // static fields of other classes. Those screens show whatever language was last chosen
        // here.
        if (lang == "eng")
        {
            teasy = engEasy;
            thard = engHard;
            thardDisable = enghardDisable;
            tsettings = engSettings;
            tautors = engAutors;
            tquit = engQuit;
            tlanguages = engLanguages;
            tcontrol = engControl;
            tback = engBack;
            trus = rusRus;
            teng = engEng;
            taccel = engAccel;
            tbutt = engButt;
            CollisionDetector.timeleft1 = "Timeleft ";
            CollisionDetector.timeleft2 = " sec.";
            CollisionDetector.starttext = "LET'S GO \n & Have fun!";
            pmenu.MenuText1 = "MENU";
            pmenu.MenuText2 = "CONTROL";
            pmenu.MenuText3 = "Leave the level?";
            pmenu.MenuText4 = "Leave the game?";
            pmenu.Text1 = "Resume";
            pmenu.Text2 = "Retry";
            pmenu.Text3 = "Control";
            pmenu.Text4 = "Main menu";
            pmenu.Text5 = "Exit";
            pmenu.Text6 = "Accelerometer";
            pmenu.Text7 = "Touchscreen";
            pmenu.Text8 = "Back";
            pmenu.Text9 = "Yes";
            pmenu.Text10 = "No";
            CollisionDetector.cont = "Сontinue\n for 1 star?";
            tapScreen.text1 = "CONGRATULATIONS! You WIN!";
            tapScreen.text2 = "Your time is ";
            tapScreen.text3 = " sec.";
            tapScreen.text4 = "Tap the screen to continued...";

            loading = "Loading.....";
            MazeGenerator.buying = "Buy a mode\n for 1 star";
        }
        // This is the same set of assignments for Russian. The two language buttons keep their own
        // textures in both languages.
        if (lang == "rus")
        {
            teasy = rusEasy;
            thard = rusHard;
            thardDisable = rushardDisable;
            tsettings = rusSettings;
            tautors = rusAutors;
            tquit = rusQuit;
            tlanguages = rusLanguages;
            tcontrol = rusControl;
            tback = rusBack;
            trus = rusRus;
            teng = engEng;
            taccel = rusAccel;
            tbutt = rusButt; 
            CollisionDetector.timeleft1 = "Осталось ";
            CollisionDetector.timeleft2 = " сек.";
            CollisionDetector.starttext = "ПОЕХАЛИ \n  и Удачи!";
            pmenu.MenuText1 = "МЕНЮ";
            pmenu.MenuText2 = "УПРАВЛЕНИЕ";
            pmenu.MenuText3 = "Покунуть уровень?";
            pmenu.MenuText4 = "Покинуть игру?";
            pmenu.Text1 = "Продолжить";
            pmenu.Text2 = "Повторить";
            pmenu.Text3 = "Управление";
            pmenu.Text4 = "В главное меню";
            pmenu.Text5 = "Выход";
            pmenu.Text6 = "Акселерометр";
            pmenu.Text7 = "Тачскрин";
            pmenu.Text8 = "Назад";
            pmenu.Text9 = "Да";
            pmenu.Text10 = "Нет";
            CollisionDetector.cont = "Продолжить \n за 1 монету?";
            tapScreen.text1 = "ПОЗДРАВЛЯЕМ! Вы выиграли";
            tapScreen.text2 = "Ваше время ";
            tapScreen.text3 = " сек.";
            tapScreen.text4 = "Нажмите на экран, чтобы продолжить...";
            loading = "Загрузка.....";
            MazeGenerator.buying = "Купить карту\n за 1 звезду";
        }

        //______________управление
        if (control)
        {
            // This saves the control scheme as "accel" or "butt" for other code to read and closes
            // the panel.
            if (GUI.Button(new Rect(Screen.width * (5.5f / 10), Screen.height * (1f / 10.0f), Screen.width * (4.0f / 10.0f), Screen.height * (2f / 10.0f)), taccel))
            {
                PlayerPrefs.SetString("control", "accel");
                PlayerPrefs.Save();
                control = false;
                soundGo = onOff;
            }
            if (GUI.Button(new Rect(Screen.width * (5.5f / 10), Screen.height * (4f / 10.0f), Screen.width * (4.0f / 10.0f), Screen.height * (2f / 10.0f)), tbutt))
            {

                PlayerPrefs.SetString("control", "butt");
                PlayerPrefs.Save();
                control = false;
                soundGo = onOff;
            }
        }

    }
}
