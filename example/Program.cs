// Does the engine's part for the menu scene: one frame per line of standard input, `escape` for
// that key going down, `X Y` for a click at that pixel, an empty line for a frame with nothing.
using System;
using System.Linq;
using UnityEngine;

var menu = MenuScene.Load();
string line;
while (menu != null && (line = Console.ReadLine()) != null)
    menu = MenuScene.Frame(menu, line);

public static class MenuScene
{
    static MenuScene()
    {
        Screen.width = 1920;
        Screen.height = 1080;
    }

    /// <summary>
    /// Loads the menu scene: a fresh menu with the fields the scene fills, a skin of 19 custom
    /// styles and a blank placeholder for each texture, named after its field.
    /// </summary>
    public static menu_all Load()
    {
        var menu = new menu_all
        {
            mySkin = new GUISkin
            {
                customStyles = Enumerable.Range(0, 19).Select(i => new GUIStyle { name = "style" + i }).ToArray()
            }
        };
        foreach (var field in typeof(menu_all).GetFields().Where(field => field.FieldType == typeof(Texture)))
            field.SetValue(menu, new Texture { name = field.Name });
        menu.Awake();
        menu.Start();
        return menu;
    }

    /// <summary>
    /// Runs one frame for a line of input; returns the menu to go on with: a fresh one when level
    /// 0 was loaded, none when another level was loaded or the application quit.
    /// </summary>
    public static menu_all Frame(menu_all menu, string line)
    {
        var words = line.Split(' ');
        Input.keyDown = words.Length == 1 ? line : null;
        GUI.click = words.Length == 2 ? (float.Parse(words[0]), float.Parse(words[1])) : null;
        Application.requestedLevel = null;
        Application.quitRequested = false;
        menu.Update();
        menu.OnGUI();
        if (Application.quitRequested || Application.requestedLevel > 0)
            return null;
        return Application.requestedLevel == 0 ? Load() : menu;
    }
}
