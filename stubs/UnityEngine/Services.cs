// Stand-in for the Unity engine: time, input, logging, quitting, saved preferences, JSON and scene loading.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        /// <summary>
        /// Always the fixed step here, unlike Unity, where in Update it is the time the last frame
        /// took.
        /// </summary>
        public static float deltaTime { get { return fixedDeltaTime; } }
        public static float fixedDeltaTime { get { return 0.02f; } }
    }

    public enum KeyCode
    {
        Space,
        A,
        D,
        H,
        Escape,
        LeftArrow,
        RightArrow
    }

    public static class Input
    {
        public static bool GetKey(KeyCode key)
        {
            return Engine.keys.Contains(key);
        }

        public static bool GetKey(string name)
        {
            // Names are read as KeyCode members ignoring case, so "space" works but Unity's "left"
            // gives false; an unknown name gives false here, while Unity throws.
            return Enum.TryParse(name, true, out KeyCode key) && GetKey(key);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        public static void Quit()
        {
            Engine.quit = true;
        }
    }

    //Strings kept in one JSON file, read again by the next run; PLAYERPREFS_FILE points it elsewhere
    public static class PlayerPrefs
    {
        static string FilePath
        {
            get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "unity3d", "PlayerPrefs.json"); }
        }

        static Dictionary<string, string> Read()
        {
            return File.Exists(FilePath) ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(FilePath)) : new Dictionary<string, string>();
        }

        public static string GetString(string key, string defaultValue)
        {
            return Read().TryGetValue(key, out string value) ? value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Dictionary<string, string> prefs = Read();
            prefs[key] = value;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(prefs));
        }
    }

    public static class JsonUtility
    {
        public static T FromJson<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        public static string ToJson(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new()
        {
            return new T();
        }
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max)
        {
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        //The scene changes at the end of the frame
        public static void LoadScene(string sceneName)
        {
            Engine.nextScene = sceneName;
        }
    }
}
