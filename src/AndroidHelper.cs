/*
 * Bridges the game's pay-helper calls to a Java Android activity. Each bridged method constructs a
 * Java object of the activity class named in the string and calls a named method on it, passing
 * player fields read from GameMgr as arguments. Quit and Save stay on the Unity side: Quit closes
 * the app, and Save persists player data locally and then pushes it to the server.
 */
using UnityEngine;
using System;

public class AndroidHelper : PayHelper
{

    public void InitSDK()
    {
        Debug.Log("------------------------------------------AndroidHelper  InitSDK");
        AndroidJavaObject m_staticActivity = new AndroidJavaObject("dxts.velvolia.com.UnityPlayerActivity");
        m_staticActivity.Call("onInitSDK");
    }

    public void InitSDKCallBack(string strCode)
    {

    }

    public void Login()
    {

    }

    public void Login(Action<string> call)
    {
        AndroidJavaObject m_staticActivity = new AndroidJavaObject("dxts.velvolia.com.UnityPlayerActivity");
        m_staticActivity.Call("onLogin");
    }

    public void LoginCallBack(int nCode, string strUserId)
    {

    }

    public void Pay(string strProductId)
    {
        AndroidJavaObject m_staticActivity = new AndroidJavaObject("dxts.velvolia.com.UnityPlayerActivity");
        // The arguments go in the order user id, product id, player name, which the Java method
        // must accept.
        m_staticActivity.Call("onPay", GameMgr.gameMgr.m_playerInfo.userId, strProductId, GameMgr.gameMgr.m_playerInfo.name);
    }

    public void PayCallBack(string strCode)
    {

    }

    public void SubmitPlayerInfo()
    {
        string strGold = GameMgr.gameMgr.m_playerInfo.gold.ToString();
        AndroidJavaObject m_staticActivity = new AndroidJavaObject("dxts.velvolia.com.UnityPlayerActivity");
        // Gold is sent as a string, after the user id and the name.
        m_staticActivity.Call("onSubmitPlayerInfo", GameMgr.gameMgr.m_playerInfo.userId, GameMgr.gameMgr.m_playerInfo.name, strGold);
    }

    public void PlayAds(bool bIsUnityAds)
    {
        AndroidJavaObject m_staticActivity = new AndroidJavaObject("dxts.velvolia.com.UnityPlayerActivity");
        if (m_staticActivity != null)
        {
            string strGold = GameMgr.gameMgr.m_playerInfo.gold.ToString();

            // The flag chooses which of the two ad methods the activity runs.
            if (bIsUnityAds)
            {
                m_staticActivity.Call("onPlayUnityAds");
            }
            else
            {
                m_staticActivity.Call("onPlayVungleAds");
            }
        }
    }

    public void PlayAdsCallBack(string strCode)
    {

    }

    public void SubmitAchievement(int nState, int nGold)
    {

    }

    public void Quit()
    {
        Debug.Log("QuitQuitQuitQuitQuitQuitQuitQuitQuitQuitQuit");
        Application.Quit();
    }

    public void Save()
    {
        Debug.Log("SaveSaveSaveSaveSaveSaveSaveSaveSaveSaveSave");
        // Writes the player record keyed by the current uid. PlayerPrefs.Save then flushes
        // preferences to disk before the server upload starts, and the upload's completion
        // callback does nothing.
        SaveData.SavePlayerInfo(GameMgr.gameMgr.m_strPlayerUid);
        PlayerPrefs.Save();
        GameMgr.httpMgr.UpdateDataToServer(() => {
        });
    }
}
