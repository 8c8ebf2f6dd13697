// Stand-in for the Unity engine's services and built-in components (Time, Input, PlayerPrefs,
// Application, Debug, Resources, Social, Animator, AudioSource, SpriteRenderer, Light, ...).
// Nothing is drawn or sounded: components keep the state that the scripts set.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;
        public static int captureFramerate;
        public static int frameCount;
        public static float time;

        public static float deltaTime
        {
            // A fixed step in this stub, timeScale over captureFramerate, or over 60 when that is
            // 0, so 1/60 s at scale 1; Unity measures the real frame time unless captureFramerate
            // is set.
            get { return timeScale / (captureFramerate == 0 ? 60 : captureFramerate); }
        }
    }

    public enum KeyCode
    {
        Space
    }

    public static class Input
    {
        static Presses keys = new Presses();
        static bool mouse;

        public static bool GetKeyUp(string name)
        {
            return keys.Has(name);
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return keys.Has(key.ToString().ToLowerInvariant());
        }

        public static bool GetMouseButton(int button)
        {
            // Only button 0 can read as down in this stub; Unity tracks each mouse button.
            return mouse && button == 0;
        }

        // Driven by the start: a key released now reads as up for the next frame.
        public static void ReleaseKey(string name)
        {
            keys.Press(name);
        }

        public static void SetMouseButton(bool down)
        {
            mouse = down;
        }
    }

    // Keys live in memory and in one file under persistentDataPath, read back at first use.
    public static class PlayerPrefs
    {
        static Dictionary<string, string> keys;

        static string FilePath
        {
            get { return Path.Combine(Application.persistentDataPath, "playerprefs.json"); }
        }

        static Dictionary<string, string> Keys
        {
            get
            {
                if (keys == null)
                {
                    keys = File.Exists(FilePath) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath)) : new Dictionary<string, string>();
                }
                return keys;
            }
        }

        static string Get(string key, string type)
        {
            string value;
            return Keys.TryGetValue(key, out value) && value.StartsWith(type) ? value.Substring(type.Length) : null;
        }

        public static int GetInt(string key)
        {
            return int.Parse(Get(key, "i:") ?? "0", CultureInfo.InvariantCulture);
        }

        public static float GetFloat(string key)
        {
            return float.Parse(Get(key, "f:") ?? "0", CultureInfo.InvariantCulture);
        }

        public static string GetString(string key)
        {
            return Get(key, "s:") ?? "";
        }

        public static void SetInt(string key, int value)
        {
            Keys[key] = "i:" + value.ToString(CultureInfo.InvariantCulture);
        }

        public static void SetFloat(string key, float value)
        {
            Keys[key] = "f:" + value.ToString(CultureInfo.InvariantCulture);
        }

        public static void SetString(string key, string value)
        {
            Keys[key] = "s:" + value;
        }

        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Keys));
        }

        public static void DeleteAll()
        {
            Keys.Clear();
            Save();
        }
    }

    public enum SystemLanguage
    {
        English,
        Japanese
    }

    public static class Application
    {
        const string BlankPng = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR4nGNgAAIAAAUAAXpeqz8AAAAASUVORK5CYII=";

        public static int targetFrameRate;

        public static string loadedLevelName
        {
            get { return SceneManager.current; }
        }

        public static string persistentDataPath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ruin-runner"); }
        }

        public static SystemLanguage systemLanguage
        {
            // Only English or Japanese here, picked from the LANG variable; Unity reports the
            // system's language from a much longer list.
            get { return (Environment.GetEnvironmentVariable("LANG") ?? "").StartsWith("ja") ? SystemLanguage.Japanese : SystemLanguage.English; }
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("open: " + url);
        }

        public static void LoadLevelAsync(string name)
        {
            // Returns nothing in this stub and loads at the end of the frame; Unity's returns an
            // AsyncOperation.
            SceneManager.LoadScene(name);
        }

        // No renderer here: the screenshot is a blank one-pixel PNG.
        public static void CaptureScreenshot(string filename)
        {
            Directory.CreateDirectory(persistentDataPath);
            File.WriteAllBytes(Path.Combine(persistentDataPath, filename), Convert.FromBase64String(BlankPng));
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogException(Exception exception)
        {
            Console.Error.WriteLine(exception);
        }
    }

    public static class Resources
    {
        // No art ships: every load gives a blank asset named after its path.
        public static T Load<T>(string path) where T : Object, new()
        {
            // Unity gives null where no asset exists at the path; this stub never does.
            return new T { name = path };
        }
    }

    // No player is signed in to the leaderboards, so every report fails.
    public static class Social
    {
        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Console.WriteLine("report score " + score + " to " + board + ": not signed in");
            callback(false);
        }
    }

    public class SerializeField : Attribute
    {
    }

    public class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max)
        {
        }
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public enum AnimatorCullingMode
    {
        AlwaysAnimate,
        CullUpdateTransforms
    }

    // Keeps its parameters and plays nothing.
    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public float speed = 1f;
        public AnimatorCullingMode cullingMode;

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            bool value;
            return bools.TryGetValue(name, out value) && value;
        }

        internal override void Copied()
        {
            bools = new Dictionary<string, bool>(bools);
        }
    }

    // Keeps its clip, volume and whether it plays, and sounds nothing.
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        /// <summary>
        /// Stays true until Stop in this stub; in Unity it turns false when a non-looping clip
        /// reaches its end.
        /// </summary>
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        public void PlayOneShot(AudioClip oneShot)
        {
            isPlaying = true;
        }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color;
    }

    public class Light : Behaviour
    {
        public float intensity;
    }

    public class CanvasGroup : Component
    {
        public float alpha = 1f;
    }
}
