/*
 * Saves the player's data when the application quits, first writing it locally under the current
 * player uid, then sending it to the server.
 */
using System;
using UnityEngine;

/// <summary>
/// PC端自动存储
/// </summary>
public class AutoSave : MonoBehaviour
{
    private static bool _bNeedCheck = true;
    private static Action bl;

    public AutoSave()
    {

    }

    public static void CheckSpace()
    {
    }

    void OnApplicationPause(bool isPause)
    {
        if (isPause)
        {
        }
    }

    private void OnApplicationQuit()
    {
        Debug.Log("111111111111111111111111111111111111111111111");
        SaveData.SavePlayerInfo(GameMgr.gameMgr.m_strPlayerUid);
        // The completion callback is empty, so nothing here waits for or reacts to the upload.
        GameMgr.httpMgr.UpdateDataToServer(() => { });
    }
}
