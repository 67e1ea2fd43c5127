/// <summary>
/// Request codes 0 through 7. nLogin has no initializer and so is 0. Each code must stay distinct
/// so requests can be told apart.
/// </summary>
public static class RequiseType
{

    /// <summary>
    /// 玩家登录
    /// </summary>
    public static int nLogin;
    /// <summary>
    /// 玩家数据更新
    /// </summary>
    public static int nUpdateInfo = 1;

    /// <summary>
    /// 玩家更改昵称
    /// </summary>
    public static int nChangeNmae = 2;

    /// <summary>
    /// 请求IOS平台验证
    /// </summary>
    public static int nIosCheckLogin = 3;

    /// <summary>
    /// 最佳排行榜的信息    
    /// </summary>
    public static int nRankingInfo = 4;


    /// <summary>
    ///  请求今天的支付订单是否已经发放奖励（IOS）
    /// </summary>
    public static int nPayResultReward = 5;



    /// <summary>
    /// 请求广告平台属性
    /// </summary>
    public static int nAdsType = 6;



    /// <summary>
    /// 表示玩家观看了视频   这个影响到一些奖励数据
    /// </summary>
    public static int nPlayAdsSucceed = 7;




}
