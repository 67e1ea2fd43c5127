/*
 * Holds a fixed table of eleven gestures, keyed by their id written as a string ("1" to "11"). The
 * Instance getter creates the only instance on first use and fills the table right away. Lookups
 * go through GetDataByKey.
 */
using System.Collections.Generic;
/// <summary>
/// 手势表格结构体: resName is the icon in games/Sprites/boss/sign/ and the name of the drawn
/// gesture's template; newResName is a second template for the same gesture.
/// </summary>
public struct GesturesData
{
    public int id;
    public string resName;
    public string newResName;

    public GesturesData(int id, string resName, string newResName)
    {
        this.id = id;
        this.resName = resName;
        this.newResName = newResName;
    }
}

internal class LDataGesturesManager
{
    private static LDataGesturesManager _instance;

    public Dictionary<string, GesturesData> baseDataList = new Dictionary<string, GesturesData>();

    public static LDataGesturesManager Instance
    {
        get
        {
            // If the _instance is null then create the instance
            if (_instance == null)
            {
                // InitDatas runs once, right after construction. Calling it again on the same
                // instance throws ArgumentException, because Dictionary.Add rejects keys it
                // already holds.
                _instance = new LDataGesturesManager();
                _instance.InitDatas();
            }

            return _instance;
        }
    }

    public void InitDatas()
    {
        baseDataList.Add("1", new GesturesData(1, "sign_circle", "sign_circle2"));
        baseDataList.Add("2", new GesturesData(2, "sign_triangle", "sign_triangle2"));
        baseDataList.Add("3", new GesturesData(3, "sign_square", "sign_square2"));
        baseDataList.Add("4", new GesturesData(4, "sign_v", "sign_v2"));
        baseDataList.Add("5", new GesturesData(5, "sign_z", "sign_z2"));
        baseDataList.Add("6", new GesturesData(6, "sign_s", "sign_s2"));
        baseDataList.Add("7", new GesturesData(7, "sign_m", "sign_m2"));
        baseDataList.Add("8", new GesturesData(8, "sign_w", "sign_w2"));
        baseDataList.Add("9", new GesturesData(9, "sign_n", "sign_n2"));
        baseDataList.Add("10", new GesturesData(10, "sign_arrow", "sign_arrow2"));
        baseDataList.Add("11", new GesturesData(11, "sign_star", "sign_star2"));
    }

    public GesturesData GetDataByKey(string key)
    {
        GesturesData _tmpData;
        // An unknown key such as "12" or "0" leaves the out value at its default: id 0 and both
        // names null, so id 0 marks a miss.
        baseDataList.TryGetValue(key, out _tmpData);
        return _tmpData;
    }
}
