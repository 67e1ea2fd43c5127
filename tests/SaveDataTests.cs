/*
 * Saves a player for one uid and reads it back from SaveData. Asking for another uid gives a new,
 * empty player that carries that uid.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class SaveDataTests
{
    [Fact]
    public void SavedPlayerComesBackForItsUidAndNotForAnother()
    {
        // Each run uses a new GUID-named path under the temp folder for GAME_DATA_DIR.
        Environment.SetEnvironmentVariable("GAME_DATA_DIR", Path.Combine(Path.GetTempPath(), "savedata-" + Guid.NewGuid()));
        FrameRunner.Reset();
        GameMgr.gameMgr = new GameObject("GameMgr").AddComponent<GameMgr>();
        GameMgr.m_strPassword = "local-secret";
        GameMgr.gameMgr.m_playerInfo = new PlayerModel { userId = "u1", gold = 250, rolesInfo = "1#0|3#2" };

        SaveData.SavePlayerInfo("u1");
        PlayerModel back = SaveData.GetPlayerInfo("u1");
        PlayerModel other = SaveData.GetPlayerInfo("u2");

        Assert.Equal(250, back.gold);
        // In the roles string "1#0|3#2", role 3 has level 2.
        Assert.Equal(2, back.GetRoleLevelByRoleId(3));
        Assert.Equal("u2", other.userId);
        Assert.Equal(0, other.gold);
        // An unknown uid gives a player with gold 0 that CheckPlayerInfoIsNew treats as new.
        Assert.True(Utils.CheckPlayerInfoIsNew(other));
    }
}
