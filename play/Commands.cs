// The start program's typed commands, one a line: what a person does on the phone, and the
// FingerGestures recognizer's answer to a drawn shape (a plug-in that is not rebuilt).
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public static class Commands
{
    /// <summary>Runs one command; false once the game has quit.</summary>
    public static bool Execute(string line, TextWriter output)
    {
        // The split stops at three parts, so the third word keeps the rest of the line with its
        // spaces: "type ui/name hello world" gives "type", "ui/name" and "hello world". A blank
        // line gives no words and is skipped.
        string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return true;
        }
        switch (words[0])
        {
            case "wait":
                // The count is read by Number with the invariant culture, so "2.5" parses and
                // "2,5" does not.
                FrameRunner.Run(Number(words[1]));
                break;
            case "click":
                // Find prints "no Button at ..." and returns null when the object or its Button is
                // missing, so the click is skipped.
                Button button = Find<Button>(words[1], output);
                if (button != null)
                {
                    button.onClick.Invoke();
                }
                break;
            case "type":
                InputField field = Find<InputField>(words[1], output);
                if (field != null)
                {
                    // With no third word the field is cleared. Otherwise it gets everything after
                    // the path.
                    field.text = words.Length > 2 ? words[2] : string.Empty;
                }
                break;
            case "press":
                // The x and y come from the second and third words, read the same way as the wait
                // count.
                Input.Press(new Vector2(Number(words[1]), Number(words[2])));
                break;
            case "move":
                Input.Move(new Vector2(Number(words[1]), Number(words[2])));
                break;
            case "release":
                Input.Release();
                break;
            case "gesture":
                GameObject recognizer = GameObject.Find("GameMgr/gesture/recognizer");
                if (recognizer != null)
                {
                    // Sends the gesture name and the number from the third word to the recognizer
                    // object that GameScene builds under GameMgr/gesture. If that object is
                    // missing, nothing happens.
                    recognizer.SendMessage("OnCustomGesture", new PointCloudGesture(words[1], Number(words[2]), 0f));
                }
                break;
            case "show":
                Show(GameObject.Find("Canvas").transform, 0, output);
                break;
            case "quit":
                Application.Quit();
                break;
            default:
                output.WriteLine("unknown command: " + words[0]);
                break;
        }
        // The result comes from FrameRunner.HasQuit, not from the command itself, so Program keeps
        // reading lines until that flag is set.
        return !FrameRunner.HasQuit;
    }

    private static float Number(string text)
    {
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// A null result means either that no object has the path or that the object lacks a T. Both
    /// cases print the same message.
    /// </summary>
    private static T Find<T>(string path, TextWriter output)
    {
        GameObject obj = GameObject.Find(path);
        T component = obj != null ? obj.GetComponent<T>() : default(T);
        if (component == null)
        {
            output.WriteLine("no " + typeof(T).Name + " at " + path);
        }
        return component;
    }

    /// <summary>
    /// Writes one line per active object, indented two spaces per level: name, local position, then
    /// the quoted text, the [sprite] and "(button)" where present. An inactive object is skipped
    /// together with its whole subtree.
    /// </summary>
    private static void Show(Transform tran, int depth, TextWriter output)
    {
        if (!tran.gameObject.activeSelf)
        {
            return;
        }
        string line = new string(' ', depth * 2) + tran.name + " " + tran.localPosition;
        Text text = tran.GetComponent<Text>();
        InputField field = tran.GetComponent<InputField>();
        // Text wins over InputField. An empty string adds no quotes.
        string shown = text != null ? text.text : field != null ? field.text : string.Empty;
        if (shown != string.Empty)
        {
            line += " \"" + shown + "\"";
        }
        Image image = tran.GetComponent<Image>();
        // The override sprite is listed in place of the base sprite whenever one is set.
        Sprite sprite = image != null ? (image.overrideSprite != null ? image.overrideSprite : image.sprite) : null;
        if (sprite != null)
        {
            line += " [" + sprite.name + "]";
        }
        if (tran.GetComponent<Button>() != null)
        {
            line += " (button)";
        }
        output.WriteLine(line);
        for (int i = 0; i < tran.childCount; i++)
        {
            Show(tran.GetChild(i), depth + 1, output);
        }
    }
}
