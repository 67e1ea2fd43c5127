/*
 * Sends a player record to a login endpoint as a form whose field names and values are
 * AES-encrypted through SaveData. It then decrypts the reply and parses it as JSON into a
 * PlayerInfo. TestHttp starts the upload coroutine in Start, and SendUrl is a GET helper that logs
 * the response body.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;

class PlayerInfo
{
    public string userId;
    public int nGold;
    public string name = string.Empty;
    public string rolesInfo = string.Empty;

    public PlayerInfo()
    {
    }
    public WWWForm GetNetData()
    {
        WWWForm mForm = new WWWForm();

        // Both key and value are encrypted, so the receiver must decrypt the field names too; gold
        // is sent as its decimal string.
        string mKey = SaveData.EncryptAES("userId");
        string mValue = SaveData.EncryptAES(userId);
        mForm.AddField(mKey, mValue);

        mKey = SaveData.EncryptAES("name");
        mValue = SaveData.EncryptAES(name);
        mForm.AddField(mKey, mValue);


        mKey = SaveData.EncryptAES("gold");
        mValue = SaveData.EncryptAES(nGold.ToString());
        mForm.AddField(mKey, mValue);

        mKey = SaveData.EncryptAES("rolesInfo");
        mValue = SaveData.EncryptAES(rolesInfo);
        mForm.AddField(mKey, mValue);


        return mForm;

    }
}

public class TestHttp : MonoBehaviour
{
    void Start()
    {
        StartCoroutine(Upload());
    }

    IEnumerator Upload()
    {
        PlayerInfo info = new PlayerInfo();
        info.userId = "987654465ddfd";
        info.name = "uuuuu";

        string strUrl = "http://203.0.113.10:3000/users/login";
        Debug.LogError("开始请求post.................");
        // The using block disposes the request after the coroutine resumes from the send.
        using (UnityWebRequest www = UnityWebRequest.Post(strUrl, info.GetNetData()))
        {
            yield return www.SendWebRequest();
            // Network and HTTP errors are logged. A success body is handled only on status 200, so
            // other 2xx codes produce no output.
            if (www.isNetworkError || www.isHttpError)
            {
                Debug.LogError(www.error);
            }
            else
            {
                if (www.responseCode == 200)
                {
                    // The body is treated as AES ciphertext, and its plaintext must use
                    // PlayerInfo's public field names for JsonUtility to fill them.
                    string strData = SaveData.DecryptAES(www.downloadHandler.text);
                    Debug.LogError(strData);
                    PlayerInfo playerInfo = JsonUtility.FromJson<PlayerInfo>(strData);

                    Debug.LogError("服务器返回了数据库的数据");
                    Debug.LogError(playerInfo.userId);
                    Debug.LogError(playerInfo.name);
                }
            }
        }

    }

    IEnumerator SendUrl(string url)
    {
        using (UnityWebRequest www = UnityWebRequest.Get(url))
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
                    Debug.LogError(www.downloadHandler.text);
                }
            }
        }
    }


}
