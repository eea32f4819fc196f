// A plain stand-in for the Unity engine, not the engine: only the members that src/ and the
// example use. Drawing is written as text lines to standard output, and PlayerPrefs are kept in
// PlayerPrefs.txt in the working directory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        public static void print(object message) => Console.WriteLine(message);
    }

    public class Texture
    {
        public string name;
    }

    public class GUIStyle
    {
        public string name;
    }

    public class GUISkin
    {
        public GUIStyle[] customStyles;
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public override string ToString() => $"({x:F0}, {y:F0}, {width:F0}, {height:F0})";
    }

    public static class Screen
    {
        public static int width;
        public static int height;
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public static class Input
    {
        /// <summary>The key that the engine says went down in this frame.</summary>
        public static string keyDown;

        public static bool GetKeyDown(string name) => name == keyDown;
    }

    public static class GUI
    {
        public static GUISkin skin;

        /// <summary>This frame's click in GUI coordinates, until a button uses it up.</summary>
        public static (float x, float y)? click;

        public static void DrawTexture(Rect position, Texture image) =>
            Console.WriteLine($"DrawTexture {image.name} {position}");

        public static bool Button(Rect position, string text, GUIStyle style) => Clicked(position, style.name);

        public static bool Button(Rect position, Texture image, GUIStyle style) => Clicked(position, image.name);

        static bool Clicked(Rect position, string name)
        {
            Console.WriteLine($"Button {name} {position}");
            if (click is not var (x, y) || x < position.x || y < position.y
                || x >= position.x + position.width || y >= position.y + position.height)
                return false;
            click = null;
            return true;
        }
    }

    public static class Application
    {
        /// <summary>The level that LoadLevel last asked for, and whether Quit was asked.</summary>
        public static int? requestedLevel;
        public static bool quitRequested;

        public static void LoadLevel(int index)
        {
            requestedLevel = index;
            Console.WriteLine($"LoadLevel {index}");
        }

        public static void Quit()
        {
            quitRequested = true;
            Console.WriteLine("Quit");
        }
    }

    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";
        static Dictionary<string, string> prefs;

        static Dictionary<string, string> Prefs => prefs ??= File.Exists(file)
            ? File.ReadLines(file).Select(line => line.Split('=', 2)).Where(pair => pair.Length == 2)
                .ToDictionary(pair => pair[0], pair => pair[1])
            : new Dictionary<string, string>();

        public static string GetString(string key) => Prefs.GetValueOrDefault(key, "");

        public static int GetInt(string key) => int.TryParse(GetString(key), out var value) ? value : 0;

        public static void SetString(string key, string value) => Prefs[key] = value;

        public static void Save() => File.WriteAllLines(file, Prefs.Select(pair => pair.Key + "=" + pair.Value));
    }
}
