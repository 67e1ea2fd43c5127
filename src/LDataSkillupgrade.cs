/*
 * Defines the skill upgrade record and a lazily built singleton table keyed by skill id string.
 * RoleData.skillId points at rows 1001 to 1007 and RoleData.upskillID at rows 1008 to 1014. Each
 * row pairs a description with one numeric value.
 */
using System.Collections.Generic;/// <summary>
/// 技能升级结构体
/// </summary>
public struct SkillupgradeData
{
    /// <summary>
    /// The key string of each row equals this id.
    /// </summary>
    public int skiilId;//技能id
    public string desc;
    /// <summary>
    /// Read together with desc. For example, 1004 describes a 10% bonus with 0.1, and 1005
    /// describes doubling with 2.
    /// </summary>
    public float value;

    public SkillupgradeData(int skiilId, string desc, float value)
    {
        this.skiilId = skiilId;
        this.desc = desc;
        this.value = value;
    }
}

internal class LDataSkillupgradeManager
{
    private static LDataSkillupgradeManager _instance;

    public Dictionary<string, SkillupgradeData> baseDataList = new Dictionary<string, SkillupgradeData>();

    public LDataSkillupgradeManager()
    {
    }

    public static LDataSkillupgradeManager Instance
    {
        get
        {
            // If the _instance is null then create the instance
            if (_instance == null)
            {
                // Built and filled on the first Instance read. InitDatas uses Dictionary.Add, so a
                // second call would throw on duplicate keys.
                _instance = new LDataSkillupgradeManager();
                _instance.InitDatas();
            }

            return _instance;
        }
    }

    public void InitDatas()
    {
        // Row 1001 has the description "无" and value 0.
        baseDataList.Add("1001", new SkillupgradeData(1001, "无", 0));
        baseDataList.Add("1002", new SkillupgradeData(1002, "可以免疫水母（ID：3水母）怪物伤害", 0));
        baseDataList.Add("1003", new SkillupgradeData(1003, "开局获得一个护盾", 0));
        baseDataList.Add("1004", new SkillupgradeData(1004, "结算时可以获得当前游戏中获得金币数量10%的加成（取整数）", 0.1f));
        baseDataList.Add("1005", new SkillupgradeData(1005, "冲刺技能时间增加1倍", 2f));
        baseDataList.Add("1006", new SkillupgradeData(1006, "成功躲避子弹，获得1个金币", 1f));
        baseDataList.Add("1007", new SkillupgradeData(1007, "死亡后，可重生一次。", 1f));
        // Rows from 1008 on are the upgraded skills.
        baseDataList.Add("1008", new SkillupgradeData(1008, "冲刺时长增加5%", 0.05f));
        baseDataList.Add("1009", new SkillupgradeData(1009, "撞击生物（ID：3水母）可以获得一个金币", 1f));
        baseDataList.Add("1010", new SkillupgradeData(1010, "在护盾状态获得的金币数量+1", 1f));
        baseDataList.Add("1011", new SkillupgradeData(1011, "结算时获得金币增加10%", 0.1f));
        baseDataList.Add("1012", new SkillupgradeData(1012, "金币场景时长增加10%", 0.1f));
        baseDataList.Add("1013", new SkillupgradeData(1013, "成功躲避子弹，获得金币数量加1", 1f));
        baseDataList.Add("1014", new SkillupgradeData(1014, "开局获得护盾并有5秒冲刺", 2f));

    }

    public SkillupgradeData GetDataByKey(string key)
    {
        SkillupgradeData _tmpData;

        // An unknown key returns default(SkillupgradeData), a struct with value 0 and a null desc.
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
