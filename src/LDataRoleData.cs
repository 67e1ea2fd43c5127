/*
 * Defines the role record and a lazily built singleton table of seven roles keyed by role id
 * string. Each role points into the skill upgrade table through skillId and upskillID. Display
 * strings carry a Chinese part and an English part separated by a semicolon. Roles bought with
 * real money also carry store product ids for two platforms.
 */
using System.Collections.Generic;
/// <summary>
/// 角色表格结构体
/// </summary>
public struct RoleData
{
    public int roleId;//角色id
    public int gold;//需要金币
    public int rmb;//需要人民币
    /// <summary>
    /// Semicolon-separated pairs of two comma-separated numbers, for example 1,500.
    /// </summary>
    public string upgradeInfo;//升级表
    public string name;//角色名称
    /// <summary>
    /// Keys 1001 to 1007 in LDataSkillupgradeManager.
    /// </summary>
    public int skillId;//技能id
    /// <summary>
    /// Keys 1008 to 1014 in LDataSkillupgradeManager.
    /// </summary>
    public int upskillID;//升级技能Id
    public string firstExplain;//技能解释1
    public string secondExplain;//技能解释2
    /// <summary>
    /// The text contains an X placeholder.
    /// </summary>
    public string thirdExplain;//技能解释3
    /// <summary>
    /// Rows with rmb 0 hold "-1" here and in andpruductId.
    /// </summary>
    public string pruductId;//苹果商品id
    public string andpruductId;//安卓商品id
    public RoleData(int roleId, int gold, int rmb, string upgradeInfo, string name, int skillId, int upskillID, string firstExplain, string secondExplain, string thirdExplain, string pruductId, string andpruductId)
    {
        this.roleId = roleId;
        this.gold = gold;
        this.rmb = rmb;
        this.upgradeInfo = upgradeInfo;
        this.name = name;
        this.skillId = skillId;
        this.upskillID = upskillID;
        this.firstExplain = firstExplain;
        this.secondExplain = secondExplain;
        this.thirdExplain = thirdExplain;
        this.pruductId = pruductId;
        this.andpruductId = andpruductId;
    }
}

internal class LDataRoleManager
{
    private static LDataRoleManager _instance;

    public Dictionary<string, RoleData> baseDataList = new Dictionary<string, RoleData>();

    public LDataRoleManager()
    {
    }

    public static LDataRoleManager Instance
    {
        get
        {
            // If the _instance is null then create the instance
            if (_instance == null)
            {
                // Built and filled on the first Instance read. InitDatas uses Dictionary.Add, so
                // calling it again would throw on the existing keys.
                _instance = new LDataRoleManager();
                _instance.InitDatas();
            }

            return _instance;
        }
    }

    public void InitDatas()
    {
        // Role 1 costs no gold and no rmb. Its secondExplain is "0" where other roles have text.
        baseDataList.Add("1", new RoleData(1, 0, 0, "1,500;2,1000;3,2000;4,4000;5,8000", "科学家;Scientist", 1001, 1008, "知识就是力量;Knowledge is power", "0", "级:冲刺时长增加X;Level X : The time of sprint will be X longer", "-1", "-1"));
        baseDataList.Add("2", new RoleData(2, 400, 0, "1,500;2,1000;3,2000;4,4000;5,8000", "生物学家;Biologist", 1002, 1009, "完成工作的方法，是爱惜每一分钟;The way to finish the job is to cherish every minute", "免疫水母伤害;Be immune from jellyfish", "级:撞击水母可以获得X个金币;Level X : Hit jellyfish can get X gold coins", "-1", "-1"));
        baseDataList.Add("3", new RoleData(3, 800, 0, "1,500;2,1000;3,2000;4,4000;5,8000", "地质学家;Geologist", 1003, 1010, "不怀疑不能见真理;Without doubt then without the truth", "开局获得一个护盾;Start with a shield", "级:拥有护盾时获得金币增加X个;Level X : Getting X extra gold coins when you have a shield", "-1", "-1"));
        baseDataList.Add("4", new RoleData(4, 1200, 0, "1,500;2,1000;3,2000;4,4000;5,8000", "大金牙;Golden tooth", 1004, 1011, "时间就是金钱,我的朋友;Time is money, my friends", "结算时可以获得金币数量10%加成;10% gold coin bonus at checkout", "级:获得X的金币加成;Level X : Getting X gold coin bonus", "-1", "-1"));
        // Roles 5 to 7 have gold 0 and rmb 6, 12 and 18, with store product ids filled in.
        baseDataList.Add("5", new RoleData(5, 0, 6, "1,500;2,1000;3,2000;4,4000;5,8000", "机械师;Machinist", 1005, 1012, "机械可以帮助我们;Machine can help us", "冲刺技能时间增加1倍;The time of sprint skill will be double", "级:奖励场景时长增加X;Level X : Awarding the time of scene X longer", "dxts.velvolia.com.coin8", "dxts.okgameand.com.coin8"));
        baseDataList.Add("6", new RoleData(6, 0, 12, "1,500;2,1000;3,2000;4,4000;5,8000", "雇佣兵;Mercenary", 1006, 1013, "冒险常常带来乐趣;Adventure often brings fun", "成功躲避子弹，获得1个金币;Getting 1 gold coin after avoiding bullet", "级:躲避子弹后获得X个金币;Level X : Getting X gold coins after avoiding bullet", "dxts.velvolia.com.coin9", "dxts.okgameand.com.coin9"));
        baseDataList.Add("7", new RoleData(7, 0, 18, "1,500;2,1000;3,2000;4,4000;5,8000", "神秘人;Mystery man", 1007, 1014, "胜败无常，勇气无价;Victory and defeat is changeable, but courage is priceless", "死亡后，可重生一次;Be revived once after death", "级:开局获得护盾并拥有X秒冲刺;Level X : Start with a shield and have X seconds to sprint", "dxts.velvolia.com.coin10", "dxts.okgameand.com.coin10"));

    }

    public RoleData GetDataByKey(string key)
    {
        RoleData _tmpData;

        // An unknown key returns default(RoleData), a struct with zero numbers and null strings,
        // rather than throwing.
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
