/// <summary>
/// Prop ids are not contiguous: jellyfish is 4, and the rest are 11–15. Prop clip names in
/// SoundType embed 11, 13 and 15.
/// </summary>
public static class PropType
{

    /// <summary>
    /// 能量球
    /// </summary>
    public static int nEnergySphere = 15;


    /// <summary>
    /// 保护罩
    /// </summary>
    public static int nShield = 12;

    /// <summary>
    /// 传送门
    /// </summary>
    public static int nDoor = 11;

    /// <summary>
    /// 金币
    /// </summary>
    public static int nGold = 13;

    /// <summary>
    /// 金币宝箱
    /// </summary>
    public static int nGoldBox = 14;

    /// <summary>
    /// 水母
    /// </summary>
    public static int nJellyFish = 4;
}
