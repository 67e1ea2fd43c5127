/*
 * Checks the first-launch path: choosing a language, the story and the name prompt, and signing
 * in. It also checks how a player record moves between the device save, the harness server and the
 * user id in the environment. Each test launches a new GameHarness and asserts on panels, prompts
 * and both copies of the player.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void FirstLaunchChoosesLanguageThenSignsInAndLogsIn()
    {
        using GameHarness game = new GameHarness();
        game.Launch();
        Assert.True(GameHarness.Shown("ChangeLanguage"));

        game.Click("ChangeLanguage", "btn_english");
        Assert.Equal("Select Language", GameHarness.Text("ChangeLanguage", "desc"));
        game.Click("ChangeLanguage", "btn_back");
        // The start button stays hidden until about a second after the language panel closes. By
        // then language 1 is saved, the English sprite is shown and the device id is signed in on
        // the server.
        Assert.False(GameHarness.Find("Start", "btn_start").activeSelf);
        game.Wait(1f);

        Assert.Equal(1, SaveData.GetNativeLanguage());
        Assert.True(GameHarness.Find("Start", "btn_start").activeSelf);
        Assert.Equal("btn_start_e", GameHarness.Find("Start", "btn_start").GetComponent<UnityEngine.UI.Image>().sprite.name);
        Assert.Equal(GameHarness.Device, GameMgr.gameMgr.m_strPlayerUid);
        Assert.True(game.Server.Players.ContainsKey(GameHarness.Device));
    }

    [Fact]
    public void LoginBringsTheServersPlayerToAnEmptyDeviceOnly()
    {
        using GameHarness game = new GameHarness();
        PlayerModel held = game.Hold(900, "1#2|3#0");
        held.normalMaxScore = 120;
        game.LaunchToMenu();
        // An empty device takes the server's player as it is, with its gold, roles and best score,
        // and shows that gold on Main.
        Assert.Equal(900, game.Player.gold);
        Assert.True(game.Player.IsOwnRoleByRoleId(3));
        Assert.Equal(120, game.Player.normalMaxScore);
        Assert.Equal("900", GameHarness.Text("Main", "user_gold"));
        game.Run("quit");

        // The server now holds a different player. Relaunching keeps the device's 900 gold and its
        // name, so the server's copy is not taken over a local one.
        game.Hold(50, "1#0", "Elsewhere");
        game.Launch();
        game.Wait(1f);
        Assert.Equal(900, game.Player.gold);
        Assert.Equal("Tester", game.Player.name);
    }

    [Fact]
    public void NewPlayerReadsTheStoryAndChoosesAName()
    {
        using GameHarness game = new GameHarness();
        game.LaunchToMenu();
        Assert.True(GameHarness.Shown("Story"));
        string typed = GameHarness.Text("Story", "content");
        // The story is still typing, so the text is not empty but is shorter than 60 characters.
        Assert.True(typed.Length > 0 && typed.Length < 60, typed);
        Assert.True(game.WaitFor(() => GameHarness.Shown("ChangeName"), 5f));
        game.Wait(0.5f);
        Assert.StartsWith("某地科学实验室", GameHarness.Text("Story", "content"));
        string offered = GameHarness.Text("ChangeName", "input");
        Assert.InRange(offered.Length, 3, 6);
        // The name prompt offers a name of 3 to 6 characters and hides its No button.
        Assert.False(GameHarness.Find("ChangeName", "btn_no").activeSelf);

        game.Type("ChangeName", "input", "ab");
        game.Click("ChangeName", "btn_yes");
        game.Wait(0.1f);
        // Two characters fail the length rule. "admin1" has a valid length but is rejected by the
        // banned-word check, and the name stays the default.
        Assert.Equal("请输入3-6个字符", GameHarness.Prompt());
        game.Type("ChangeName", "input", "admin1");
        game.Click("ChangeName", "btn_yes");
        game.Wait(0.1f);
        Assert.Equal("请不要使用违禁字", GameHarness.Prompt());
        Assert.Equal("新玩家", game.Player.name);
        // The story's continue button stays hidden until a name is accepted.
        Assert.False(GameHarness.Find("Story", "btn_continue").activeSelf);

        game.Type("ChangeName", "input", "小明同学");
        game.Click("ChangeName", "btn_yes");
        game.Wait(0.1f);
        Assert.Equal("小明同学", game.Player.name);
        // An accepted name is stored both locally and on the server.
        Assert.Equal("小明同学", game.Server.Players[GameHarness.Device].name);
        Assert.False(GameHarness.Shown("ChangeName"));
        game.Click("Story", "btn_continue");
        game.Wait(0.5f);
        Assert.True(GameHarness.Shown("Main"));
        Assert.Null(GameHarness.Find("Story"));
    }

    [Fact]
    public void ProgressIsKeptPerPlayerAndComesBackOnTheNextLaunch()
    {
        using GameHarness game = new GameHarness();
        game.Hold(1000);
        game.LaunchToMenu();
        // One drag selects role 2. Buying it takes 400 of the 1000 gold and leaves 600.
        game.DragCarousel(700, 460);
        game.Click("Main", "btn_buy_gold");
        game.Run("quit");
        Assert.True(FrameRunner.HasQuit);

        // Under another user id the launch starts an empty player. The finally block clears the
        // variable so later launches use the device id again.
        System.Environment.SetEnvironmentVariable("GAME_USER_ID", "someone-else");
        try
        {
            game.Launch();
            game.Wait(1f);
            Assert.Equal("someone-else", game.Player.userId);
            Assert.Equal(0, game.Player.gold);
            game.Run("quit");
        }
        finally
        {
            System.Environment.SetEnvironmentVariable("GAME_USER_ID", null);
        }

        // With the server emptied, the 600 gold and role 2 come back from the device save alone,
        // and the launch sends that roles string back to the server.
        game.Server.Players.Clear();
        game.Launch();
        game.Wait(1f);
        Assert.Equal(600, game.Player.gold);
        Assert.True(game.Player.IsOwnRoleByRoleId(2));
        Assert.Equal("1#0|2#0", game.Server.Players[GameHarness.Device].rolesInfo);
    }
}
