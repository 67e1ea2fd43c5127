/*
 * Start screen that runs startup in order: platform setup, an optional language pick, SDK init,
 * SDK login with an HTTP check, login to the game server, and then either the story or the game.
 * Each stage is started from the callback of the stage before it. On failure the start button
 * comes back, and pressing it resumes at the first stage whose success flag is still false. Once
 * all three flags are true, a further press, or a call to LoginFinished, runs EnterGameCheck.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 开始界面
/// </summary>
public class StartView : IViewTiny
{
    public Button m_btnStart;

    /// <summary>
    /// sdk初始化标志，true表示需要初始化
    /// </summary>
    private bool m_bIsInitSDK = false;

    /// <summary>
    /// 平台登录标志，true表示需要登录平台，否则需要登录我方服务器
    /// </summary>
    private bool m_bIsLogin = false;


    /// <summary>
    /// 玩家在触屏平台是否已使用第三者平台登录
    /// </summary>
    private bool m_bIsPlatformLogin = false;

    /// <summary>
    /// 玩家是否正在登录
    /// </summary>
    private bool m_bIsLogining = false;

    /// <summary>
    /// 是否登录服务器成功
    /// </summary>
    private bool m_bIsLoginSucceed;

  

    private bool m_bIsInitSDKSucceed;

   
    /// <summary>
    /// 登录 SDK是否成功
    /// </summary>
    private bool m_bIsLoginSdkSucceed;


    /// <summary>
    /// The flags are checked in stage order (init, then SDK login, then server login), so only the
    /// earliest failed stage is retried.
    /// </summary>
    protected override void AddButtonEvent()
    {
        m_btnStart.onClick.AddListener(delegate ()
        {

            GameMgr.soundMgr.PlaySound(SoundType.strClickButton);

            if (m_bIsLoginSucceed && m_bIsLoginSdkSucceed && m_bIsInitSDKSucceed)
            {
                EnterGameCheck();
            }
            else if (!m_bIsInitSDKSucceed) //之前初始化失败...
            {
                InitSDK();
            }
            else if (!m_bIsLoginSdkSucceed) //之前登录失败...
            {
                onLoginSdk();
            }
            else if (!m_bIsLoginSucceed)
            {
                LoginToMyServer();
            }
        });
    }


    public override void Show()
    {
        SceneFit(true);
        base.Show();
        m_nViewId = UIViewId.nStartView;

        GameMgr.soundMgr.PlayBacksound(SoundType.strMainBackgroundMusic, true);


        // InitState must run before InitSDK, because it decides whether the SDK path is taken at
        // all.
        InitState();

        //语言选择界面
        if (Common.nLanguage == -1)
        {
            // The language picker opens first only when the language value is −1; InitSDK then
            // runs once that view hides.
            GameMgr.uiMgr.ShowView(UIViewId.nChangeLanguage, delegate (IView view)
            {

                view.SetHideCallBack(() =>
                {
                    InitSDK();
                });
               
            });

        }
        else
        {
            InitSDK();
        }

    }



    public override void Hide()
    {
        base.Hide();
    }

    public override void Destroy()
    {


        // Before the base teardown, destroys a scene object found by this fixed name, if one
        // exists.
        GameObject obj = GameObject.Find("WELROZO");
        if (obj != null)
        {
            GameObject.Destroy(obj);
        }


        base.Destroy();

    }


    #region 平台相关接口


    private void InitSDK()
    {
        // m_bIsInitSDK is true only on Android and iPhone; everywhere else the SDK login counts as
        // done and the flow goes straight to the game server.
        if (m_bIsInitSDK)
        {
            m_btnStart.gameObject.SetActive(false);

            // The button stays hidden while init runs; only code "1" counts as success, and any
            // other code shows the button again for a retry.
            GameMgr.platformHelper.InitSDK(delegate(string code)
            {
                if(code == "1")
                {
                    m_bIsInitSDKSucceed = true;

                    onLoginSdk();
                }
                else
                {
                    m_bIsInitSDKSucceed = false;
                    m_btnStart.gameObject.SetActive(true);
                    Debug.Log("sdk 初始化失败。。。。");
                }

            });
        }
        else
        {
            m_bIsLoginSdkSucceed = true;
            LoginToMyServer();
        }
    }

   

    private void onLoginSdk()
    {
        GameMgr.platformHelper.Login(delegate(string loginCode)
        {
            
                /// 0 未初始化
                /// 1 登录成功
                /// 2 登录失败
                /// 3 登录取消
                /// 4 账号切换成功
                /// 5 账号切换失败
                /// 6 账号切换取消
            
                if (loginCode == "1")
                {
                    // A platform login code of "1" is followed by an HTTP check. Only a check code
                    // of "1" marks the SDK login as done and moves on; any other check code, like
                    // any other login code, brings the button back.
                    GameMgr.httpMgr.CheckIOSLoginStateByIos(delegate (string code)
                    {
                        Debug.Log("登录验证成功 ... code = " + code);
                        /// code -1 没有appleid  1 表示验证成功  0 表示验证失败
                        m_bIsLoginSdkSucceed = code == "1";


                        if(code== "1")
                        {
                            LoginToMyServer();
                        }
                        else
                        {
                            m_btnStart.gameObject.SetActive(true);
                        }


                    });
                }
                else
                {
                    m_btnStart.gameObject.SetActive(true);
                }
            
        });
    }


    public void LoginFinished()
    {
         EnterGameCheck();
    }


    /// <summary>
    /// 进入游戏前的检查 包括该账号是否是新账户 如果是新账户的话则 播放剧情
    /// </summary>
    private void EnterGameCheck()
    {
        Debug.Log("EnterGameCheck ============");

        GameMgr.httpMgr.AdsType();


        // A new player sees the story first: the start view is destroyed once the story view is
        // shown, and the game starts from the story's continue callback.
        if (Utils.CheckPlayerInfoIsNew(GameMgr.gameMgr.m_playerInfo))
        {
            GameMgr.uiMgr.ShowView(UIViewId.nStoryView, delegate (IView view)
            {

                GameMgr.uiMgr.DestroyView(UIViewId.nStartView);

                StoryView storyView = (StoryView)view;
                storyView.SetCallBack(delegate ()
                {

                    GameMgr.gameMgr.StartGame();
                });

            });
        }
        else
        {
            GameMgr.gameMgr.StartGame();
        }


       
       
    }
    #endregion


    #region 内部方法

    /// <summary>
    /// 初始化状态
    /// </summary>
    private void InitState()
    {
        // Only these three flags are reset, so the success flags keep their values across repeated
        // Show calls. On platforms other than the three named, no tag is set and the SDK path is
        // skipped.
        m_bIsInitSDK = false;
        m_bIsLogin = false;
        m_bIsLogining = false;

        if (Application.platform == RuntimePlatform.Android)
        {
            GameMgr.gameMgr.m_strPlatformTag = PlatformType.strAndroid;

            m_bIsInitSDK = true;

        }
        else if (Application.platform == RuntimePlatform.WindowsEditor)
        {
            GameMgr.gameMgr.m_strPlatformTag = PlatformType.strWindows;

            m_bIsLogin = false;

            // The editor has no SDK to initialise, so that stage is marked as succeeded here.
            m_bIsInitSDKSucceed = true;
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            GameMgr.gameMgr.m_strPlatformTag = PlatformType.strIos;
            m_bIsInitSDK = true;
        }

    }

    private void LoginToMyServer()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
        }
        else if (Application.platform == RuntimePlatform.WindowsEditor)
        {
            // Only the editor sets the uid here, from the device id; on other platforms the uid
            // already stored is used as it is.
            GameMgr.gameMgr.m_strPlayerUid = SystemInfo.deviceUniqueIdentifier;
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
        }


        // Local player data is loaded on every call, before the m_bIsLogining guard below.
        GameMgr.gameMgr.m_playerInfo = SaveData.GetPlayerInfo(GameMgr.gameMgr.m_strPlayerUid);

        Debug.Log("LoginToMyServer 登录自己的服务器中.............................第一次登录读取数据");
        // Stops a second call from sending another login request until the callback clears the
        // flag.
        if (m_bIsLogining) return;
        m_bIsLogining = true;
        m_btnStart.gameObject.SetActive(false);

        GameMgr.httpMgr.Login(delegate (string strCode)
        {
            m_bIsLogining = false;
            // On success the button stays visible for the press that enters the game, and player
            // info is sent to the platform; on failure prompt 6 is shown and a retry is possible.
            if (strCode == "1")
            {
                m_btnStart.gameObject.SetActive(true);
         
                m_bIsLoginSucceed = true;

                GameMgr.platformHelper.SubmitPlayerInfo();
            }
            else
            {
                m_btnStart.gameObject.SetActive(true);
                m_bIsLoginSucceed = false;
                GameMgr.uiMgr.ShowPromptInfo(6, string.Empty);
            }
           
            
        });
    }
   #endregion

}
