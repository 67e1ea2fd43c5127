/*
 * Checks game rules below the menus: role skills at the start of a run, time tasks, where new
 * props are placed and when rectangles collide, random names, the save encryption, and the menu
 * and next launch with the server down. Most tests run through GameHarness. The name and
 * encryption tests set the static state they need directly and use no harness.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class RuleTests
{
    [Fact]
    public void RoleSkillsApplyWhenARunStarts()
    {
        using GameHarness game = new GameHarness(1);
        // The held roles are 1 at level 0, 3 at level 2 and 7 at level 1; two drags from role 1
        // select role 3.
        game.Hold(0, "1#0|3#2|7#1");
        game.LaunchToMenu();
        game.DragCarousel(700, 460);
        game.DragCarousel(700, 460);
        RunHelpers.StartRun(game);
        // Role 3 should start with a shield, one life and no sprint, and its first gold pickup
        // should count 3.
        Assert.True(GameMgr.roleMgr.IsShield);
        Assert.Equal(1, GameMgr.roleMgr.Life);
        Assert.False(GameMgr.roleMgr.IsSprint);
        Assert.True(RunHelpers.Meet(game, d => d.propId == PropType.nGold, () => GameMgr.gameMgr.m_nCollectGold > 0));
        Assert.Equal(3, GameMgr.gameMgr.m_nCollectGold);

        game.Click("Battle", "btn_pause");
        game.Wait(0.2f);
        game.Click("Pause", "btn_back");
        game.Wait(0.2f);
        // Three drags back wrap from 3 to 2 to 1 to 7, and role 7 should start with a shield, two
        // lives and a sprint.
        game.DragCarousel(460, 700);
        game.DragCarousel(460, 700);
        game.DragCarousel(460, 700);
        Assert.Equal("神秘人", GameHarness.Text("Main", "role_name"));
        RunHelpers.StartRun(game);
        Assert.True(GameMgr.roleMgr.IsShield);
        Assert.Equal(2, GameMgr.roleMgr.Life);
        Assert.True(GameMgr.roleMgr.IsSprint);
    }

    [Fact]
    public void TimeTasksFireEveryPeriodKeepTheirCountWhilePausedAndStopWhenRemoved()
    {
        using GameHarness game = new GameHarness(1);
        game.LaunchToRun();
        List<int> fired = new List<int>();
        // With a period of 3 run seconds, the task fires at start + 3 and start + 6 before the
        // pause at start + 7.
        GameMgr.gameMgr.AddTimeTask(3, () => fired.Add(GameMgr.gameMgr.m_nCurGameDuration), "probe");
        int start = GameMgr.gameMgr.m_nCurGameDuration;
        game.WaitFor(() => GameMgr.gameMgr.m_nCurGameDuration == start + 7, 8f);
        Assert.Equal(new[] { start + 3, start + 6 }, fired);

        GameMgr.gameMgr.PauseTimeTaskByTaskName("probe");
        // Paused from +7 to +12, it misses the firings a running task would make at +9 and +12.
        game.WaitFor(() => GameMgr.gameMgr.m_nCurGameDuration == start + 12, 6f);
        Assert.Equal(2, fired.Count);
        GameMgr.gameMgr.PauseTimeTaskByTaskName("probe", false);
        // Resumed at +12, it fires at +14: one second counted before the pause plus two after make
        // up its period of 3.
        game.WaitFor(() => GameMgr.gameMgr.m_nCurGameDuration == start + 14, 3f);
        Assert.Equal(start + 14, fired[2]);

        GameMgr.gameMgr.RemoveTimeTask("probe");
        // Once removed at +14, it does not fire at +17.
        game.WaitFor(() => GameMgr.gameMgr.m_nCurGameDuration == start + 18, 5f);
        Assert.Equal(3, fired.Count);
    }

    [Fact]
    public void APropPlacedOnAnotherMovesDownAndTouchingEdgesDoNotCollide()
    {
        using GameHarness game = new GameHarness(1);
        game.LaunchToRun();
        List<PropBase> made = new List<PropBase>();
        GameMgr.propMgr.CreatePropByPropId(19, 0, 0, made.Add);
        GameMgr.propMgr.CreatePropByPropId(19, 0, 0, made.Add);
        game.Wait(0.1f);
        // A second prop of type 19 with the same arguments lands 350 below the first, within one
        // decimal place.
        Assert.Equal(made[0].transform.localPosition.y - 350f, made[1].transform.localPosition.y, 1);
        float mapY = GameMgr.mapMgr.m_moveFront.transform.localPosition.y;
        GameMgr.propMgr.CreatePropByPropId(19, 2, 0, made.Add);
        GameMgr.propMgr.CreatePropByPropId(19, 2, 0, made.Add);
        // The first of these lies at the negated map-front offset less 1536, and the second again
        // lies 350 below it at x 0.
        Assert.Equal(-mapY - 1536f, made[2].transform.localPosition.y, 1);
        Assert.Equal(0f, made[3].transform.localPosition.x);
        Assert.Equal(made[2].transform.localPosition.y - 350f, made[3].transform.localPosition.y, 1);

        // Rectangles 100 by 100 at (0,0) and (99,99) overlap by one unit and collide; shifted by
        // exactly 100 in x or y, they only touch and do not collide.
        Assert.True(Utils.isCollisionWithRect(0, 0, 100, 100, 99, 99, 100, 100));
        Assert.False(Utils.isCollisionWithRect(0, 0, 100, 100, 100, 0, 100, 100));
        Assert.False(Utils.isCollisionWithRect(0, 0, 100, 100, 0, -100, 100, 100));
    }

    [Fact]
    public void RandomNamesComeFromEveryRowOfTheNameTable()
    {
        Common.nLanguage = LangugeType.nChinese;
        // A fixed seed makes the 3000 draws repeat from run to run.
        UnityEngine.Random.InitState(3);
        HashSet<string> names = new HashSet<string>();
        for (int i = 0; i < 3000; i++)
        {
            names.Add(Utils.GetRandomName());
        }
        Assert.DoesNotContain(string.Empty, names);
        Assert.Contains("沃伦格罗佛", names);
        Assert.Contains("乔娜朱莉娅", names);
    }

    [Fact]
    public void EncryptedTextsRoundTripAndTamperedOnesGiveEmpty()
    {
        GameMgr.m_strNetPassword = "net-password";
        string sealedText = SaveData.EncryptAES("{\"gold\":5}");
        Assert.NotEqual("{\"gold\":5}", sealedText);
        Assert.Equal("{\"gold\":5}", SaveData.DecryptAES(sealedText));
        // A different password, like a null input, gives an empty string rather than an exception.
        Assert.Equal(string.Empty, SaveData.DecryptAES(sealedText, "another-password"));
        Assert.Equal(string.Empty, SaveData.EncryptAES(null));

        string role = SaveData.EncryptDES("1", "CHANGEME");
        Assert.Equal("1", SaveData.DecryptDES(role, "CHANGEME"));
        // Two extra characters on the ciphertext are expected to give an empty string.
        Assert.Equal(string.Empty, SaveData.DecryptDES(role + "dd", "CHANGEME"));
    }

    [Fact]
    public void WithTheServerDownTheMenuKeepsWorkingOnItsOwn()
    {
        using GameHarness game = new GameHarness();
        PlayerModel held = game.Hold(1000);
        held.normalMaxScore = 70;
        game.LaunchToMenu();
        game.Server.Stop();
        game.Click("Main", "btn_ranking");
        game.Wait(0.2f);
        // With the server down, the ranking grid stays empty while self_ranking still shows the
        // local best of 70.
        Assert.Equal(0, GameHarness.Find("Ranking", "grid").transform.childCount);
        Assert.Equal("70", GameHarness.Text("Ranking", "self_ranking"));
        game.Click("Ranking", "btn_back");

        game.DragCarousel(700, 460);
        game.Click("Main", "btn_buy_gold");
        game.Wait(0.2f);
        Assert.True(SaveData.GetPlayerInfo(GameHarness.Device).IsOwnRoleByRoleId(2));
        // The offline buy reaches the device save but not the server's copy.
        Assert.Equal("1#0", game.Server.Players[GameHarness.Device].rolesInfo);

        game.Run("quit");
        game.Launch();
        // A relaunch with the server down leaves no player and keeps the start button showing.
        Assert.Null(game.Player);
        Assert.True(GameHarness.Find("Start", "btn_start").activeSelf);
        game.Run("quit");
        game.Server.Start();
        game.Launch();
        // Once the server is back, the relaunched player owns role 2 although the server held 1#0
        // when stopped.
        Assert.True(game.Player.IsOwnRoleByRoleId(2));
        Assert.Equal(70, game.Player.normalMaxScore);
    }
}
