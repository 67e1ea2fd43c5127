/*
 * Defines the shop record and a lazily built singleton table of four shop items keyed by shop id
 * string. Each item lists a gold amount, a real-money price and product ids for two stores.
 */
using System.Collections.Generic;/// <summary>
/// 商店表格结构体
/// </summary>
public struct ShopData
{
    public int shopId;//商店id
    public int gold;//需要金币
    /// <summary>
    /// A float, unlike the int rmb in RoleData. Rows hold 6, 12, 18 and 30.
    /// </summary>
    public float rmb;//需要人民币
    public string productId;//苹果商品id
    /// <summary>
    /// True for every row in this table.
    /// </summary>
    public bool isConsumable;//是否为消耗品
    public string andProductId;//安卓商品id

    public ShopData(int shopId, int gold, float rmb, string productId, bool isConsumable, string andProductId)
    {
        this.shopId = shopId;
        this.gold = gold;
        this.rmb = rmb;
        this.productId = productId;
        this.isConsumable = isConsumable;
        this.andProductId = andProductId;
    }
}

internal class LDataShopManager
{
    private static LDataShopManager _instance;

    public Dictionary<string, ShopData> baseDataList = new Dictionary<string, ShopData>();

    public LDataShopManager()
    {
    }

    public static LDataShopManager Instance
    {
        get
        {
            // If the _instance is null then create the instance
            if (_instance == null)
            {
                // Built and filled on the first Instance read. InitDatas uses Dictionary.Add, so a
                // second call would throw on the existing keys.
                _instance = new LDataShopManager();
                _instance.InitDatas();
            }

            return _instance;
        }
    }

    public void InitDatas()
    {
        // The key string matches shopId, and gold rises with rmb from 600 at 6 to 3300 at 30.
        baseDataList.Add("1", new ShopData(1, 600, 6f, "dxts.velvolia.com.coin1", true, "dxts.okgameand.com.coin1"));
        baseDataList.Add("2", new ShopData(2, 1300, 12, "dxts.velvolia.com.coin2", true, "dxts.okgameand.com.coin2"));
        baseDataList.Add("3", new ShopData(3, 2000, 18, "dxts.velvolia.com.coin3", true, "dxts.okgameand.com.coin3"));
        baseDataList.Add("4", new ShopData(4, 3300, 30, "dxts.velvolia.com.coin4", true, "dxts.okgameand.com.coin4"));

    }

    public ShopData GetDataByKey(string key)
    {
        ShopData _tmpData;

        // A missing key yields default(ShopData): zero amounts, null ids and isConsumable false.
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
