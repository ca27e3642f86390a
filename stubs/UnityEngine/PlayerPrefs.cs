// Stand-in for the Unity engine, not the engine itself: saved preferences, log, sound and UI,
// written from what the game's scripts, the start and the tests call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    // Kept in the file that PLAYERPREFS_PATH names, PlayerPrefs.json in the working directory by default.
    public static class PlayerPrefs
    {
        static readonly string path = Environment.GetEnvironmentVariable("PLAYERPREFS_PATH") ?? "PlayerPrefs.json";
        static Dictionary<string, string> prefs = File.Exists(path) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) : new Dictionary<string, string>();

        public static string GetString(string _key, string _default) => prefs.TryGetValue(_key, out string value) ? value : _default;
        public static void SetString(string _key, string _value) => prefs[_key] = _value;
        public static int GetInt(string _key, int _default) => prefs.TryGetValue(_key, out string value) ? int.Parse(value) : _default;
        public static void SetInt(string _key, int _value) => prefs[_key] = _value.ToString();
        public static void DeleteAll() => prefs.Clear();
        public static void Save() => File.WriteAllText(path, JsonSerializer.Serialize(prefs));
    }

    public static class Debug
    {
        public static void Log(object _message) => Console.WriteLine(_message);
    }

    public class AudioClip : Object { }

    // The sound device: a clip that plays is printed.
    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip _clip) => Console.WriteLine("AudioSource plays " + _clip.name);
    }

    public class Sprite : Object { }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
    }

    public class Text : Component
    {
        public string text;
    }
}
