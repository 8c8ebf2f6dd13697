using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Loads a scene through the start's builders, from an empty save and cleared shared state.
static class Play
{
    public static StringWriter Out;
    public static StringWriter Errors;

    static Play()
    {
        string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ruin-runner-tests")).FullName;
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", folder);
        Scenes.Register();
        SceneManager.Register("none", () => { });
    }

    // The last test's scene goes first, with all that it left running. The login bonus is marked as
    // taken today, so that it adds no coins unless a test asks.
    public static void Reset()
    {
        do
        {
            Load("none");
        }
        while (Application.loadedLevelName != "none");
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetString("login", DateTime.Today.ToString());
        foreach (FieldInfo f in typeof(allstatics).GetFields())
        {
            f.SetValue(null, f.FieldType.IsArray ? new int[99] : Activator.CreateInstance(f.FieldType));
        }
        Time.timeScale = 1f;
        Out = new StringWriter();
        Errors = new StringWriter();
        Console.SetOut(Out);
        Console.SetError(Errors);
    }

    public static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Engine.Frame();
    }

    public static void Press(params string[] names)
    {
        Scenes.Press(names);
        Engine.Run(120);
    }

    public static T Find<T>(string name)
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    public static string Text(string name)
    {
        return Find<UnityEngine.UI.Text>(name).text;
    }
}
