/*
 * Routes SDK requests (initialisation, login, payment, ads, achievements, quit and save) to a
 * platform-specific PayHelper chosen in Awake. It turns each result string back into game state
 * and a stored callback. Each request that takes a callback stores it in a field, and the matching
 * private CallBack method later reads that field, so each field holds only the most recent
 * callback. Result strings are split on "_", and the first field is the status code.
 */
using UnityEngine;
using System;
using System.Runtime.InteropServices;
using LoCore;
using LoGameFrame;
using Newtonsoft.Json.Linq;

public class PlatformHelper : MonoBehaviour
{
	private Action<string> m_actInitSDKCallBack;
	private Action<string> m_actLoginCallBack ;
	private Action<string> m_actAbsCallBack ;

	private PayHelper m_payHelper;

	/// <summary>
	/// Android and iOS get a helper; the Windows editor and any other platform leave m_payHelper
	/// null, so requests below only log.
	/// </summary>
	void Awake () 
	{
		if(Application.platform == RuntimePlatform.Android)
		{
			m_payHelper = new AndroidHelper ();
		}else if(Application.platform == RuntimePlatform.WindowsEditor)
		{
			m_payHelper = null;
		}else if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			m_payHelper = new AppleHelper ();
		}
	}
		
	public void InitSDK(Action<string> callBack)
	{
		m_actInitSDKCallBack = callBack;
		Debug.Log("InitSDK");
		if (m_payHelper != null) 
		{
			m_payHelper.InitSDK ();
		}
	}

	void InitSDKCallBack(string strCode)
	{
		m_actInitSDKCallBack (strCode);
		if (m_payHelper != null) 
		{
			m_payHelper.InitSDKCallBack (strCode);
		}
		Debug.Log("InitSDKCallBack strCode = "+strCode);
	}
		
	public void Login(Action<string> callBack)
	{
		// Stored for LoginCallBack and also handed to the helper; SetLoginCallBack can replace the
		// stored one without starting a login.
		m_actLoginCallBack = callBack;
		Debug.Log ("Login");
		if (m_payHelper != null) 
		{
			m_payHelper.Login (callBack);
		}
	}

	void LoginCallBack(string strInfo)
	{
		// For "1_abc_tok" the uid becomes "abc", the token "tok", and the callback receives "1";
		// the first field must parse as an integer for the helper call below.
		string[] listInfo = Utils.Split (strInfo, "_");

		if (listInfo [0] == "1") 
		{
			GameMgr.gameMgr.m_strPlayerUid = listInfo [1];
		}

		if (listInfo.Length == 3) 
		{
			GameMgr.gameMgr.m_strLoginToken = listInfo [2];
		}

		m_actLoginCallBack(listInfo[0]);
		if (m_payHelper != null) 
		{
			m_payHelper.LoginCallBack (int.Parse(listInfo[0]), listInfo[1]);
		}
		Debug.Log("LoginCallBack strInfo = "+strInfo);
	}

	public void Pay(string strProductId)
	{
		if (m_payHelper != null) 
		{
			m_payHelper.Pay (strProductId);
		}
		Debug.Log ("Pay strProductId = "+strProductId);
	}

	void PayCallBack(string strInfo)
	{
		string[] listInfo = Utils.Split (strInfo, "_");

		// A status of "1" grants the reward before the helper sees the result.
		if (listInfo [0] == "1") {
			GameMgr.gameMgr.ResultReward ();
		}
		Debug.Log ("PayCallBack strInfo = "+strInfo);
		if (m_payHelper != null) 
		{
			m_payHelper.PayCallBack (strInfo);
		}
	}

	public void SubmitPlayerInfo()
	{
		Debug.Log ("SubmitPlayerInfo ");
		if (m_payHelper != null) 
		{
			m_payHelper.SubmitPlayerInfo ();
		}
	}

	public void PlayAds(bool bIsUnityAds, Action<string> callBack)
	{
		m_actAbsCallBack = callBack;
		Debug.Log("PlayAds bIsUnityAds = "+bIsUnityAds.ToString());
		if (m_payHelper != null) 
		{
			m_payHelper.PlayAds(bIsUnityAds);
		}
	}

	void PlayAdsCallBack(string strCode)
	{
		m_actAbsCallBack (strCode);
		Debug.Log("PlayAdsCallBack strCode = "+strCode);
		if (m_payHelper != null) 
		{
			m_payHelper.PlayAdsCallBack(strCode);
		}
	}

	public void SetLoginCallBack(Action<string> callBack)
	{
		m_actLoginCallBack = callBack;
	}

	public void SubmitAchievement(int nState , int nGold = -1)
	{
		if (m_payHelper != null) 
		{
			m_payHelper.SubmitAchievement (nState, nGold);
		}
	}

	public void Quit(string str)
	{
		if (m_payHelper != null) 
		{
			m_payHelper.Quit ();
		}
	}

	public void Save(string str)
	{
		if (m_payHelper != null) 
		{
			m_payHelper.Save();
		}
	}
}
