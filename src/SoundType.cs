/// <summary>
/// Clip names passed to the sound manager. The prop clips carry the matching PropType numbers: door
/// 11, gold 13, energy sphere 15.
/// </summary>
public static class SoundType
{
    /// <summary>
    /// 背景音乐
    /// </summary>
    public static string strMainBackgroundMusic = "music_background_home" ;

    /// <summary>
    /// 按钮点击
    /// </summary>
    public static string strClickButton = "music_ui_button";

    /// <summary>
    /// 选择角色
    /// </summary>
    public static string strChooseRole = "music_ui_xuanren" ;

    /// <summary>
    /// 石人巨兽死亡
    /// </summary>
    public static string strStoneGiantBossDie = "music_boss01_die";

    /// <summary>
    /// 触手怪死亡
    /// </summary>
    public static string strTentacleBossDie = "music_boss02_die";

    /// <summary>
    /// 触手怪上方显示手势
    /// </summary>
    public static string strShowTentacleBossGestures =  "music_boss02_xiaoguai";

    /// <summary>
    /// 角色手势消失
    /// </summary>
    public static string strRemoveGestures =  "music_bosstuan_xiaochu";

    /// <summary>
    /// 触门出现
    /// </summary>
    public static string strPropDoor = "music_prop11_door";

    /// <summary>
    /// 金币道具出现
    /// </summary>
    public static string strPropGold = "music_prop13_jinbi";

    /// <summary>
    ///  能能球出现
    /// </summary>
    public static string strPropEnergySphere = "music_prop15_nengliangqiu";

    /// <summary>
    /// 角色冲刺 
    /// </summary>
    public static string strPropRoleSprint = "music_prop99_chongci";

    /// <summary>
    /// 障碍生成
    /// </summary>
    public static string strPropBreak = "music_prop_break";

    /// <summary>
    /// 人物死亡
    /// </summary>
    public static string strRoleDie = "human_die";

    /// <summary>
    /// 倒计时音效1
    /// </summary>
    public static string strCountdown1 = "music_ui_daojishi01";

    /// <summary>
    /// 倒计时音效2
    /// </summary>
    public static string strCountdown2 = "music_ui_daojishi02";
}
