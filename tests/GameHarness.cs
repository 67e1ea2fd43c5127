using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the game as play/ does, with its own PlayerPrefs folder, device id and seed, and the
/// server stand-in on localhost:3000; drives it through play's commands. Disposing fails the test
/// when the game's code threw during a frame.
/// </summary>
public sealed class GameHarness : IDisposable
{
    public const string Device = "device-test";

    public GameHarness(int seed = 1)
    {
        Environment.SetEnvironmentVariable("GAME_DATA_DIR", Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid()));
        Environment.SetEnvironmentVariable("GAME_DEVICE_ID", Device);
        Environment.SetEnvironmentVariable("GAME_SEED", seed.ToString());
        Console.SetError(TextWriter.Null);
        Server = new GameServer("net-password", "unityAds");
        Server.Start();
    }

    public GameServer Server { get; private set; }

    public PlayerModel Player
    {
        get { return GameMgr.gameMgr.m_playerInfo; }
    }

    /// <summary>A player that the server holds for this device, so that login brings it.</summary>
    public PlayerModel Hold(int gold, string rolesInfo = "1#0", string name = "Tester")
    {
        PlayerModel player = new PlayerModel { userId = Device, gold = gold, rolesInfo = rolesInfo, name = name };
        Server.Players[Device] = player;
        return player;
    }

    /// <summary>Opens the game, as a new start of the app.</summary>
    public void Launch()
    {
        GameScene.Build();
        Wait(1f);
    }

    /// <summary>First launch of a returning player: language, sign-in, login, start, main menu.</summary>
    public void LaunchToMenu(bool english = false)
    {
        Launch();
        Click("ChangeLanguage", english ? "btn_english" : "btn_chinese");
        Click("ChangeLanguage", "btn_back");
        Wait(1f);
        Click("Start", "btn_start");
        Wait(1f);
    }

    /// <summary>A finger drag across the main menu's role carousel.</summary>
    public void DragCarousel(float fromX, float toX)
    {
        Run("press " + fromX + " 900");
        Wait(0.1f);
        Run("move " + toX + " 900");
        Wait(0.1f);
        Run("release");
        Wait(0.5f);
    }

    /// <summary>A returning player without gold, from the first launch into a run.</summary>
    public void LaunchToRun()
    {
        Hold(0);
        LaunchToMenu();
        RunHelpers.StartRun(this);
    }

    public void Wait(float seconds)
    {
        Run("wait " + seconds.ToString(System.Globalization.CultureInfo.InvariantCulture));
    }

    /// <summary>Steps frames until the condition holds, for at most the given game time.</summary>
    public bool WaitFor(Func<bool> condition, float maxSeconds)
    {
        for (float t = 0f; t < maxSeconds; t += Time.deltaTime)
        {
            if (condition())
            {
                return true;
            }
            FrameRunner.Step();
        }
        return condition();
    }

    public static string PathOf(string view, string below)
    {
        return "Canvas/ui/" + view + "(Clone)/bg" + (below == null ? string.Empty : "/" + below);
    }

    public void Click(string view, string button)
    {
        Run("click " + PathOf(view, button));
    }

    public void Type(string view, string field, string text)
    {
        Run("type " + PathOf(view, field) + " " + text);
    }

    public void Run(string command)
    {
        StringWriter output = new StringWriter();
        Commands.Execute(command, output);
        if (output.ToString() != string.Empty)
        {
            throw new InvalidOperationException(output.ToString());
        }
    }

    /// <summary>An object of a view, inactive ones included.</summary>
    public static GameObject Find(string view, string below = null)
    {
        GameObject root = GameObject.Find("Canvas/ui/" + view + "(Clone)");
        Transform found = root == null ? null : root.transform.Find(below == null ? "bg" : "bg/" + below);
        return found == null ? null : found.gameObject;
    }

    public static string Text(string view, string below)
    {
        GameObject obj = Find(view, below);
        return obj.GetComponent<Text>() != null ? obj.GetComponent<Text>().text : obj.GetComponent<InputField>().text;
    }

    /// <summary>A view is on screen when it exists and is not parked off screen.</summary>
    public static bool Shown(string view)
    {
        GameObject obj = GameObject.Find("Canvas/ui/" + view + "(Clone)");
        return obj != null && obj.transform.localPosition.x < 9000f;
    }

    /// <summary>The text of the newest notice on screen, or null.</summary>
    public static string Prompt()
    {
        Transform ui = GameObject.Find("Canvas/ui").transform;
        for (int i = ui.childCount - 1; i >= 0; i--)
        {
            if (ui.GetChild(i).name == "Prompt(Clone)")
            {
                return ui.GetChild(i).Find("bg/text").GetComponent<Text>().text;
            }
        }
        return null;
    }

    public void Dispose()
    {
        Server.Stop();
        if (FrameRunner.Exceptions.Count > 0)
        {
            throw new InvalidOperationException("The game threw: " + FrameRunner.Exceptions[0]);
        }
    }
}
