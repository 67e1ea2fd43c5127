/*
 * Holds the global tuning values as one row under key "1", created and filled on first use of
 * Instance, the same way as the gestures table.
 */
using System.Collections.Generic;
/// <summary>
/// 全局数值结构体
/// </summary>
public struct InfoData
{
    public int infoId;
    public int reviveGold;//金币复活价格
    public float moveSpeed;//地图移动速度
    public float addMoveDuringTime;//加速时间
    public float addMoveMaxDuringTime;//加速最大持续时间
    public float addMoveSpeed;//加速度最大值
    public float roleOffsetY;//角色每次移动的偏移量
    public float roleFitoffsetT;//角色修正后的偏移量
    public float roleDropSpeedY;//角色下降速度
    public int roleMaxLevel;//角色最高等级

    public InfoData(int infoId, int reviveGold, float moveSpeed, float addMoveDuringTime, float addMoveMaxDuringTime, float addMoveSpeed, float roleOffsetY, float roleFitoffsetT, float roleDropSpeedY, int roleMaxLevel)
    {
        this.infoId = infoId;
        this.reviveGold = reviveGold;
        this.moveSpeed = moveSpeed;
        this.addMoveDuringTime = addMoveDuringTime;
        this.addMoveMaxDuringTime = addMoveMaxDuringTime;
        this.addMoveSpeed = addMoveSpeed;
        this.roleOffsetY = roleOffsetY;
        this.roleFitoffsetT = roleFitoffsetT;
        this.roleDropSpeedY = roleDropSpeedY;
        this.roleMaxLevel = roleMaxLevel;
    }
}

internal class LDataInfoManager
{
    private static LDataInfoManager _instance;

    public Dictionary<string, InfoData> baseDataList = new Dictionary<string, InfoData>();

    public static LDataInfoManager Instance
    {
        get
        {
            // If the _instance is null then create the instance
            if (_instance == null)
            {
                _instance = new LDataInfoManager();
                _instance.InitDatas();
            }

            return _instance;
        }
    }

    public void InitDatas()
    {
        // By position: reviveGold 100, moveSpeed 200, addMoveDuringTime 1, addMoveMaxDuringTime 3,
        // addMoveSpeed -40, roleOffsetY 130, roleFitoffsetT 50, roleDropSpeedY 500, roleMaxLevel
        // 5.
        baseDataList.Add("1", new InfoData(1, 100, 200f, 1f, 3f, -40f, 130f, 50f, 500f, 5));
    }

    public InfoData GetDataByKey(string key)
    {
        InfoData _tmpData;
        // Any key other than "1" gives an InfoData whose fields are all zero.
        baseDataList.TryGetValue(key, out _tmpData);
        return _tmpData;
    }
}
