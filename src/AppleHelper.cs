/*
 * Implements PayHelper on iOS by forwarding calls to native functions linked into the same binary
 * through DllImport("__Internal"). The CallBack methods only log the codes they receive, and Quit
 * and Save do nothing. Pay and SubmitPlayerInfo read the current player's id and name from
 * GameMgr.gameMgr.m_playerInfo at call time, so that info must be filled before either is called.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

public class AppleHelper : PayHelper
{
	/// <summary>
	/// "__Internal" binds each extern to a symbol statically linked into the player binary, so
	/// every EntryPoint name must match a function the native plugin exports.
	/// </summary>
	[DllImport("__Internal", EntryPoint = "IosNativeInitSDK")]
	private static extern void IosNativeInitSDK();

	[DllImport("__Internal", EntryPoint = "IosNativeLogin")]
	private static extern void IosNativeLogin();

	[DllImport("__Internal", EntryPoint = "IosNativePay")]
	private static extern void IosNativePay(string userCode, string productId, string userName);

	[DllImport("__Internal", EntryPoint = "IosNativeSubmitPlayerInfo")]
	private static extern void IosNativeSubmitPlayerInfo(string userCode, string userName);

	[DllImport("__Internal", EntryPoint = "IosNativePlayVungleAds")]
	private static extern void IosNativePlayVungleAds();

	[DllImport("__Internal", EntryPoint = "IosNativePlayUnityAds")]
	private static extern void IosNativePlayUnityAds();

	[DllImport("__Internal", EntryPoint = "IosNativeAchievement")]
	private static extern void IosNativeAchievement(int nState, int nGold);

	public AppleHelper()
	{
	}

	public void InitSDK()
	{
		AppleHelper.IosNativeInitSDK();
		UnityEngine.Debug.Log("AppleHelper InitSDK");
	}

	public void InitSDKCallBack(string strCode)
	{
		UnityEngine.Debug.Log("AppleHelper InitSDKCallBack nCode = " + strCode);
	}

	public void Login()
	{
		UnityEngine.Debug.Log("AppleHelper Login");
		AppleHelper.IosNativeLogin();
	}

	public void Login(Action<string> call)
	{
		UnityEngine.Debug.Log("AppleHelper Login");
		AppleHelper.IosNativeLogin();
	}

	public void LoginCallBack(int nCode, string strUserId)
	{
		UnityEngine.Debug.Log(string.Concat(new object[] { "AppleHelper LoginCallBack nCode = ", nCode, "   strUserId = ", strUserId }));
	}

	public void Pay(string strProductId)
	{
		UnityEngine.Debug.Log("AppleHelper Pay");
		// Argument order is userCode, productId, userName, matching the native signature; the
		// player's userId fills the userCode slot.
		AppleHelper.IosNativePay(GameMgr.gameMgr.m_playerInfo.userId, strProductId, GameMgr.gameMgr.m_playerInfo.name);
	}

	public void PayCallBack(string strCode)
	{
		// Any code other than "1" returns silently, so only the "1" case reaches the log.
		if (strCode != "1")
		{
			return;
		}
		UnityEngine.Debug.Log("AppleHelper PayCallBack strCode = " + strCode);
	}

	public void SubmitPlayerInfo()
	{
		UnityEngine.Debug.Log("AppleHelper SubmitPlayerInfo");
		AppleHelper.IosNativeSubmitPlayerInfo(GameMgr.gameMgr.m_playerInfo.userId, GameMgr.gameMgr.m_playerInfo.name);
	}

	public void PlayAds(bool bIsUnityAds)
	{
		// true selects the Unity Ads native call, false the Vungle one.
		if (bIsUnityAds)
		{
			AppleHelper.IosNativePlayUnityAds();
		}
		else
		{
			AppleHelper.IosNativePlayVungleAds();
		}
	}

	public void PlayAdsCallBack(string strCode)
	{
		UnityEngine.Debug.Log("AppleHelper PlayAdsCallBack strCode =" + strCode);
	}

	public void SubmitAchievement(int nState, int nGold)
	{
		AppleHelper.IosNativeAchievement(nState, nGold);
	}

	public void Quit()
	{
	}

	public void Save()
	{
	}
}
