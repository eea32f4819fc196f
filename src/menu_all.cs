/*
 * Draws a main menu with Unity's immediate-mode GUI and hands off to a level-select screen that
 * loads scenes by build index. Awake normalizes the stored sound and music flags and applies the
 * sound flag to the global listener volume. Update re-reads level-unlock integers from PlayerPrefs
 * each frame and toggles the static quit flag on Escape. OnGUI picks one screen from shared flags:
 * the quit dialog outranks the settings dialog, which outranks the menu buttons and help overlay,
 * while the level-select block draws whenever level1 is set.
 */
using UnityEngine;

public class menu_all : MonoBehaviour
{
    public bool background = true;
    public Texture levelmenu;
    public Texture helpkaro;
    public bool level1;
    public bool level2;
    public Texture levelbg;
    public Texture texSoundOn;
    public Texture texSoundOff;
    public Texture texQuit;
    public GUISkin mySkin;
    /// <summary>
    /// Captured once when the component is created, so these sizes do not follow later resolution
    /// changes, unlike rects built from Screen.width inside OnGUI.
    /// </summary>
    float SW = Screen.width;
    float SH = Screen.height;
    bool soundSetting = false;
    /// <summary>
    /// Static, so one quit flag is shared by every instance of this class and outlives scene loads.
    /// </summary>
    public static bool isQuit =false;
    bool istexTryMe = true;
    Rect rectTryMe = new Rect(0, Screen.height-(Screen.height*0.256f), Screen.height*0.256f , Screen.height*0.256f);
    public bool helpButton;
    public bool settingNew;
    public bool help1;
    public Texture soundDialogue;
    public Texture soundOn;
    public Texture closeBtn;
    public Texture LockTex;
    public bool menu = true;
    public int leveltwo;
    /// <summary>
    /// Each check comes from the key one number lower, e.g. Level3Chk from "Level2"; 1 opens that
    /// level's button, 0 shows the lock.
    /// </summary>
    public int Level2Chk;
    public int Level3Chk;
    public int Level4Chk;
    public int Level5Chk;
    public int LevelloadChk;
    public virtual void Awake()
    {
        // Any stored value other than "False", an absent key included, is rewritten as "True", so
        // later reads only ever see those two strings; the music flag is not applied to any audio
        // here.
        if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            PlayerPrefs.SetString("MusicOn", "False");
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("MusicOn", "True");
            PlayerPrefs.Save();
        }

        // The sound flag also sets AudioListener.volume, the global master volume, to 0 or 1 so
        // the saved choice takes effect at startup.
        if (PlayerPrefs.GetString("SoundOn") == "False")
        {
            PlayerPrefs.SetString("SoundOn", "False");
            AudioListener.volume = 0f;
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("SoundOn", "True");
            AudioListener.volume = 1f;
            PlayerPrefs.Save();
        }
    }

    public virtual void Start()
    {

    }

    public virtual void Update()
    {
        // Polled every frame so unlocks saved by other scenes appear without reloading; GetInt
        // yields 0 for a missing key, which leaves a level locked.
        leveltwo = PlayerPrefs.GetInt("leveltwo");
        Level2Chk = PlayerPrefs.GetInt("Level1");
        Level3Chk = PlayerPrefs.GetInt("Level2");
        Level4Chk = PlayerPrefs.GetInt("Level3");
        Level5Chk = PlayerPrefs.GetInt("Level4");

        // Escape toggles while the menu block is drawn, so a second press closes the quit dialog
        // as well as opening it.
        if (background && Input.GetKeyDown("escape"))
            isQuit = !isQuit;

        
    }

    public virtual void OnGUI()
    {
        if (background == true)
        {

            GUI.skin = mySkin;

            if (!isQuit)
            {

                if (settingNew)
                {
                    GUI.DrawTexture(new Rect((Screen.width * 0.17f), (Screen.height * 0.12f), (Screen.width * 0.64f), (Screen.height * 0.84f)), soundDialogue);
                    GUI.DrawTexture(new Rect((Screen.width * 0.2524f), (Screen.height * 0.415f), (Screen.width * 0.225f), (Screen.height * 0.135f)), soundOn);

                    if (PlayerPrefs.GetString("SoundOn") == "True")
                    {
                        if (GUI.Button(new Rect((Screen.width / 1.9f), (Screen.height / 2.3f), (Screen.width / 6), (Screen.height / 3)), texSoundOn, mySkin.customStyles[0]))
                        {
                            PlayerPrefs.SetString("SoundOn", "False");
                            AudioListener.volume = 0f;
                            PlayerPrefs.Save();
                        }
                    }
                    else
                    {
                        if (GUI.Button(new Rect((Screen.width / 1.9f), (Screen.height / 2.3f), (Screen.width / 6), (Screen.height / 3)), texSoundOff, mySkin.customStyles[0]))
                        {
                            PlayerPrefs.SetString("SoundOn", "True"); AudioListener.volume = 1f;
                            PlayerPrefs.Save();
                        }
                    }
                    if (GUI.Button(new Rect(SW * 0.72f, SH * 0.11f, SW * 0.50f, SH * 0.24f), closeBtn, mySkin.customStyles[2]))
                        settingNew = false;
                }

                else if (menu)
                {

                    // The !help1 test comes first, so while the help overlay is up these buttons
                    // are not even drawn and cannot take clicks through it.
                    if (!help1 && GUI.Button(new Rect(SW * 0.447f, SH * 0.75f, SW * 0.062f, SH * 0.100f),
                        string.Empty, mySkin.customStyles[14]))
                    {
                        settingNew = true;
                    }

                    if (!help1 && GUI.Button(new Rect(SW * 0.640f, SH * 0.270f, SW * 0.21f, SH * 0.12f),
                        string.Empty, mySkin.customStyles[1]))
                    {
                        // Clearing background stops the whole menu block, and because the level1
                        // block below is checked later in this same call, the level-select screen
                        // is drawn on this very pass.
                        level1 = true;
                        menu = false;
                        background = false;
                    }

                    if (!help1 && GUI.Button(new Rect(SW * 0.610f, SH * 0.75f, SW * 0.060f, SH * 0.100f),
                        string.Empty, mySkin.customStyles[15]))
                    {
                        
                        print("Help kr do");
                        help1 = true;
                        isQuit = false;
                    }

                    // The help overlay covers the menu buttons, which are not drawn while it is
                    // up, and it stays up until its own close button is pressed.
                    if (help1)
                    {
                        print("inside help bool");
                        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), helpkaro);
                        if (GUI.Button(new Rect(SW * 0.12f, SH * 0.68f, SW * 0.50f, SH * 0.24f), closeBtn, mySkin.customStyles[2])) { help1 = false; }
                    }

                }
            }
            else
            {
                // Yes quits the application; No only clears the flag, returning to whichever
                // screen the other flags select.
                GUI.DrawTexture(new Rect((Screen.width * 0.17f), (Screen.height * 0.12f), (Screen.width * 0.64f), (Screen.height * 0.84f)), texQuit);
                if (GUI.Button(new Rect((Screen.width * 0.27f), (Screen.height * 0.64f), (Screen.width * 0.44f), (Screen.height * 0.135f)), string.Empty, mySkin.customStyles[5]))
                {
                    Application.Quit();
                }
                if (GUI.Button(new Rect((Screen.width * 0.27f), (Screen.height * 0.435f), (Screen.width * 0.44f), (Screen.height * 0.135f)), string.Empty, mySkin.customStyles[7]))
                {
                    isQuit = false;
                }

                print("Yes button clicked");
            }

        }

        // Independent of background, so the level-select screen draws on its own once Play has
        // cleared the menu; indexes 0 to 5 must match the scene order in the build settings.
        if (level1)
        {
            GUI.DrawTexture(new Rect(0, 0, SW, SH), levelbg);
            if (GUI.Button(new Rect(SW * 0.14f, SH * 0.34f, SW * 0.2f, SH * 0.19f), string.Empty, mySkin.customStyles[10]))
                Application.LoadLevel(1);

            if (GUI.Button(new Rect(SW * 0.68f, SH * 0.225f, SW * 0.23f, SH * 0.15f), levelmenu, mySkin.customStyles[6]))
                Application.LoadLevel(0);

            if (leveltwo == 0)
            {
                // The else belongs to GUI.Button: the lock is drawn only on passes without a
                // click, and a click while Level2Chk is 0 loads nothing. Example: Level2Chk 0
                // shows the lock, Level2Chk 1 loads scene 2.
                if (GUI.Button(new Rect(SW * 0.39f, SH * 0.34f, SW * 0.2f, SH * 0.19f), string.Empty, mySkin.customStyles[11]))
                {
                    if (Level2Chk == 1)
                        Application.LoadLevel(2);
                }
                else
                {
                    if (Level2Chk == 0)
                        GUI.DrawTexture(new Rect(SW * 0.39f, SH * 0.34f, SW * 0.2f, SH * 0.19f), LockTex);

                }
            }

            // Read straight from PlayerPrefs on each pass; a nonzero value hides the button and
            // draws a lock at a separate spot below, the same rect the level four and five
            // branches use.
            int levelthree = PlayerPrefs.GetInt("levelthree");

            if (levelthree == 0)
            {
                // GUI.Button is called before the unlock test, so the button is drawn even when
                // locked and the && only decides whether the click loads scene 3.
                if (GUI.Button(new Rect(SW * 0.65f, SH * 0.34f, SW * 0.2f, SH * 0.19f), string.Empty, mySkin.customStyles[13]) && Level3Chk == 1)
                    Application.LoadLevel(3);

                // Drawn after the button so the lock texture sits on top of it.
                if (Level3Chk == 0)
                    GUI.DrawTexture(new Rect(SW * 0.65f, SH * 0.34f, SW * 0.2f, SH * 0.19f), LockTex);
            }

            else
                GUI.DrawTexture(new Rect(SW * 0.45f, SH * 0.71f, SW * .100f, SH * 0.17f), LockTex);


            int levelfour = PlayerPrefs.GetInt("levelfour");

            if (levelfour == 0)
            {
                if (GUI.Button(new Rect(SW * 0.14f, SH * 0.625f, SW * 0.2f, SH * 0.19f), string.Empty, mySkin.customStyles[17]) && Level4Chk == 1)
                    Application.LoadLevel(4);

                if (Level4Chk == 0)
                    GUI.DrawTexture(new Rect(SW * 0.14f, SH * 0.625f, SW * 0.2f, SH * 0.19f), LockTex);
            }

            else
                GUI.DrawTexture(new Rect(SW * 0.45f, SH * 0.71f, SW * .100f, SH * 0.17f), LockTex);


            int levelfive = PlayerPrefs.GetInt("levelfive");

            if (levelfive == 0)
            {
                if (GUI.Button(new Rect(SW * 0.394f, SH * 0.625f, SW * 0.2f, SH * 0.19f), string.Empty, mySkin.customStyles[18]) && Level5Chk == 1)
                    Application.LoadLevel(5);

                if (Level5Chk == 0)
                    GUI.DrawTexture(new Rect(SW * 0.394f, SH * 0.625f, SW * 0.2f, SH * 0.19f), LockTex);
            }

            else
                GUI.DrawTexture(new Rect(SW * 0.45f, SH * 0.71f, SW * .100f, SH * 0.17f), LockTex);

        }

    }
    /// <summary>
    /// Not a Unity message method, and nothing in this class calls it.
    /// </summary>
    public virtual void Main() { }
}
