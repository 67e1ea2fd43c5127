/*
 * Holds one player's account data and edits the owned-role list, kept as a single string of
 * id#level entries joined by '|'. Lookups split that string on every call and compare ids as text;
 * UpgradeRoleInfo rebuilds it. Gold changes report the new total as an achievement. GetNetData
 * packs a subset of the fields into an encrypted web form.
 */
using UnityEngine;

public class PlayerModel :ModelBase
{
    public string userId;
    public int gold;
    /// <summary>
    /// Example: '1#0|3#2' means role 1 at level 0 and role 3 at level 2. The parsers below need a
    /// '#' and an integer level in every entry.
    /// </summary>
    public string rolesInfo = "1#0";        // 角色信息ID#等级
    
    //新信息
    public int normalMaxScore;      // 最大里程（普通模式）
    public int challengerMaxScore;  // 最大里程（虐心模式）

    //充值信息
    public int payCount = 0;            //充值次数
    public int payRmb=0;                //充值实际花费
    public string name = "新玩家";
    public string pruductId = string.Empty; //充值产品Id
    public string platform = "Android";          //平台

    /// <summary>
    /// Matches on the id part only; the first entry with that id decides.
    /// </summary>
    public bool IsOwnRoleByRoleId(int roleId)
    {
        string[] roleArr = Utils.Split(rolesInfo, "|");
        foreach (string strRole in roleArr)
        {
            string[] roleInfo = Utils.Split(strRole, "#");
            if(roleInfo[0] == roleId.ToString())
            {
                return true;
            }
        }
        return false;
    }

    public int GetOwnRoleCount()
    {
        string[] roleArr = Utils.Split(rolesInfo, "|");
        return roleArr.Length;
    }

    /// <summary>
    /// Returns 0 both when the role is missing and when it is owned at level 0; int.Parse throws on
    /// a level that is not an integer.
    /// </summary>
    public int GetRoleLevelByRoleId(int roleId)
    {
        string[] roleArr = Utils.Split(rolesInfo, "|");
        foreach (string strRole in roleArr)
        {
            string[] roleInfo = Utils.Split(strRole, "#");
            if (roleInfo[0] == roleId.ToString())
            {
                return int.Parse(roleInfo[1]);
            }
        }
        return 0;
    }

    /// <summary>
    /// Copies identity, gold, roles and scores only; payment fields, product id and platform keep
    /// their own values.
    /// </summary>
    public void ResetDatas(PlayerModel otherModel)
    {
        userId = otherModel.userId;
        name = otherModel.name;
        gold = otherModel.gold;
        rolesInfo = otherModel.rolesInfo;
        normalMaxScore = otherModel.normalMaxScore;
        challengerMaxScore = otherModel.challengerMaxScore;
    }

    /// <summary>
    /// Submits the new total, not the amount added. Neither this method nor SubGold bounds gold, so
    /// SubGold can make it negative.
    /// </summary>
    public void AddGold(int nGold)
    {
        gold += nGold;


        GameMgr.platformHelper.SubmitAchievement(AchievementType.nMoneyTop, gold);
        
    }
    public void SubGold(int nGold)
    {
        gold -= nGold;
        GameMgr.platformHelper.SubmitAchievement(AchievementType.nMoneyTop, gold);
    }
    /// <summary>
    /// Appends without checking ownership, so adding an owned id makes a duplicate entry. Lookups
    /// then see the first match, while UpgradeRoleInfo raises every match.
    /// </summary>
    public void AddNewRoleInfo(int nRoleId)
    {
        rolesInfo +="|"+ nRoleId+"#0";
    }
    //升級角色
    public void UpgradeRoleInfo(int nRoleId)
    {
        // Rebuilds the list entry by entry, raising the level of each matching id and adding '|'
        // after every entry but the last. Example: '1#0|3#2' with id 3 becomes '1#0|3#3'. An
        // unknown id leaves the text as it was.
        string newRolesInfo = string.Empty;
        string[] roleArr = Utils.Split(rolesInfo, "|");
        
        for(int i = 0;i <roleArr.Length; i++)
        {
            string strRole = roleArr[i];
            string[] roleInfo = Utils.Split(strRole, "#");
            if(roleInfo[0] == nRoleId.ToString())
            {
                int newLevel = int.Parse(roleInfo[1]) + 1;
                if(i == roleArr.Length-1)
                {
                    newRolesInfo += roleInfo[0] + "#"+ newLevel;
                }
                else
                {
                    newRolesInfo += roleInfo[0] + "#" + newLevel + "|";
                }

            }else
            {
                if(i == roleArr.Length-1)
                {
                    newRolesInfo += strRole;
                }
                else{
                    newRolesInfo += strRole + "|";
                }
            }
           
        }
        rolesInfo = newRolesInfo;
    }


    /// <summary>
    /// 获取网络数据 数据加密
    /// </summary>
    public WWWForm GetNetData()
    {
        // Adds seven fields, with each field name and each value encrypted separately. Payment
        // count, amount and product id are not included.
        WWWForm form = new WWWForm();
        string key; 
        string value;
        key = SaveData.EncryptAES("userId", string.Empty);
        value = SaveData.EncryptAES(userId, string.Empty);
        form.AddField(key, value);
        key = SaveData.EncryptAES("name", string.Empty);
        value = SaveData.EncryptAES(name, string.Empty);
        form.AddField(key, value);
        key = SaveData.EncryptAES("gold", string.Empty);
        value = SaveData.EncryptAES(gold.ToString(), string.Empty);
        form.AddField(key, value);
        key = SaveData.EncryptAES("rolesInfo", string.Empty);
        value = SaveData.EncryptAES(rolesInfo, string.Empty);
        form.AddField(key, value);
        key = SaveData.EncryptAES("normalMaxScore", string.Empty);
        value = SaveData.EncryptAES(normalMaxScore.ToString(), string.Empty);
        form.AddField(key, value);
        key = SaveData.EncryptAES("challengerMaxScore", string.Empty);
        value = SaveData.EncryptAES(challengerMaxScore.ToString(), string.Empty);
        form.AddField(key, value);
        key = SaveData.EncryptAES("platform", string.Empty);
        value = SaveData.EncryptAES(platform, string.Empty);
        form.AddField(key, value);
        return form;
    }
}
