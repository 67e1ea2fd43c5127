/*
 * Drives the main menu as a returning player and checks what each screen does to the local player,
 * the device save and the server's copy. It covers the role carousel and its texts, buying and
 * upgrading roles with gold, real-money buys left unpaid, the settings and the two ranking lists.
 * Each test starts a fresh harness, holds a player on the server and launches to the menu. It then
 * clicks by view and object path and reads results through GameHarness.Text, Find, Shown and
 * Prompt.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void DraggingTheCarouselSelectsAnotherRoleInTheChosenLanguage()
    {
        using GameHarness game = new GameHarness();
        game.Hold(0);
        game.LaunchToMenu(english: true);
        Assert.Equal("Scientist", GameHarness.Text("Main", "role_name"));

        // Dragging from x 700 to 460 moves the carousel one role on, here from role 1 to role 2.
        game.DragCarousel(700, 460);
        Assert.Equal("Biologist", GameHarness.Text("Main", "role_name"));
        Assert.Equal("The way to finish the job is to cherish every minute\nBe immune from jellyfish\n", GameHarness.Text("Main", "desc"));
        Assert.True(GameHarness.Find("Main", "btn_buy_gold").activeSelf);
        Assert.Equal("400", GameHarness.Text("Main", "btn_buy_gold/gold"));
    }

    [Fact]
    public void BuyingARoleWithGoldOwnsSavesAndSyncsItOrOpensTheShop()
    {
        using GameHarness game = new GameHarness();
        game.Hold(1000);
        game.LaunchToMenu();
        game.DragCarousel(700, 460);
        game.Click("Main", "btn_buy_gold");
        game.Wait(0.1f);
        // 1000 gold less the 400 price of role 2 leaves 600.
        Assert.Equal(600, game.Player.gold);
        Assert.True(game.Player.IsOwnRoleByRoleId(2));
        Assert.True(SaveData.GetPlayerInfo(GameHarness.Device).IsOwnRoleByRoleId(2));
        // Roles are kept as id#level pairs joined by |, so the bought role is appended at level 0.
        Assert.Equal("1#0|2#0", game.Server.Players[GameHarness.Device].rolesInfo);
        Assert.Equal("购买成功,获得生物学家", GameHarness.Prompt());
        Assert.True(GameHarness.Find("Main", "btn_upgrade").activeSelf);

        // One more drag reaches role 3, whose 800 price is above the 600 left, so the click opens
        // the shop and changes nothing.
        game.DragCarousel(700, 460);
        Assert.Equal("800", GameHarness.Text("Main", "btn_buy_gold/gold"));
        game.Click("Main", "btn_buy_gold");
        game.Wait(0.1f);
        Assert.True(GameHarness.Shown("Shop"));
        Assert.Equal(600, game.Player.gold);
        Assert.False(game.Player.IsOwnRoleByRoleId(3));
    }

    [Fact]
    public void UpgradingARolePaysItsUpgradeInfoUpToTheLastLevel()
    {
        using GameHarness game = new GameHarness();
        game.Hold(12500, "1#3");
        game.LaunchToMenu();
        // Role 1 at level 3 shows a 4000 upgrade, so 12500 - 4000 = 8500. The next upgrade costs
        // 8000, leaving 500 at level 5, where the upgrade button is hidden.
        Assert.Equal("4000", GameHarness.Text("Main", "btn_upgrade/gold"));
        game.Click("Main", "btn_upgrade");
        game.Wait(0.1f);
        Assert.Equal(8500, game.Player.gold);
        Assert.Equal(4, game.Player.GetRoleLevelByRoleId(1));
        Assert.Equal("升级成功", GameHarness.Prompt());
        Assert.Equal("1#4", game.Server.Players[GameHarness.Device].rolesInfo);
        Assert.Equal("8000", GameHarness.Text("Main", "btn_upgrade/gold"));

        game.Click("Main", "btn_upgrade");
        game.Wait(0.1f);
        Assert.Equal(500, game.Player.gold);
        Assert.Equal(5, game.Player.GetRoleLevelByRoleId(1));
        Assert.False(GameHarness.Find("Main", "btn_upgrade").activeSelf);
    }

    [Fact]
    public void PayingRealMoneyGrantsNothingWhileTheStoreAnswersUnpaid()
    {
        using GameHarness game = new GameHarness();
        game.Hold(100);
        game.LaunchToMenu();
        game.Click("Main", "btn_shop");
        game.Wait(0.1f);
        // The shop item shows 600, yet buying it leaves the gold at 100 while the store answers
        // unpaid.
        Assert.Equal("600", GameHarness.Text("Shop", "item1/gold"));
        game.Click("Shop", "item1/btn_buy");
        game.Wait(0.5f);
        Assert.Equal(100, game.Player.gold);
        game.Click("Shop", "btn_back");

        // Dragging the other way wraps from role 1 to the last role, role 7, priced at 18 in real
        // money.
        game.DragCarousel(460, 700);
        Assert.Equal("神秘人", GameHarness.Text("Main", "role_name"));
        Assert.Equal("18", GameHarness.Text("Main", "btn_rmb/rmb"));
        game.Click("Main", "btn_rmb");
        game.Wait(0.5f);
        Assert.False(game.Player.IsOwnRoleByRoleId(7));
        // Neither the local player nor the server's rolesInfo gains role 7.
        Assert.Equal("1#0", game.Server.Players[GameHarness.Device].rolesInfo);
    }

    [Fact]
    public void SettingsSwitchSoundShowTheIdKeepTheNameOfflineAndRelabelViews()
    {
        using GameHarness game = new GameHarness();
        game.Hold(0);
        game.LaunchToMenu();
        game.Click("Main", "btn_setup");
        game.Wait(0.1f);
        Assert.Equal(GameHarness.Device, GameHarness.Text("SetUp", "player_uid"));
        // The toggles take effect on the click with no frame waited, and a second click turns
        // sound back on.
        game.Click("SetUp", "btn_sound");
        game.Click("SetUp", "btn_background");
        Assert.False(GameMgr.soundMgr.IsCanPlaySound);
        Assert.False(GameMgr.soundMgr.IsCanPlayBackground);
        game.Click("SetUp", "btn_sound");
        Assert.True(GameMgr.soundMgr.IsCanPlaySound);

        game.Click("SetUp", "btn_change_name");
        game.Wait(0.5f);
        Assert.False(GameHarness.Shown("SetUp"));
        // With the server stopped the rename fails, a notice appears and the name stays Tester.
        game.Server.Stop();
        game.Type("ChangeName", "input", "新名字");
        game.Click("ChangeName", "btn_yes");
        game.Wait(0.1f);
        Assert.Equal("网络异常,请检查网络状态再重试", GameHarness.Prompt());
        Assert.Equal("Tester", game.Player.name);
        game.Click("ChangeName", "btn_no");

        game.Click("Main", "btn_setup");
        game.Click("SetUp", "btn_change_language");
        game.Wait(0.5f);
        // Switching to English relabels the open main view at once and saves language 1.
        game.Click("ChangeLanguage", "btn_english");
        game.Wait(0.1f);
        Assert.Equal("Scientist", GameHarness.Text("Main", "role_name"));
        Assert.Equal("title_main_e", GameHarness.Find("Main", "title").GetComponent<UnityEngine.UI.Image>().sprite.name);
        Assert.Equal(1, SaveData.GetNativeLanguage());
    }

    [Fact]
    public void RankingListsTheServersPlayersInOrderWithTheOwnBest()
    {
        using GameHarness game = new GameHarness();
        PlayerModel self = game.Hold(0);
        self.normalMaxScore = 200;
        self.challengerMaxScore = 50;
        game.Server.Players["a"] = new PlayerModel { userId = "a", name = "Ann", normalMaxScore = 300, challengerMaxScore = 10 };
        game.Server.Players["b"] = new PlayerModel { userId = "b", name = "Bob", normalMaxScore = 100, challengerMaxScore = 500 };
        game.LaunchToMenu();
        game.Click("Main", "btn_ranking");
        game.Wait(0.2f);
        // Normal mode sorts by normalMaxScore, high to low, and the held player appears as Tester.
        Assert.Equal(new[] { "1 Ann 300", "2 Tester 200", "3 Bob 100" }, Rows());
        // self_ranking shows the own best score for the mode, 200 here and 50 in challenge mode,
        // not the rank.
        Assert.Equal("200", GameHarness.Text("Ranking", "self_ranking"));

        game.Click("Ranking", "btn_challenge");
        game.Wait(0.2f);
        // Challenge mode sorts by challengerMaxScore, which swaps Ann and Bob.
        Assert.Equal(new[] { "1 Bob 500", "2 Tester 50", "3 Ann 10" }, Rows());
        Assert.Equal("50", GameHarness.Text("Ranking", "self_ranking"));

        game.Click("Ranking", "btn_back");
        game.Click("Main", "btn_ranking");
        // Switching modes with no frame between the clicks is expected to end on the normal list,
        // the last one chosen.
        game.Click("Ranking", "btn_challenge");
        game.Click("Ranking", "btn_normal");
        game.Wait(0.2f);
        Assert.Equal(new[] { "1 Ann 300", "2 Tester 200", "3 Bob 100" }, Rows());
    }

    /// <summary>
    /// Reads only active grid rows, each as children 1 to 3 (rank, name, score) joined by spaces;
    /// child 0 is not read.
    /// </summary>
    private static string[] Rows()
    {
        Transform grid = GameHarness.Find("Ranking", "grid").transform;
        System.Collections.Generic.List<string> rows = new System.Collections.Generic.List<string>();
        for (int i = 0; i < grid.childCount; i++)
        {
            Transform row = grid.GetChild(i);
            if (row.gameObject.activeSelf)
            {
                rows.Add(Text(row, 1) + " " + Text(row, 2) + " " + Text(row, 3));
            }
        }
        return rows.ToArray();
    }

    private static string Text(Transform row, int child)
    {
        return row.GetChild(child).GetComponent<UnityEngine.UI.Text>().text;
    }
}
