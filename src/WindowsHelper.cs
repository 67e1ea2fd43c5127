/*
 * PayHelper for Windows in which every member is empty except Login(Action<string>), which starts
 * GameMgr.httpMgr.Login with a callback that does nothing.
 */
using System;

public class WindowsHelper : PayHelper
{
	public WindowsHelper()
	{
	}

	public void InitSDK()
	{
	}

	public void InitSDKCallBack(string strCode)
	{
	}

	public void Login()
	{
	}

	public void Login(Action<string> call)
	{
		GameMgr.httpMgr.Login(delegate(string strCode)
		{
		});
	}

	public void LoginCallBack(int nCode, string strUserId)
	{
	}

	public void Pay(string strProductId)
	{
	}

	public void PayCallBack(string strCode)
	{
	}

	public void SubmitPlayerInfo()
	{
	}

	public void PlayAds(bool bIsUnityAds)
	{
	}

	public void PlayAdsCallBack(string strCode)
	{
	}

	public void SubmitAchievement(int nState, int nGold)
	{
	}

	public void Quit()
	{
	}

	public void Save()
	{
	}
}
