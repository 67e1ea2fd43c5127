/// <summary>
/// View ids 0 to 15, each used once. nGameOverView has no initializer and so is 0. Each view
/// assigns its own id to m_nViewId in Show.
/// </summary>
public static class UIViewId
{

    /// <summary>
    /// 失败界面
    /// </summary>
    public static int nGameOverView;

    /// <summary>
    /// 排行榜界面
    /// </summary>
    public static int nRankingView = 1;


    /// <summary>
    /// 复活界面
    /// </summary>
    public static int nReviveView = 2;

    /// <summary>
    /// 商店界面
    /// </summary>
    public static int nShopView = 3;

    /// <summary>
    /// 暂停界面
    /// </summary>
    public static int nPauseView = 4;


    /// <summary>
    /// 战斗界面
    /// </summary>
    public static int nBattleView = 5;


    /// <summary>
    /// 主界面
    /// </summary>
    public static int nMainView = 6;


    /// <summary>
    /// 白屏界面
    /// </summary>
    public static int nWhiteScreenView = 7;


    /// <summary>
    /// 倒计时界面
    /// </summary>
    public static int nCountdownView = 8;


    /// <summary>
    /// 系统设置界面
    /// </summary>
    public static int nSetUpView = 9;


    /// <summary>
    /// 登录界面
    /// </summary>
    public static int nLoginView = 10;

    /// <summary>
    /// 开始界面
    /// </summary>
    public static int nStartView = 11;


    /// <summary>
    /// 加载界面
    /// </summary>
    public static int nLoadingView = 12;

    /// <summary>
    /// 剧情界面
    /// </summary>
    public static int nStoryView = 13;



    /// <summary>
    /// 更名界面
    /// </summary>
    public static int nChangeName = 14;

    /// <summary>
    /// 更换语言界面
    /// </summary>
    public static int nChangeLanguage = 15;


}
