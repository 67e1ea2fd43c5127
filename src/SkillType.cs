using UnityEngine;

/// <summary>
/// Skill ids 1001 to 1014. Each value equals the number in its field name, so a change must keep
/// name and value in step.
/// </summary>
public static class SkillType
{
    /// <summary>
    /// 双倍金币 
    /// </summary>
    public static int Skill_1001 = 1001;

    /// <summary>
    /// 双倍经验
    /// </summary>
    public static int Skill_1002 = 1002;


    /// <summary>
    /// 炸弹人
    /// </summary>
    public static int Skill_1003 = 1003;


    /// <summary>
    /// 鬼见愁
    /// </summary>
    public static int Skill_1004 = 1004;

    /// <summary>
    /// 跳窗达人
    /// </summary>
    public static int Skill_1005 = 1005;

    /// <summary>
    /// 炽烈心火
    /// </summary>
    public static int Skill_1006 = 1006;


    /// <summary>
    /// 破坏大师
    /// </summary>
    public static int Skill_1007 = 1007;

    /// <summary>
    /// 预警雷达
    /// </summary>
    public static int Skill_1008 = 1008;


    /// <summary>
    /// 深海遗物
    /// </summary>
    public static int Skill_1009 = 1009;


    /// <summary>
    /// 灼烧地面
    /// </summary>
    public static int Skill_1010 = 1010;


    public static int Skill_1011 = 1011;


    /// <summary>
    /// 淹没大地
    /// </summary>
    public static int Skill_1012 = 1012;


    /// <summary>
    /// 毒液喷射
    /// </summary>
    public static int Skill_1013 = 1013;


    /// <summary>
    /// 同类相吸
    /// </summary>
    public static int Skill_1014 = 1014;
}
