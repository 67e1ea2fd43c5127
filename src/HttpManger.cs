/*
 * Sends the game's HTTP POST requests to a backend chosen at startup and hands the results back
 * through callbacks. Awake picks the host from the online flag and fills a route table indexed by
 * request constants. Each public method starts a coroutine that builds its URL from that table and
 * posts either the player's net data or a form whose field names and values go through
 * SaveData.EncryptAES. It then decrypts the reply with SaveData.DecryptAES and reports a status
 * string or parsed models. Awake must run before any request, because the routes are filled only
 * there, and a reply that is neither an error nor status 200 triggers no callback.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using System;

public class HttpManger : MonoBehaviour
{
	/// <summary>
	/// Default host and port; Awake overwrites both in either branch, so these initial values never
	/// reach a request.
	/// </summary>
	string strIp = "http://203.0.113.10";

	string strPort = ":3000/";
	/// <summary>
	/// Route table indexed by RequiseType constants; it has 30 slots, so each constant used must be
	/// below 30, and a slot that is never assigned stays null.
	/// </summary>
	private string[] routerArray = new string[30];

	void Awake()
    {
		// Online flag value 1 selects the remote host; any other value targets the local machine,
		// with the same port in both cases.
		if (GameMgr.gameMgr.m_nNetOnLine == 1)
		{
			strIp = "http://203.0.113.10";
			strPort = ":3000/";
		}
		else
		{
			strIp = "http://localhost"; 
			strPort = ":3000/";
		}

		routerArray[RequiseType.nLogin] = "users/login";
		routerArray[RequiseType.nUpdateInfo] = "users/updateInfo";
		routerArray[RequiseType.nChangeNmae] = "users/changeName";
		routerArray[RequiseType.nIosCheckLogin] = "users/iosCheckLogin";
		routerArray[RequiseType.nRankingInfo] = "users/ranking";
		routerArray[RequiseType.nPayResultReward] = "users/payResultReward";
		routerArray[RequiseType.nAdsType] = "ads/adsType";
		routerArray[RequiseType.nPlayAdsSucceed] = "ads/playAdsSucceed";
	}

	private string GetUrlByRequestId(int nRequestId)
	{
		// Host, port segment and route are joined with no separator added, so the trailing slash
		// of strPort is what divides port from route; an unassigned slot is null and concatenates
		// as empty, leaving only host and port.
		string strUrl = strIp + strPort + routerArray[nRequestId];
		return strUrl;
	}

	public void Login(Action<string> callBack)
	{
		StartCoroutine(LoginRequest(callBack));
	}

	private IEnumerator LoginRequest(Action<string> callBack)
	{
		Debug.LogError("LoginRequest login start.........");
		string strUrl = GetUrlByRequestId(RequiseType.nLogin);
		// The body is whatever GetNetData returns for the local player, and the using block
		// disposes the request once the reply has been handled.
		using (UnityWebRequest www = UnityWebRequest.Post(strUrl, GameMgr.gameMgr.m_playerInfo.GetNetData()))
		{
			//发送请求
			yield return www.SendWebRequest();

			if (www.isNetworkError || www.isHttpError)
			{
				// Transport or HTTP failure reports "0" before logging the error text.
				callBack.Invoke("0");
				Debug.LogError(www.error);
			}
			else
			{
				if (www.responseCode == 200)
				{
					string strReturn = SaveData.DecryptAES(www.downloadHandler.text);
					Debug.LogError("LoginRequest login successed......... ");
					Debug.LogError(strReturn);
					PlayerModel player = JsonUtility.FromJson<PlayerModel>(strReturn);

					// The server copy replaces local data only when Utils.CheckPlayerInfoIsNew is
					// true for the local info and false for the returned model; otherwise local
					// data is kept, and either way the caller gets "1".
					if (Utils.CheckPlayerInfoIsNew(GameMgr.gameMgr.m_playerInfo) && !Utils.CheckPlayerInfoIsNew(player))
					{
						Debug.LogError("server is exsit player ResetDatas ...........");
						GameMgr.gameMgr.m_playerInfo.ResetDatas(player);
					}
					else
					{
						Debug.Log("qqqqqqqqqqqqqqqqqqqqqqqqqqqwwwwwwwwwwwwwwwwwwwwwwwwwww.");
					}

					callBack.Invoke("1");
				}
			}
		}
	}

	public void UpdateDataToServer(Action callBack)
	{
		StartCoroutine(UpdateDataToServerRequest(callBack));
	}

	private IEnumerator UpdateDataToServerRequest(Action callBack)
	{
		// With no player info the coroutine ends before any request, and callBack is never
		// invoked.
		if (GameMgr.gameMgr.m_playerInfo == null)
		{
			yield break;
		}

		Debug.LogError("UpdateDataToServerRequest update data start .........");
		string strUrl = GetUrlByRequestId(RequiseType.nUpdateInfo);
		using (UnityWebRequest www = UnityWebRequest.Post(strUrl, GameMgr.gameMgr.m_playerInfo.GetNetData()))
		{
			//发送请求
			yield return www.SendWebRequest();

			if (www.isNetworkError || www.isHttpError)
			{
				// Failure and success both invoke the same parameterless callback, so the caller
				// cannot tell them apart; the decrypted reply is only logged.
				callBack.Invoke();
				Debug.LogError(www.error);
			}
			else
			{
				if (www.responseCode == 200)
				{
					string strReturn = SaveData.DecryptAES(www.downloadHandler.text);
					Debug.LogError("UpdateDataToServerRequest update data start successed.........");
					Debug.LogError(strReturn);
					callBack.Invoke();
				}
			}
		}
	}

	public void ChangeName(string strName, Action<string> callBack)
	{
		StartCoroutine(ChangeNameRequest(strName, callBack));
	}

	private IEnumerator ChangeNameRequest(string strName, Action<string> callBack)
	{
		Debug.LogError("ChangeNameRequest start.........");
		string strUrl = GetUrlByRequestId(RequiseType.nChangeNmae);
		WWWForm form = new WWWForm();

		// Both the field name and its value pass through SaveData.EncryptAES, as in every other
		// form request here except AdsTypeRequest and the two test helpers.
		string strTemp = SaveData.EncryptAES("name");
		string strTemp1 = SaveData.EncryptAES(strName);

		form.AddField(strTemp, strTemp1);

		using (UnityWebRequest www = UnityWebRequest.Post(strUrl, form))
		{
			//发送请求
			yield return www.SendWebRequest();

			if (www.isNetworkError || www.isHttpError)
			{
				// Failure reports "-1", while success passes the decrypted server reply to the
				// caller unchanged.
				callBack.Invoke("-1");
				Debug.LogError(www.error);
			}
			else
			{
				if (www.responseCode == 200)
				{
					Debug.LogError("www.downloadHandler.text = " + www.downloadHandler.text);
					string strReturn = SaveData.DecryptAES(www.downloadHandler.text);
					Debug.LogError("ChangeNameRequest successed.........");
					Debug.LogError(strReturn);
					callBack.Invoke(strReturn);
				}
			}
		}
	}

	/*-----------------------ios验证登陆是否有效-----------------------------*/
	public void CheckIOSLoginStateByIos(Action<string> callBack)
	{
		StartCoroutine(CheckIOSLoginStateRequest(callBack));
	}

	/// <summary>
	/// Posts four encrypted fields: the game id and key from IosSdkConfigs, plus the stored login
	/// token and player uid from GameMgr.
	/// </summary>
	public IEnumerator CheckIOSLoginStateRequest(Action<string> callBack)
	{

		WWWForm form = new WWWForm();

		string strTemp = SaveData.EncryptAES("gameid");
		string strTemp1 = SaveData.EncryptAES(IosSdkConfigs.strGameId);

		string strTemp2 = SaveData.EncryptAES("gamekey");
		string strTemp3 = SaveData.EncryptAES(IosSdkConfigs.strGameKey);

		string strTemp4 = SaveData.EncryptAES("token");
		string strTemp5 = SaveData.EncryptAES(GameMgr.gameMgr.m_strLoginToken);

		string strTemp6 = SaveData.EncryptAES("userId");
		string strTemp7 = SaveData.EncryptAES(GameMgr.gameMgr.m_strPlayerUid);

		form.AddField(strTemp, strTemp1);
		form.AddField(strTemp2, strTemp3);
		form.AddField(strTemp4, strTemp5);
		form.AddField(strTemp6, strTemp7);

		string strUrl = GetUrlByRequestId(RequiseType.nIosCheckLogin);

		using (UnityWebRequest www = UnityWebRequest.Post(strUrl, form))
		{
			//发送请求
			yield return www.SendWebRequest();

			if (www.isNetworkError || www.isHttpError)
			{
				Debug.LogError("CheckIOSLoginStateRequest fail");
				callBack.Invoke("0");
				Debug.LogError(www.error);
			}
			else
			{

				if (www.responseCode == 200)
				{
					string strReturn = SaveData.DecryptAES(www.downloadHandler.text);
					Debug.LogError("CheckIOSLoginStateRequest successed......... resStr = " + strReturn);
					// The status is inverted here: a decrypted reply of "0" yields "1" for the
					// caller, and any other reply, for example "2", yields "0", the same value a
					// failed request gives.
					if (strReturn == "0")
					{
						callBack.Invoke("1");
					}
					else
					{
						callBack.Invoke("0");
					}

				}
			}
		}
	}

	/*-----------------------排行榜数据-----------------------------*/
	public void RankingInfo(string strType, Action<List<PlayerModel>> callBack)
	{
		Debug.Log("RankingInfo ................................");
		StartCoroutine(RankingInfoRequest(strType, callBack));
	}

	private IEnumerator RankingInfoRequest(string strType, Action<List<PlayerModel>> callBack)
	{
		Debug.Log("RankingInfoRequest ................................");
		WWWForm form = new WWWForm();

		string strTemp = SaveData.EncryptAES("rankingType");
		string strTemp1 = SaveData.EncryptAES(strType);

		form.AddField(strTemp, strTemp1);
		string strUrl = GetUrlByRequestId(RequiseType.nRankingInfo);

		using (UnityWebRequest www = UnityWebRequest.Post(strUrl, form))
		{
			yield return www.SendWebRequest();

			//new一个空的集合用来返回
			List<PlayerModel> modelList = new List<PlayerModel>();

			// On failure the caller receives an empty list rather than null, so it can iterate the
			// result without a check.
			if (www.isNetworkError || www.isHttpError)
			{
				Debug.LogError("CheckIOSLoginStateRequest fail");
				Debug.LogError(www.error);
				callBack.Invoke(modelList);
			}
			else
			{
				if (www.responseCode == 200)
				{
					string strReturn = SaveData.DecryptAES(www.downloadHandler.text);
					Debug.LogError(strReturn);
					// The decrypted body must be a JSON array; each element is turned back into
					// text and parsed by JsonUtility into a PlayerModel, so the list keeps the
					// server's order, and a body that is not an array makes JArray.Parse throw
					// before any callback runs.
					Newtonsoft.Json.Linq.JArray array = Newtonsoft.Json.Linq.JArray.Parse(strReturn);
					for (int i = 0; i < array.Count; i++)
					{
						PlayerModel tempData = JsonUtility.FromJson<PlayerModel>(array[i].ToString());
						modelList.Add(tempData);
					}
					callBack.Invoke(modelList);
				}
			}

		}
	}

	/*-----------------------充值回调 向服务器请求奖励-----------------------------*/
	public void payResult(Action<string, string> callBack)
    {
		StartCoroutine(payResultRequest(callBack));
    }

	private IEnumerator payResultRequest(Action<string, string> callBack)
	{
		WWWForm form = new WWWForm();
		string strTemp = SaveData.EncryptAES("userId");
		string strTemp1 = SaveData.EncryptAES(GameMgr.gameMgr.m_strPlayerUid);
		form.AddField(strTemp, strTemp1);

		Debug.Log("payResultRequest 充值回调 向服务器请求奖励....................");
		string strUrl = GetUrlByRequestId(RequiseType.nPayResultReward);
		using (UnityWebRequest www = UnityWebRequest.Post(strUrl, form))
		{
			yield return www.SendWebRequest();
			if (www.isNetworkError || www.isHttpError)
			{
				Debug.LogError("payResultRequest fail");
				Debug.LogError(www.error);
				// Callback arguments are a status and a payload: ("0","0") for a failed request or
				// an empty body, and ("1", decrypted body) otherwise.
				callBack.Invoke("0", "0");
			}
			else
			{
				if (www.responseCode == 200)
				{
					Debug.LogError("payResultRequest success");
					// An empty body means no reward and is reported before any decryption is
					// attempted.
					if (www.downloadHandler.text.Length == 0)
                    {
						Debug.LogError("没有返回奖励......");
						callBack.Invoke("0", "0");
					}
					else
                    {
						string strReturn = SaveData.DecryptAES(www.downloadHandler.text);
						Debug.LogError(strReturn);
						callBack.Invoke("1", strReturn);
					}
				}
			}

		}
	}

	/*-----------------------请求广告类型-----------------------------*/
	public void AdsType()
    {
		StartCoroutine(AdsTypeRequest());
	}

	private IEnumerator AdsTypeRequest()
    {
		WWWForm form = new WWWForm();
		// Unlike the other requests, this field name and value are sent unencrypted, and the reply
		// is stored without decryption.
		string strTemp = "platform";
		string strTemp1 = GameMgr.gameMgr.m_strPlatformTag;
		form.AddField(strTemp, strTemp1);

		Debug.Log("AdsTypeRequest 请求广告的类型 ....................");
		string strUrl = GetUrlByRequestId(RequiseType.nAdsType);
		using (UnityWebRequest www = UnityWebRequest.Post(strUrl, form))
		{
			yield return www.SendWebRequest();
			if (www.isNetworkError || www.isHttpError)
			{
				Debug.LogError("AdsTypeRequest fail");
				Debug.LogError(www.error);
			}
			else
			{
				if (www.responseCode == 200)
				{
					Debug.LogError("AdsTypeRequest success");
					// The raw reply text becomes the shared ads type on GameMgr, and on failure
					// the previous value stays; there is no callback, so readers must check
					// GameMgr once the request has completed.
					GameMgr.gameMgr.m_strAdsType = www.downloadHandler.text;
					Debug.Log("AdsTypeRequest back GameMgr.gameMgr.m_strAdsType =" + GameMgr.gameMgr.m_strAdsType);
				}
			}

		}
	}

	/*-----------------------广告播放成功次数记录请求-----------------------------*/
	public void PlayAdsSucceed()
    {
		StartCoroutine(PlayAdsSucceedRequest());
	}

	/// <summary>
	/// Posts the encrypted player uid and only logs the outcome; callers are never notified.
	/// </summary>
	private IEnumerator PlayAdsSucceedRequest()
	{
		WWWForm form = new WWWForm();
		string strTemp = SaveData.EncryptAES("userId");
		string strTemp1 = SaveData.EncryptAES(GameMgr.gameMgr.m_strPlayerUid);
		form.AddField(strTemp, strTemp1);

		Debug.Log("AdsTypeRequest 请求广告的类型 ....................");
		string strUrl = GetUrlByRequestId(RequiseType.nPlayAdsSucceed);
		using (UnityWebRequest www = UnityWebRequest.Post(strUrl, form))
		{
			yield return www.SendWebRequest();
			if (www.isNetworkError || www.isHttpError)
			{
				Debug.LogError("PlayAdsSucceedRequest 广告记录次数 fail");
				Debug.LogError(www.error);
			}
			else
			{
				if (www.responseCode == 200)
				{
					Debug.LogError("PlayAdsSucceedRequest 广告记录次数 success");
				}
			}

		}
	}

	public void TestPost(int index)
	{
		StartCoroutine(TestPostRequest(index));
	}

	/// <summary>
	/// Debug helper that posts the index as a plain "key" field to a fixed local endpoint outside
	/// the route table and logs the reply.
	/// </summary>
	private IEnumerator TestPostRequest(int index)
	{
		string strUrl = "http://localhost:3000/users";
		WWWForm form = new WWWForm();

		string key = "key";
		string value = index.ToString();
		form.AddField(key, value);


		Debug.Log("TestPostRequest index = " + index.ToString());
		using (UnityWebRequest www = UnityWebRequest.Post(strUrl, form))
		{
			yield return www.SendWebRequest();

			if (www.isNetworkError || www.isHttpError)
			{
				Debug.LogError(www.error);
			}
			else
			{

				if (www.responseCode == 200)
				{
					Debug.LogError("www.downloadHandler.text = " + www.downloadHandler.text);

				}
			}

		}
	}

	public void TestPostTT(int index)
	{
		StartCoroutine(TestPostRequestTT(index));
	}

	/// <summary>
	/// Debug helper that posts fixed plain fields to a fixed endpoint outside the route table; the
	/// reply is only logged.
	/// </summary>
	private IEnumerator TestPostRequestTT(int index)
	{
		string strUrl = "http://apisdk.example/Api/Login/CheckLogin";
		WWWForm form = new WWWForm();
		int value = 0;
		form.AddField("GameId", value);

		string key1 = "UserCode";
		string value1 = "YOUR_USER_CODE";
		form.AddField(key1, value1);

		string key3 = "LoginToken";
		string value3 = "YOUR_LOGIN_TOKEN";
		form.AddField(key3, value3);

		string key2 = "Sign";
		string value2 = "YOUR_SIGN";
		form.AddField(key2, value2);


		Debug.Log("TestPostRequest");
		using (UnityWebRequest www = UnityWebRequest.Post(strUrl, form))
		{
			yield return www.SendWebRequest();

			if (www.isNetworkError || www.isHttpError)
			{
				Debug.LogError(www.error);
			}
			else
			{

				if (www.responseCode == 200)
				{
					Debug.LogError("www.downloadHandler.text = " + www.downloadHandler.text);

				}
			}

		}
	}
}
