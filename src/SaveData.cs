using System;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// 本地存档 (PlayerPrefs) 与加密。The player is saved per uid as JSON encrypted with
/// GameMgr.m_strPassword; the server protocol is encrypted with GameMgr.m_strNetPassword: AES
/// (ECB, PKCS7, key = SHA-256 of the password) in Base64 text. A null text encrypts as empty, and a
/// text that doesn't decrypt gives string.Empty. With no player loaded, the stored one is kept.
/// </summary>
public static class SaveData
{
    private static string strLanguageKey = "nativeLanguage";
    private static string strGuideKey = "guide";
    private static string strPlayerKey = "player_";

    public static int GetNativeLanguage()
    {
        return PlayerPrefs.GetInt(strLanguageKey, -1);
    }

    public static void SaveNativeLanguage(int nLanguage)
    {
        PlayerPrefs.SetInt(strLanguageKey, nLanguage);
    }

    public static PlayerModel GetPlayerInfo(string strUid)
    {
        string strJson = DecryptAES(PlayerPrefs.GetString(strPlayerKey + strUid), GameMgr.m_strPassword);
        if (strJson == string.Empty)
        {
            PlayerModel player = new PlayerModel();
            player.userId = strUid;
            return player;
        }
        return JsonConvert.DeserializeObject<PlayerModel>(strJson);
    }

    public static void SavePlayerInfo(string strUid)
    {
        if (GameMgr.gameMgr.m_playerInfo == null)
        {
            return;
        }
        string strJson = JsonConvert.SerializeObject(GameMgr.gameMgr.m_playerInfo);
        PlayerPrefs.SetString(strPlayerKey + strUid, EncryptAES(strJson, GameMgr.m_strPassword));
    }

    public static bool IsNeedGuide()
    {
        return PlayerPrefs.GetInt(strGuideKey, 0) == 0;
    }

    public static void GuideFinish()
    {
        PlayerPrefs.SetInt(strGuideKey, 1);
    }

    public static string EncryptAES(string str, string key = "")
    {
        if (str == null)
        {
            return string.Empty;
        }
        using (Aes aes = CreateAes(key))
        {
            return Convert.ToBase64String(aes.EncryptEcb(Encoding.UTF8.GetBytes(str), PaddingMode.PKCS7));
        }
    }

    public static string DecryptAES(string str, string key = "")
    {
        try
        {
            using (Aes aes = CreateAes(key))
            {
                return Encoding.UTF8.GetString(aes.DecryptEcb(Convert.FromBase64String(str), PaddingMode.PKCS7));
            }
        }
        catch (Exception)
        {
            return string.Empty;
        }
    }

    private static Aes CreateAes(string key)
    {
        if (key == string.Empty)
        {
            key = GameMgr.m_strNetPassword;
        }
        Aes aes = Aes.Create();
        aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(key));
        return aes;
    }

    /// <summary>
    /// DES (CBC, PKCS7) with an 8-character key, which is also the IV.
    /// </summary>
    public static string EncryptDES(string str, string key)
    {
        if (str == null)
        {
            return string.Empty;
        }
        using (DES des = DES.Create())
        {
            byte[] keyBytes = Encoding.UTF8.GetBytes(key);
            des.Key = keyBytes;
            return Convert.ToBase64String(des.EncryptCbc(Encoding.UTF8.GetBytes(str), keyBytes));
        }
    }

    public static string DecryptDES(string str, string key)
    {
        try
        {
            using (DES des = DES.Create())
            {
                byte[] keyBytes = Encoding.UTF8.GetBytes(key);
                des.Key = keyBytes;
                return Encoding.UTF8.GetString(des.DecryptCbc(Convert.FromBase64String(str), keyBytes));
            }
        }
        catch (Exception)
        {
            return string.Empty;
        }
    }
}
