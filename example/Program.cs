// The start: it does the engine's part. It loads the menu, then reads typed input a line at a time:
// virtual button names pressed together, "tap OBJECT [N]", "key K", "hold" and "release". After each
// line it runs two seconds of game time and prints each Text whose text changed.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    static Dictionary<Text, string> shown = new Dictionary<Text, string>();

    public static void Main()
    {
        Scenes.Register();
        SceneManager.sceneLoaded += name => Console.WriteLine("scene: " + name);
        SceneManager.LoadScene("menu");
        Step();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                continue;
            }
            if (words[0] == "tap")
            {
                Scenes.Tap(words[1], words.Length > 2 ? int.Parse(words[2]) : 0);
            }
            else if (words[0] == "key")
            {
                Input.ReleaseKey(words[1]);
            }
            else if (words[0] == "hold" || words[0] == "release")
            {
                Input.SetMouseButton(words[0] == "hold");
            }
            else
            {
                Scenes.Press(words);
            }
            Step();
        }
        // The engine saves the preferences when the program quits.
        PlayerPrefs.Save();
    }

    static void Step()
    {
        Engine.Run(120);
        Text[] texts = UnityEngine.Object.FindObjectsOfType<Text>();
        foreach (Text t in texts)
        {
            string old;
            if (t.text != (shown.TryGetValue(t, out old) ? old : ""))
            {
                Console.WriteLine(t.gameObject.name + ": " + t.text);
            }
        }
        shown = texts.ToDictionary(t => t, t => t.text);
    }
}
