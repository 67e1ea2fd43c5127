/// <summary>
/// Holds two string keys, BossManager and countdown, as shared constants.
/// </summary>
public static class TimeTaskKey
{
    /// <summary>
    /// 怪物发送协程
    /// </summary>
    public static string strBossManager = "BossManager";


    public static string strCountdown = "countdown";
}
