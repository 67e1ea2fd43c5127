public static class AchievementType
{
    /// <summary>
    /// 普通模式达到100分
    /// </summary>
    public static int nFloor100 = 1;

    /// <summary>
    /// 金币数量
    /// </summary>
    public static int nMoneyTop = 2;

    /// <summary>
    /// 获得生物学家
    /// </summary>
    public static int nBiologist = 3;

    /// <summary>
    /// 获得神秘人
    /// </summary>
    public static int nMysteryMan = 4;
}
