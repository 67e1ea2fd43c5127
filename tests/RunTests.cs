/*
 * Plays whole runs through GameHarness and checks the game's state after each player action. Each
 * test builds its own harness in a using statement and launches it. RunHelpers.Meet steers the
 * role into the next prop of a chosen kind and waits until a condition about GameMgr holds. The
 * tests then compare fields on GameMgr.gameMgr and GameMgr.roleMgr, UI text and visibility, and
 * the player record kept by the harness, SaveData and the harness server.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RunTests
{
    [Fact]
    public void ARunScrollsBringsTheMapsPropsAndEndsOnAHazard()
    {
        using GameHarness game = new GameHarness(1);
        game.LaunchToRun();
        Transform front = GameMgr.mapMgr.m_moveFront.transform;
        float startY = front.localPosition.y;
        game.Wait(1f);
        // The front scrolls about 200 units in one second, so after a one-second wait the shift
        // must land between 190 and 220.
        Assert.InRange(front.localPosition.y - startY, 190f, 220f);

        // The role stops at x = ±319.2 and never reaches ±600, so SteerTo gives up only after all
        // 120 of its steps.
        RunHelpers.SteerTo(game, 600f);
        Assert.Equal(319.2f, RunHelpers.RoleX, 1);
        RunHelpers.SteerTo(game, -600f);
        Assert.Equal(-319.2f, RunHelpers.RoleX, 1);
        RunHelpers.SteerTo(game, 0f);

        // One gold prop must raise the count from 0 to exactly 1, and the Battle panel must show
        // the same number.
        Assert.True(RunHelpers.Meet(game, d => d.propId == PropType.nGold, () => GameMgr.gameMgr.m_nCollectGold > 0));
        Assert.Equal(1, GameMgr.gameMgr.m_nCollectGold);
        Assert.Equal("1", GameHarness.Text("Battle", "gold"));
        int[] allowed = { 1, 2, 11, 12, 13, 14, 15, 20 };
        // Every prop on the front must carry one of the listed ids, so no other id may be spawned
        // on this map.
        Assert.All(RunHelpers.Props(d => true), p => Assert.Contains(p.GetPropData().propId, allowed));

        Assert.False(GameMgr.gameMgr.m_bIsGameOver);
        // Hitting a hazard without a shield opens the Revive panel, and the run already counts as
        // over while that panel is up.
        Assert.True(RunHelpers.Meet(game, RunHelpers.IsHazard, () => GameHarness.Shown("Revive")));
        Assert.True(GameMgr.gameMgr.m_bIsGameOver);
    }

    [Fact]
    public void AShieldTakesOneHit()
    {
        using GameHarness game = new GameHarness(1);
        game.LaunchToRun();
        Assert.True(RunHelpers.Meet(game, d => d.propId == PropType.nShield, () => GameMgr.roleMgr.IsShield));
        // The hazard only removes the shield, so the condition waits for IsShield to turn false.
        Assert.True(RunHelpers.Meet(game, RunHelpers.IsHazard, () => !GameMgr.roleMgr.IsShield));
        // The half-second wait lets a game over that arrives late show itself before the two
        // checks below.
        game.Wait(0.5f);
        Assert.False(GameMgr.gameMgr.m_bIsGameOver);
        Assert.False(GameHarness.Shown("Revive"));
    }

    [Fact]
    public void ThreeEnergySpheresAndASwipeStartASprintThatPassesHazards()
    {
        using GameHarness game = new GameHarness(34);
        game.LaunchToRun();
        for (int i = 1; i <= 3; i++)
        {
            // The lambda gets its own copy of i, so each pass waits for that pass's count.
            int count = i;
            // Each sphere raises the count by exactly one, so pass 2 passes only when the count is
            // 2.
            Assert.True(RunHelpers.Meet(game, d => d.propId == PropType.nEnergySphere, () => GameMgr.gameMgr.m_nCollectEnergySphereCount == count));
        }
        Assert.True(GameHarness.Find("Battle", "energys/energy3/light").activeSelf);

        // A press, then a 60-unit vertical move, then a release makes the swipe that starts the
        // sprint.
        game.Run("press 540 900");
        game.Wait(0.1f);
        game.Run("move 540 840");
        game.Wait(0.1f);
        game.Run("release");
        Assert.True(GameMgr.roleMgr.IsSprint);
        // Starting the sprint uses up all three spheres: the count goes back to 0 and the first
        // light turns off.
        Assert.Equal(0, GameMgr.gameMgr.m_nCollectEnergySphereCount);
        Assert.False(GameHarness.Find("Battle", "energys/energy1/light").activeSelf);

        // During the sprint a hazard's BoxCollider2D is turned off, and that is the condition for
        // meeting it. The 3-second limit keeps the test inside the sprint.
        Assert.True(RunHelpers.Meet(game, RunHelpers.IsHazard, () => RunHelpers.Props(RunHelpers.IsHazard).Any(p => !p.GetComponent<BoxCollider2D>().enabled), 3f));
        Assert.False(GameMgr.gameMgr.m_bIsGameOver);
        // The sprint must end within 10 seconds, and the run must still be going after it ends.
        Assert.True(game.WaitFor(() => !GameMgr.roleMgr.IsSprint, 10f));
        Assert.False(GameMgr.gameMgr.m_bIsGameOver);
    }

    [Fact]
    public void TheDoorLeadsToTheGoldMapForItsTimeAndBack()
    {
        using GameHarness game = new GameHarness(1);
        game.LaunchToRun();
        Assert.Equal(1, GameMgr.gameMgr.m_nCurMapId);
        // Entering the door switches from map 1 to map 6.
        Assert.True(RunHelpers.Meet(game, d => d.propId == PropType.nDoor, () => GameMgr.gameMgr.m_nCurMapId == 6));
        // The duration at entry is kept so the length of the stay can be measured later.
        int entered = GameMgr.gameMgr.m_nCurGameDuration;
        game.Wait(1f);
        Assert.False(GameMgr.gameMgr.m_bIsGamePause);
        // One second after entry the game is not paused and the WhiteScreen overlay is gone.
        Assert.Null(GameObject.Find("Canvas/ui/WhiteScreen(Clone)"));
        Assert.Equal("scene_jinbi_qian", GameMgr.mapMgr.m_moveFront.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().overrideSprite.name);
        game.Wait(5f);
        Assert.NotEmpty(RunHelpers.Props(d => true));
        // The gold map spawns only props 13, 14 and 15. Checking for NotEmpty first keeps
        // Assert.All from passing on an empty list.
        Assert.All(RunHelpers.Props(d => true), p => Assert.Contains(p.GetPropData().propId, new[] { 13, 14, 15 }));

        Assert.True(game.WaitFor(() => GameMgr.gameMgr.m_nCurMapId == 1, 15f));
        // The stay lasts 14 to 15 duration units. For example, entering at 20 must return between
        // 21 + 13 and 20 + 15, that is from 34 through 35.
        Assert.InRange(GameMgr.gameMgr.m_nCurGameDuration, entered + 14, entered + 15);
        game.Wait(1f);
        Assert.Equal("scene_yanshi_qian", GameMgr.mapMgr.m_moveFront.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().overrideSprite.name);
        // Coming back from the gold map must not bring on the boss.
        Assert.False(GameMgr.gameMgr.m_bIsBossAppear);
    }

    [Fact]
    public void LeavingTheGoldMapForTheMenuEndsItsStay()
    {
        using GameHarness game = new GameHarness(36);
        game.LaunchToRun();
        // The run is left while still on the gold map, one second after entering it.
        Assert.True(RunHelpers.Meet(game, d => d.propId == PropType.nDoor, () => GameMgr.gameMgr.m_nCurMapId == 6));
        game.Wait(1f);
        game.Click("Battle", "btn_pause");
        game.Wait(0.2f);
        game.Click("Pause", "btn_back");
        game.Wait(0.2f);
        RunHelpers.StartRun(game);
        // In the new run the boss appears when the duration reads exactly 30, so the old run's
        // stay on the gold map does not carry over.
        Assert.True(game.WaitFor(() => GameMgr.gameMgr.m_bIsBossAppear, 31f));
        Assert.Equal(30, GameMgr.gameMgr.m_nCurGameDuration);
    }

    [Fact]
    public void PauseStopsTheGameAndContinueCountsDownBeforeResuming()
    {
        using GameHarness game = new GameHarness(1);
        game.LaunchToRun();
        Transform front = GameMgr.mapMgr.m_moveFront.transform;
        GameMgr.propMgr.CreatePropByPropId(10, 0);
        game.Click("Battle", "btn_pause");
        game.Wait(0.2f);
        Assert.True(GameHarness.Shown("Pause"));
        float pausedAt = front.localPosition.y;
        game.Wait(2f);
        // While paused the front stays exactly where it was for two seconds.
        Assert.Equal(pausedAt, front.localPosition.y);

        // The sound button turns off background sound and swaps its open icon for the close icon.
        game.Click("Pause", "btn_sound");
        Assert.False(GameMgr.soundMgr.IsCanPlayBackground);
        Assert.True(GameHarness.Find("Pause", "btn_sound/close").activeSelf);
        Assert.False(GameHarness.Find("Pause", "btn_sound/open").activeSelf);

        game.Click("Pause", "btn_continue");
        string counted = string.Empty;
        // Each digit is added only when it differs from the last one added, so a digit that stays
        // up for several frames counts once. For example, frames showing 3,3,2,2,1,0 give "3210".
        // The wait ends once at least one digit has been seen and the panel has closed.
        Assert.True(game.WaitFor(() =>
        {
            if (GameHarness.Shown("Countdown") && !counted.EndsWith(GameHarness.Text("Countdown", "time")))
            {
                counted += GameHarness.Text("Countdown", "time");
            }
            return counted.Length > 0 && !GameHarness.Shown("Countdown");
        }, 6f));
        Assert.Equal("3210", counted);
        // The countdown does not move the front. Scrolling starts again only after it ends, as the
        // next half second shows.
        Assert.Equal(pausedAt, front.localPosition.y);
        Assert.False(GameMgr.gameMgr.m_bIsGamePause);
        game.Wait(0.5f);
        Assert.True(front.localPosition.y > pausedAt);
        Assert.True(game.WaitFor(() => RunHelpers.Props(d => d.propId == 18).Count > 0, 2f));

        game.Click("Battle", "btn_pause");
        game.Wait(0.2f);
        game.Click("Pause", "btn_back");
        game.Wait(0.2f);
        // Back from the pause panel returns to Main and closes both Battle and Pause.
        Assert.True(GameHarness.Shown("Main"));
        Assert.False(GameHarness.Shown("Battle"));
        Assert.False(GameHarness.Shown("Pause"));
    }

    [Fact]
    public void ReviveWithGoldOrAnAdOpensTheShopWhenGoldIsShort()
    {
        using GameHarness game = new GameHarness(1);
        // The player starts with 150 gold. One gold revive at 100 leaves 50, which is too little
        // for a second one.
        game.Hold(150);
        game.LaunchToMenu();
        RunHelpers.StartRun(game);
        Assert.True(RunHelpers.Meet(game, RunHelpers.IsHazard, () => GameHarness.Shown("Revive")));
        Assert.Equal("100", GameHarness.Text("Revive", "btn_gold_revive/gold"));
        game.Click("Revive", "btn_gold_revive");
        // The 50 left is both in memory and in the saved record.
        Assert.Equal(50, game.Player.gold);
        Assert.Equal(50, SaveData.GetPlayerInfo(GameHarness.Device).gold);
        Assert.False(GameHarness.Shown("Revive"));
        Assert.False(GameMgr.gameMgr.m_bIsGameOver);
        Assert.True(game.WaitFor(() => !GameMgr.gameMgr.m_bIsGamePause, 1f));

        // A second hit in the same run goes straight to GameOver, without a Revive offer.
        Assert.True(RunHelpers.Meet(game, RunHelpers.IsHazard, () => GameHarness.Shown("GameOver")));
        game.Click("GameOver", "btn_continue");
        game.Wait(0.5f);
        // The continued run offers Revive again. With 50 gold below the price of 100, the gold
        // button opens the Shop, and Back from the Shop returns to Revive.
        Assert.True(RunHelpers.Meet(game, RunHelpers.IsHazard, () => GameHarness.Shown("Revive")));
        game.Click("Revive", "btn_gold_revive");
        game.Wait(0.2f);
        Assert.True(GameHarness.Shown("Shop"));
        game.Click("Shop", "btn_back");
        Assert.True(GameHarness.Shown("Revive"));

        game.Click("Revive", "btn_video");
        game.Wait(0.1f);
        Assert.False(GameHarness.Shown("Revive"));
        Assert.False(GameMgr.gameMgr.m_bIsGameOver);
        // The video revive plays exactly one ad on the harness server.
        Assert.Equal(1, game.Server.AdsPlayed);
        Assert.True(game.WaitFor(() => !GameMgr.gameMgr.m_bIsGamePause, 1f));

        // A second revive within the first one's three seconds of god mode gets its own three.
        game.Wait(1f);
        GameMgr.gameMgr.RoleRevive();
        // This check comes more than three seconds after the first revive, so IsGod can still be
        // true only because of the second revive.
        game.Wait(2f);
        Assert.True(GameMgr.roleMgr.IsGod);
    }

    [Fact]
    public void ResultsShowTheScoreSaveTheBestAndAddTheGoldWithTheRolesBonus()
    {
        using GameHarness game = new GameHarness(3);
        // The player starts with no gold and a best score of 30, so every number checked below
        // comes from this run.
        PlayerModel held = game.Hold(0, "1#0|4#5");
        held.normalMaxScore = 30;
        game.LaunchToMenu();
        // Three carousel drags move the selection to the role whose name is checked next.
        for (int i = 0; i < 3; i++)
        {
            game.DragCarousel(700, 460);
        }
        Assert.Equal("大金牙", GameHarness.Text("Main", "role_name"));
        RunHelpers.StartRun(game);
        // The gold box brings the gold collected to exactly 11.
        Assert.True(RunHelpers.Meet(game, d => d.propId == PropType.nGoldBox, () => GameMgr.gameMgr.m_nCollectGold == 11));
        Assert.True(RunHelpers.Meet(game, RunHelpers.IsHazard, () => GameHarness.Shown("Revive")));
        game.Click("Revive", "btn_back");
        game.Wait(0.5f);

        Assert.True(GameHarness.Shown("GameOver"));
        int score = GameMgr.gameMgr.m_nCurScore;
        Assert.True(score > 30);
        Assert.Equal(score.ToString(), GameHarness.Text("GameOver", "cur_score"));
        // The panel shows the old best of 30 while the new, higher score is saved. Gold is 11
        // collected plus 6 from the role bonus, which gives 17 in memory, in the save and on the
        // server.
        Assert.Equal("30", GameHarness.Text("GameOver", "max_score"));
        Assert.Equal("+6", GameHarness.Text("GameOver", "add_gold"));
        Assert.Equal(17, game.Player.gold);
        Assert.Equal(17, SaveData.GetPlayerInfo(GameHarness.Device).gold);
        Assert.Equal(17, game.Server.Players[GameHarness.Device].gold);
        Assert.Equal(score, game.Player.normalMaxScore);
        Assert.Equal(score, SaveData.GetPlayerInfo(GameHarness.Device).normalMaxScore);
        Assert.Equal(score, game.Server.Players[GameHarness.Device].normalMaxScore);

        // Continue starts a new run with the score back at 0.
        game.Click("GameOver", "btn_continue");
        game.Wait(0.5f);
        Assert.False(GameHarness.Shown("GameOver"));
        Assert.Equal(0, GameMgr.gameMgr.m_nCurScore);
        Assert.True(GameMgr.gameMgr.IsStartGame);
        Assert.True(RunHelpers.Meet(game, RunHelpers.IsHazard, () => GameHarness.Shown("Revive")));
        game.Click("Revive", "btn_back");
        game.Wait(0.5f);
        RunHelpers.Props(RunHelpers.IsHazard).Last().transform.position = new Vector3(0f, 400f, 0f);
        // Leaving for the menu from GameOver must close Battle and Revive and show Main.
        game.Click("GameOver", "btn_main");
        game.Wait(0.5f);
        Assert.True(GameHarness.Shown("Main"));
        Assert.False(GameHarness.Shown("Battle"));
        Assert.False(GameHarness.Shown("Revive"));
    }
}
