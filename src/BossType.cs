public static class BossType
{
    /// <summary>
    /// 石头巨人 (手势)
    /// </summary>
    public static int nStoneGesures = 1;

    /// <summary>
    /// 石头巨人 (弹射公牛)
    /// </summary>
    public static int nStonePingPong = 2;
}
