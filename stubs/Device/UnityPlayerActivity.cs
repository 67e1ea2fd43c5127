// Stand-in for the game's Android activity "dxts.velvolia.com.UnityPlayerActivity", which wraps the
// sign-in, billing and ad SDKs. It answers as the device would, by a message to the GameMgr object
// (PlatformHelper's callbacks) on a later frame. Sign-in gives the user id of the setting
// GAME_USER_ID (default: the device id). Billing answers unpaid. An ad starts ("2"), then ends ("1").
using System;
using UnityEngine;

public static class UnityPlayerActivity
{
    public const string ClassName = "dxts.velvolia.com.UnityPlayerActivity";

    /// <summary>Makes the activity answer AndroidJavaObject calls on its class.</summary>
    public static void Install()
    {
        AndroidJavaObject.RegisterClass(ClassName, Call);
    }

    private static void Call(string method, object[] args)
    {
        switch (method)
        {
            case "onInitSDK":
                Send("InitSDKCallBack", "1");
                break;
            case "onLogin":
                string userId = Environment.GetEnvironmentVariable("GAME_USER_ID") ?? SystemInfo.deviceUniqueIdentifier;
                Send("LoginCallBack", "1_" + userId + "_token-" + userId);
                break;
            case "onPay":
                Send("PayCallBack", "0");
                break;
            case "onPlayUnityAds":
            case "onPlayVungleAds":
                Send("PlayAdsCallBack", "2");
                Send("PlayAdsCallBack", "1");
                break;
            default:
                Debug.Log("UnityPlayerActivity." + method + "(" + string.Join(", ", args) + ")");
                break;
        }
    }

    private static void Send(string method, string message)
    {
        UnityPlayer.UnitySendMessage("GameMgr", method, message);
    }
}
