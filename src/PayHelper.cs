/*
 * Declares the platform SDK contract for init, login, purchase, ads, achievements, quit and save,
 * with most requests paired with a callback method that receives a result code.
 */
using UnityEngine.SocialPlatforms;
using System;
using UnityEngine;
using UnityEngine.Purchasing;
public interface PayHelper
{
    void InitSDK();
    void InitSDKCallBack(string strCode);
    void Login();
    /// <summary>
    /// Overload that hands the login result string to a delegate.
    /// </summary>
    void Login(Action<string> call);
    void LoginCallBack(int nCode, string strUserId);
    void Pay(string strProductId);
    void PayCallBack(string strCode);
    void SubmitPlayerInfo();
    //播放广告
    void PlayAds(bool bIsUnityAds);
    void PlayAdsCallBack(string strCode);

    //成就系统
    void SubmitAchievement(int nState, int nGold);

    //退出
    void Quit();
    //保存
    void Save();
}
