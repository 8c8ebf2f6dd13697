// Stand-in for Unity's scene loading (UnityEngine.SceneManagement) and Unity Analytics
// (UnityEngine.Analytics). A scene is built by the builder that the start registers under its name;
// an analytics event is printed.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        static Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static string pending;
        internal static string current = "";

        public static event Action<string> sceneLoaded;

        public static void Register(string name, Action builder)
        {
            builders[name] = builder;
        }

        // The load happens at the end of the frame.
        public static void LoadScene(string name)
        {
            pending = name;
        }

        internal static void LoadPending()
        {
            if (pending == null)
            {
                return;
            }
            current = pending;
            pending = null;
            Engine.Reset();
            GameObject.loading = true;
            builders[current]();
            GameObject.loading = false;
            foreach (GameObject g in GameObject.scene.ToArray())
            {
                if (g.activeInHierarchy)
                {
                    g.Switch(true);
                }
            }
            if (sceneLoaded != null)
            {
                sceneLoaded(current);
            }
        }
    }
}

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            Console.WriteLine("analytics " + customEventName + ": " + string.Join(", ", eventData.Select(d => d.Key + "=" + d.Value)));
        }
    }
}
