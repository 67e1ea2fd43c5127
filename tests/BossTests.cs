/*
 * Plays a seeded run up to the boss fight and checks its two endings. Clearing the boss's gesture
 * icons empties its health bar, sets off explosions and moves to another map, while leaving it
 * alone ends the run with the revive view. ComeToTheBoss is the shared opening. Boss and Icons
 * read the boss again from the scene tree after each step, because gestures change that tree
 * between frames.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BossTests
{
    /// <summary>
    /// Gives null once the boss is gone, which both endings assert.
    /// </summary>
    private static GameObject Boss()
    {
        return GameObject.Find("Canvas/element/role/stoneGiantBoss(Clone)");
    }

    /// <summary>The icons that the boss shows, one a gesture still on it.</summary>
    private static List<string> Icons()
    {
        List<string> icons = new List<string>();
        Transform slots = Boss().transform.Find("gestures");
        for (int i = 0; i < slots.childCount; i++)
        {
            // Empty slots are skipped, so the count falls as gestures clear icons.
            if (slots.GetChild(i).childCount > 0)
            {
                icons.Add(slots.GetChild(i).GetChild(0).Find("icon").GetComponent<Image>().overrideSprite.name);
            }
        }
        return icons;
    }

    private static void ComeToTheBoss(GameHarness game)
    {
        game.LaunchToRun();
        // The limit is 35 s of game time, and the run duration is expected to read 30 when the
        // boss appears.
        Assert.True(game.WaitFor(() => GameMgr.gameMgr.m_bIsBossAppear, 35f));
        Assert.Equal(30, GameMgr.gameMgr.m_nCurGameDuration);
        game.Wait(0.1f);
        Assert.NotNull(GameObject.Find("Canvas/ui/bossAppearWarn(Clone)"));
        Assert.Empty(RunHelpers.Props(d => true));
        Assert.True(game.WaitFor(() => Boss() != null && Icons().Count == 5, 5f));
        Assert.Null(GameObject.Find("Canvas/ui/bossAppearWarn(Clone)"));
    }

    [Fact]
    public void GesturesMatchingTheIconsKillTheBossAndChangeTheMap()
    {
        using GameHarness game = new GameHarness(1);
        ComeToTheBoss(game);
        string first = Icons()[0];
        // A gesture on the first icon at 0.2 is expected to leave that icon in place.
        game.Run("gesture " + first + " 0.2");
        game.Wait(0.5f);
        Assert.Contains(first, Icons());

        // A gesture named by the icon with 2 appended, at 0.9, is expected to shrink the bar below
        // full.
        game.Run("gesture " + first + "2 0.9");
        game.Wait(0.5f);
        Transform bar = Boss().transform.Find("hp/bar");
        Assert.True(bar.localScale.x < 1f);
        // Runs at most 40 rounds of 0.5 s, each gesturing the first icon still shown, until the
        // bar's x scale reaches 0.
        for (int i = 0; i < 40 && bar.localScale.x > 0f; i++)
        {
            List<string> icons = Icons();
            if (icons.Count > 0)
            {
                game.Run("gesture " + icons[0] + " 0.9");
            }
            game.Wait(0.5f);
        }
        game.Run("gesture " + first + " 0.9");
        game.Wait(0.1f);
        int explosions = 0;
        for (int i = 0; i < Boss().transform.childCount; i++)
        {
            explosions += Boss().transform.GetChild(i).name == "bombEffect3(Clone)" ? 1 : 0;
        }
        Assert.InRange(explosions, 1, 5);
        // The boss flag should stay set for 1.8 s after the last gesture and clear within one more
        // second.
        game.Wait(1.8f);
        Assert.True(GameMgr.gameMgr.m_bIsBossAppear);
        Assert.True(game.WaitFor(() => !GameMgr.gameMgr.m_bIsBossAppear, 1f));
        Assert.Null(Boss());
        Assert.NotEqual(1, GameMgr.gameMgr.m_nCurMapId);
        Assert.Null(GameObject.Find("GameMgr/gesture"));
        Assert.False(GameMgr.gameMgr.m_bIsGameOver);
    }

    [Fact]
    public void LeftAloneTheBossReachesTheRoleAndEndsTheRun()
    {
        using GameHarness game = new GameHarness(1);
        ComeToTheBoss(game);
        // Ten idle seconds do not end the run, and the revive view must come within ten more.
        game.Wait(10f);
        Assert.False(GameMgr.gameMgr.m_bIsGameOver);
        Assert.True(game.WaitFor(() => GameHarness.Shown("Revive"), 10f));
        Assert.True(GameMgr.gameMgr.m_bIsGameOver);
        Assert.Null(Boss());
    }
}
