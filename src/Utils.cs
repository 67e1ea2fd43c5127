/*
 * Static helpers for the game: string splitting, random picks from table rows loaded through the
 * LData managers, UI object creation, rectangle overlap, screen-to-canvas conversion, player
 * checks, random names and a reference screen size. The methods are independent of each other.
 * GetScreenPoint needs myCanvas and myCamera assigned beforehand, and the table lookups need their
 * managers loaded.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;

public static class Utils
{
    public static string[] Split(string strOrigin, string strTag)
    {
        // Each character of strTag is a separator, so ";," splits on either one, and empty entries
        // are kept.
        char[] cTag = strTag.ToCharArray();
        return strOrigin.Split(cTag);
    }
    public static int GetRandom(int min, int max)
    {
        // The integer Range excludes max, so GetRandom(0, 3) returns 0, 1 or 2.
        return UnityEngine.Random.Range(min, max);        
    }
    //获取地图道具
    public static int GetPorpByMapId(int mapId)
    {
        var data = LDataMapManager.Instance.GetDataByKey(mapId.ToString());
        string[] mapPropArr = Split(data.showPropIds, ";");
        string[] maoChance = Split(data.propPossibility, ";");
        int startIndex = 0;
        // propPossibility is read as cumulative thresholds whose last entry is the total. Example:
        // with "30;70;100", num falls in 0..99; num 50 exceeds only 30, so index 1 is chosen,
        // while num 30 exceeds none and gives index 0.
        int N = int.Parse(maoChance[maoChance.Length - 1]);
        int num = GetRandom(startIndex, N);
        int index = 0;
        for (int i = 0; i < maoChance.Length; i++)
        {
            if (num > int.Parse(maoChance[i]))
            {
                index += 1;
            }
        }
        return int.Parse(mapPropArr[index]);
    }
    //获取奖励，中彩随机出道具
    public static int GetSrack(int propId)
    {
        var data = LDataPropManager.Instance.GetDataByKey(propId.ToString());
        string[] srackArr = Split(data.srack, ";");
        // Picks one id uniformly from the prop's semicolon-separated srack list.
        int index = GetRandom(0, srackArr.Length);
        return int.Parse(srackArr[index]);
    }
    public static GameObject NewObject(GameObject obj, Transform parent = null, float posY = 0)
    {
        GameObject childObj = GameObject.Instantiate(obj);
        if (parent != null)
            childObj.transform.SetParent(parent);
        // Local values are set after parenting, so the copy sits at the parent's origin raised by
        // posY, with unit scale and no rotation.
        childObj.transform.localPosition = new Vector3(0, posY, 0);
        childObj.transform.localScale = new Vector3(1, 1, 1);
        childObj.transform.localRotation = Quaternion.identity;

        return childObj;
    }
    public static bool CheckNumIsExist(ref List<int> list, int num)
    {
        foreach (var item in list)
        {
            if (item == num)
                return true;
        }
        return false;
    }

    public static Canvas myCanvas;
    public static Camera myCamera;
    public static bool isCollisionWithRect(float x1, float y1, float w1, float h1, float x2, float y2, float w2, float h2)
    {
        // Each rectangle is x, y, width and height, and edges that only touch count as no overlap.
        // Example: with (0,0,10,10) and (10,0,5,5), x1 + w1 equals x2, so the result is false.
        if (x1 >= x2 && x1 >= x2 + w2) //　x轴判断
            return false;
        if (x1 <= x2 && x1 + w1 <= x2) //　x轴判断
            return false;
        if (y1 >= y2 && y1 >= y2 + h2) //　y轴判断
            return false;
        if (y1 <= y2 && y1 + h1 <= y2) //　y轴判断
            return false;
        return true;                   //　否则相交
    }
    public static Vector3 GetScreenPoint(GameObject obj)
    {
        Vector2 vPos;
        // Projects the object through the main camera to screen space, then into the canvas
        // rectangle's local space using myCamera. Vector3.one is returned when the point cannot be
        // mapped.
        if (RectTransformUtility.ScreenPointToLocalPointInRectangle(myCanvas.transform as RectTransform, (Vector2)Camera.main.WorldToScreenPoint(obj.transform.position), myCamera, out vPos))
        {
            return new Vector3(vPos.x, vPos.y);
        }
        return Vector3.one;
    }

    public static GesturesData GetRandomGesturesData()
    {
        // Yields ids 1 to 11 only, since Range excludes 12.
        int nIndex = GetRandom(1, 12);
        return LDataGesturesManager.Instance.GetDataByKey(nIndex.ToString());
    }
    public static int GetGesturesIdByResName(string strName)
    {
        foreach(var paris in LDataGesturesManager.Instance.baseDataList)
        {
            var config = paris.Value;
            // Matches either the old or the new resource name; 0 means no match was found.
            if(config.resName == strName || strName == config.newResName)
            {
                return config.id;
            }
        }
        return 0;
    }

    public static bool CheckPlayerInfoIsNew(PlayerModel model)
    {
        // A player counts as new only when both best scores are zero and the roles string and name
        // both hold their default values.
        if(model.normalMaxScore == 0 && model.challengerMaxScore == 0 && model.rolesInfo == "1#0" && model.name == "新玩家")
        {
            return true;
        }
        return false;
    }

    //检查玩家金币是否足够
    public static bool CheckPlayerGoldIsEnough(int nSpendGold, bool isShowPrompt = true)
    {
        Debug.Log("CheckPlayerGoldIsEnough   m_playerInfo.gold = " + GameMgr.gameMgr.m_playerInfo.gold + "  nSpendGold = " + nSpendGold);
        if (GameMgr.gameMgr.m_playerInfo.gold < nSpendGold)
        {
            if (isShowPrompt)
            {
            }
            // The shop view opens whenever gold is short, whatever isShowPrompt is.
            GameMgr.uiMgr.ShowView(UIViewId.nShopView, (IView obj) => {

            });
            return false;
        }
        return true;
    }
    public static string GetRandomName()
    {
        // English returns an empty name; other languages pick a random row and gender.
        if (Common.nLanguage == LangugeType.nEnglish)
        {
            return string.Empty;
        }
        // Name rows are keyed 1 to Count.
        int nMaxCount = LDataNameManager.Instance.baseDataList.Count;
        int randomIndex = GetRandom(1, nMaxCount + 1);
        // A value of 1 takes the male first and last name fields, and 0 takes the female ones.
        int randomSex = GetRandom(0, 2);
        var config =  LDataNameManager.Instance.GetDataByKey(randomIndex.ToString());
        string strName = string.Empty;
        if (randomSex == 1)
        {
            strName =  config.Mfirstname + config.Mlastname;
        }
        else
        {
            strName = config.Wfirstname + config.Wlastname;
        }
        return strName;
    }

    public static Vector2 GetSizeDelta(bool isFitWidth = true) //isFitWidth 是否适配宽
    {
        float nwidth = 1080;
        float nheight = 1920;

        // Each dimension grows past 1080x1920 only when the screen is larger, and width only when
        // isFitWidth is true. Example: 1440x2560 gives 1440x2560, and 720x1280 gives 1080x1920.
        if (Screen.width > 1080 && isFitWidth)
        {
            nwidth = Screen.width;
        }
        if (Screen.height > 1920)
        {
            nheight = Screen.height;
        }

        return new Vector2(nwidth, nheight);
    }
}
