// The start: builds the scene, runs frames at 60 a second and plays the commands typed on standard input,
// one a line (wait S, click PATH, touch X Y, type TEXT, back, show PATH). At the end of the input the game
// is closed as a player closes it.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
    /// Runs S seconds of frames at 60 a second, until the game quits.
    public static void Wait(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds * 60) && !Host.IsQuit(); i++) Host.Frame(1 / 60f);
    }

    /// A tap at screen pixels: press, one frame, release, one frame.
    public static void Touch(float x, float y)
    {
        Host.Touch(x, y, true);
        Wait(1 / 60f);
        Host.Touch(x, y, false);
        Wait(1 / 60f);
    }

    /// A tap on the button at PATH; nothing happens while it is hidden, disabled or off the screen.
    public static void Click(string path)
    {
        GameObject go = GameObject.Find(path);
        Button button = go == null ? null : go.GetComponent<Button>();
        if (button == null)
        {
            Console.WriteLine("no button at " + path);
            return;
        }
        Vector3 position = Host.ScreenPosition(go);
        Host.Touch(position.x, position.y, true);
        Wait(1 / 60f);
        Host.Touch(position.x, position.y, false);
        Host.Click(button);
        Wait(1 / 60f);
    }

    /// Writes TEXT into the message box's input field.
    public static void Type(string text)
    {
        GameObject go = GameObject.Find("MessageBox/InputMessage");
        if (go != null) go.GetComponent<InputField>().text = text;
    }

    public static void Back()
    {
        Host.PressKey(KeyCode.Escape);
        Wait(1 / 60f);
    }

    /// Prints each active object under PATH: its screen position, text, sprite and button state.
    public static void Show(string path)
    {
        GameObject go = GameObject.Find(path);
        if (go == null)
        {
            Console.WriteLine("nothing at " + path);
            return;
        }
        Show(go, go.name);
    }

    private static void Show(GameObject go, string path)
    {
        if (!go.activeInHierarchy) return;
        Vector3 position = Host.ScreenPosition(go);
        string line = string.Format(CultureInfo.InvariantCulture, "{0} ({1:F0}, {2:F0})", path, position.x, position.y);
        if (go.GetComponent<Text>() != null) line += " text=\"" + go.GetComponent<Text>().text + "\"";
        if (go.GetComponent<InputField>() != null) line += " input=\"" + go.GetComponent<InputField>().text + "\"";
        if (go.GetComponent<Image>() != null && go.GetComponent<Image>().sprite != null) line += " sprite=" + go.GetComponent<Image>().sprite.name;
        if (go.GetComponent<CanvasGroup>() != null) line += string.Format(CultureInfo.InvariantCulture, " alpha={0:F2}", go.GetComponent<CanvasGroup>().alpha);
        if (go.GetComponent<Button>() != null) line += go.GetComponent<Button>().enabled ? " button=on" : " button=off";
        Console.WriteLine(line);
        for (int i = 0; i < go.transform.childCount; i++) Show(go.transform.GetChild(i).gameObject, path + "/" + go.transform.GetChild(i).gameObject.name);
    }

    public static void Main()
    {
        Scene.Build();
        string line;
        while (!Host.IsQuit() && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Trim().Split(' ', 2);
            string argument = words.Length > 1 ? words[1] : string.Empty;
            Console.WriteLine("> " + line.Trim());
            switch (words[0])
            {
                case "wait": Wait(float.Parse(argument, CultureInfo.InvariantCulture)); break;
                case "click": Click(argument); break;
                case "touch":
                    float[] xy = argument.Split(' ').Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray();
                    Touch(xy[0], xy[1]);
                    break;
                case "type": Type(argument); break;
                case "back": Back(); break;
                case "show": Show(argument); break;
                case "": break;
                default: Console.WriteLine("commands: wait S, click PATH, touch X Y, type TEXT, back, show PATH"); break;
            }
        }
        if (!Host.IsQuit()) Application.Quit();
    }
}
