/*
 * Defines the tip message record and a lazily built singleton table keyed by tip id string. Each
 * message holds a Chinese text and an English text joined by a semicolon, and some carry an XXX
 * placeholder.
 */
using System.Collections.Generic;/// <summary>
/// 提示信息结构体
/// </summary>
public struct TipsData
{
    public int tipsid;
    public string tips;
    /// <summary>
    /// Every row sets this to "0".
    /// </summary>
    public string tipscolor;

    public TipsData(int tipsid, string tips, string tipscolor)
    {
        this.tipsid = tipsid;
        this.tips = tips;
        this.tipscolor = tipscolor;
    }
}

internal class LDataTipsManager
{
    private static LDataTipsManager _instance;

    public Dictionary<string, TipsData> baseDataList = new Dictionary<string, TipsData>();

    public LDataTipsManager()
    {
    }

    public static LDataTipsManager Instance
    {
        get
        {
            // If the _instance is null then create the instance
            if (_instance == null)
            {
                // Built and filled on the first Instance read. InitDatas uses Dictionary.Add, so a
                // second call would throw on the existing keys.
                _instance = new LDataTipsManager();
                _instance.InitDatas();
            }

            return _instance;
        }
    }

    public void InitDatas()
    {
        // Tips 1 and 3 contain XXX, a placeholder for the purchased item's name.
        baseDataList.Add("1", new TipsData(1, "购买成功,获得XXX;The purchase is done and you got XXX", "0"));
        baseDataList.Add("2", new TipsData(2, "升级成功;You have upgrade successfully", "0"));
        baseDataList.Add("3", new TipsData(3, "没有获得XXX,请先购买;Don't get XXX , Please buy first", "0"));
        baseDataList.Add("4", new TipsData(4, "请输入3-6个字符;Please enter 3~6 characters", "0"));
        baseDataList.Add("5", new TipsData(5, "请不要使用违禁字;Do not use forbidden words", "0"));
        baseDataList.Add("6", new TipsData(6, "网络异常,请检查网络状态再重试; Please check the network and try again", "0"));
        baseDataList.Add("7", new TipsData(7, "广告正在加载中，请稍后;The Ad is being loaded, please wait", "0"));

    }

    public TipsData GetDataByKey(string key)
    {
        TipsData _tmpData;

        // A missing key returns default(TipsData), whose tips string is null, so callers that
        // split or show it must handle that.
        if (baseDataList.TryGetValue(key, out _tmpData))
        {
            return _tmpData;
        }
        else
        {
            return _tmpData;
        }
    }
}
