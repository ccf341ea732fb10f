using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the game from standard input, one action a line: "&lt;object&gt; &lt;method&gt; [argument]"
/// clicks a UI button (SendMessage to the active object of that name), "key &lt;KeyCode&gt;" presses
/// a key for the next frame, "wait &lt;seconds&gt;" lets that much game time pass. After each line it
/// prints the scene, the panels and buttons that show and the texts that show.
/// </summary>
public static class Program
{
    public const float FrameTime = 1f / 30f;

    public static void Main()
    {
        EngineHost.SceneBuilder = Scenes.Build;
        EngineHost.LoadScene("Loading");
        EngineHost.Frame(FrameTime);
        Show();
        string line;
        while (!EngineHost.QuitRequested && (line = Console.ReadLine()) != null)
        {
            Act(line.Trim());
            Show();
        }
        PlayerPrefs.Save();
    }

    static void Act(string line)
    {
        string[] words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 2 && words[0] == "wait")
        {
            if (!float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
            {
                Console.WriteLine("Not a number of seconds: " + words[1]);
                return;
            }
            for (float time = FrameTime; time < seconds + FrameTime / 2; time += FrameTime)
            {
                EngineHost.Frame(FrameTime);
            }
            return;
        }
        if (words.Length == 2 && words[0] == "key")
        {
            if (!Enum.TryParse(words[1], out KeyCode key))
            {
                Console.WriteLine("No key named " + words[1]);
                return;
            }
            EngineHost.Press(key);
        }
        else if (words.Length >= 2)
        {
            GameObject target = GameObject.Find(words[0]);
            object argument = words.Length < 3 ? null : int.TryParse(words[2], out int number) ? number : words[2];
            if (target == null)
            {
                Console.WriteLine("No active object named " + words[0]);
            }
            else
            {
                target.SendMessage(words[1], argument);
            }
        }
        EngineHost.Frame(FrameTime);
    }

    static void Show()
    {
        GameObject[] showing = EngineHost.SceneObjects.Where(gameObject => gameObject.activeInHierarchy).ToArray();
        GameObject[] listed = showing.Where(gameObject => gameObject.name.EndsWith("Panel") || gameObject.name.EndsWith("Button")).ToArray();
        Console.WriteLine("[" + EngineHost.ActiveScene + "] " + string.Join(", ", listed.Select(Listed)));
        foreach (Text text in showing.Select(gameObject => gameObject.GetComponent<Text>()).Where(text => text != null))
        {
            Console.WriteLine("  " + text.name + ": " + text.text);
        }
    }

    /// <summary>
    /// A panel or button by name; a button that is not interactable is marked " (off)".
    /// </summary>
    static string Listed(GameObject gameObject)
    {
        Button button = gameObject.GetComponent<Button>();
        return button != null && !button.interactable ? gameObject.name + " (off)" : gameObject.name;
    }
}
