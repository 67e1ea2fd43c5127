using UnityEngine;

/// <summary>
/// These are mutable static fields rather than constants, so any code can reassign them at runtime.
/// </summary>
public static class AdsType
{
    /// <summary>
    /// 广告平台类型
    /// </summary>
    public static string strUnityAds = "unityAds";

    public static string strVungleAds = "VungleAds";

    /// <summary>
    /// 表示没有激活广告功能   --- 可以后做兼容...避免将来如果需要关闭广告功能可以直接修改服务器即可
    /// </summary>
    public static string strOtherAds = "otherAds";

}
