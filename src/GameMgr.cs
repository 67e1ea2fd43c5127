/*
 * Runs the game session and holds the shared state that managers reach through static fields.
 * Start registers this object, finds the scene transforms, adds each manager as a component on
 * this object and wires their callbacks, so the statics stay null until it has run. While a round
 * is started, not over and not paused, Update drives the managers every frame and, outside boss
 * fights, counts whole seconds that tick the TimeTask list. Collisions are routed to props or
 * bosses and end in rewards, a revive or game over. A door prop swaps to the gold map for a timed
 * stay behind white-screen fades, and paid products are granted by id.
 */
using System;
using System.Collections.Generic;
using LoGameFrame;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 全局时间任务
/// </summary>
public class TimeTask
{
    /// <summary>
    /// nTime is the period in counted seconds and nTotalTime the countdown toward it; with an nTime
    /// of 10, the callback fires on every tenth tick of CheckTimeTaskCallBack.
    /// </summary>
    public int nTime;                              // 时间
    public int nTotalTime;
    public Action callBack;
    public string strTaskName;
    public bool m_bIsPause;
    public TimeTask(int nTime, Action callBack, string strName = "default")
    {
        this.nTime = nTime;
        this.nTotalTime = nTime;
        this.callBack = callBack;
        this.strTaskName = strName;
        this.m_bIsPause = false;
    }

    /// <summary>
    /// The countdown moves only while the task is not paused. A task created with an nTime of 0 or
    /// less goes below zero on its first tick and never reaches the exact 0 that fires it.
    /// </summary>
    public void SubTotalTime()
    {
        if (!m_bIsPause)
        {
            this.nTotalTime--;
        }
    }

    public void ResetTotalTime()
    {
        this.nTotalTime = nTime;
    }

    public void PauseTimeTask(bool isPause)
    {
        m_bIsPause = isPause;
    }
}

public class GameMgr : MonoBehaviour
{
    /*******************************管理器*******************************/
    public static GameMgr gameMgr;
    public static LoadResManager loadMgr;
    public static MapManager     mapMgr;
    public static PorpManager    propMgr;
    public static CollectPropManager collectPropMgr;
    public static UIManager      uiMgr;
    public static EffectManager  effectMgr;
    public static BossManager    bossMgr;
    public static SoundManager   soundMgr;
    public static InfoData       infoData;
    public static RoleManager    roleMgr;
    public static HttpManger     httpMgr;
    public static RoleSkillManager roleSkillMgr;
    public static PlatformHelper platformHelper;
    /**********************************************************************/
    public static Transform mapTrans;
    public static Transform propTrans;
    public static Transform roleTrans;
    public static Transform uiTrans;
    public static Transform effectTrans;
    [HideInInspector]
    public string m_strPlayerUid = string.Empty;
    [HideInInspector]
    public string m_strLoginToken = string.Empty;
    /// <summary>
    /// Fractional-second accumulator for Update; it is reset to 0 each time it reaches a full
    /// second.
    /// </summary>
    private float m_nTotalTime;

    /// <summary>
    /// 当局游戏进行时间
    /// </summary>
    [HideInInspector]
    public int m_nCurGameDuration;
    [HideInInspector]
    public int m_nCollectGold;      // 当局游戏角色已经收集的金币
    [HideInInspector]
    public int m_nCurScore;         // 当局游戏角色已经收集的分数
    [HideInInspector]
    public int m_nCurMapId;
    /// <summary>
    /// The map to return to after the gold map; ChangeMap sets it, but entering the gold map does
    /// not.
    /// </summary>
    private int m_nLastMapId;
    [HideInInspector]
    public int m_nCollectEnergySphereCount;     // 角色收集能量球的个数
    [HideInInspector]
    public bool m_bIsGameOver;      // 游戏是否结束
    [HideInInspector]
    public bool m_bIsGamePause;     // 游戏是否暂停
    private bool m_bIsStartGame;    // 游戏是否开始 决定所有道具和boss的移动

    [HideInInspector]
    public bool m_bIsPauseAllAnimaTag; // 是否暂停所有动画
    private BattleView m_uiBattleView;
   public int m_nVideoReviveCount = 1; // 视频复活次数
    public Camera myCamera;
    public Canvas myCanvas;
    /// <summary>
    /// 0 先祖游戏模式， 1全民乱斗
    /// </summary>
    [HideInInspector]
    public int m_nCurGameModel;
    private int clickIndex = 1;
    private MainView m_uiMainView;
    private List<TimeTask> timeTaskList = new List<TimeTask>();
    public static string m_strPassword;
    public static string m_strNetPassword;
    public string password;
    public string netPassword;
    [HideInInspector]
    public bool m_bIsBossAppear;    // boss是否出现
    [HideInInspector]
    public bool m_bIsDrawLine;      // 是否画线

    private PointCloudGestures cloudGestures;
    private GameObject fingerGestures;

    [HideInInspector]
    public PlayerModel m_playerInfo;    // 玩家信息

    public int m_nNetOnLine; // 测试联网类型 1 正式服  2 测试服
    [HideInInspector]
    public bool m_bIsLogining;          // 是否正在登陆

    [HideInInspector]
    public string m_strPlatformTag;     // 平台标签
    [HideInInspector]
    public string m_strAdsType;         // 广告类型

    private ShakeMap m_shakeMap;
    private LoTweenScale m_tweenMapScale;
    [HideInInspector]
    public int m_nBossType;         // 当前出现boss类型

    private void Awake()
    {
        Application.targetFrameRate = 60;
    }

    void Start ()
    {
        // The object is kept across scene loads. gameMgr and the other statics are assigned here
        // rather than in Awake, so they are null until Start runs.
        DontDestroyOnLoad(this);
        gameMgr = this;
        m_strPassword = password;
        m_strNetPassword = netPassword;
        Utils.myCanvas = myCanvas;
        Utils.myCamera = myCamera;
        m_shakeMap = myCamera.gameObject.AddComponent<ShakeMap>();
        m_shakeMap.shakeLevel = 6;
        m_shakeMap.setShakeTime = 0.3f;
        m_shakeMap.shakeFps = 60;
        m_strAdsType = AdsType.strUnityAds;
        fingerGestures = transform.GetChild(0).gameObject;
        fingerGestures.SetActive(false);
        cloudGestures = fingerGestures.transform.GetChild(0).GetComponent<PointCloudGestures>();
        infoData = LDataInfoManager.Instance.GetDataByKey("1");
        mapTrans = GameObject.Find("Canvas/element/map").transform;
        propTrans = GameObject.Find("Canvas/element/prop").transform;
        roleTrans = GameObject.Find("Canvas/element/role").transform;
        uiTrans = GameObject.Find("Canvas/ui").transform;
        effectTrans = GameObject.Find("Canvas/element/effect").transform;
        m_tweenMapScale = GameObject.Find("Canvas/element").GetComponent<LoTweenScale>();
        // Managers are added as components of this object; the gesture and map callbacks wired
        // below need bossMgr and propMgr to exist, so this must come first.
        loadMgr = gameObject.AddComponent<LoadResManager>();
        mapMgr = gameObject.AddComponent<MapManager>();
        propMgr = gameObject.AddComponent<PorpManager>();
        collectPropMgr = gameObject.AddComponent<CollectPropManager>();
        roleMgr = gameObject.AddComponent<RoleManager>();
        uiMgr = gameObject.AddComponent<UIManager>();
        effectMgr = gameObject.AddComponent<EffectManager>();
        bossMgr = gameObject.AddComponent<BossManager>();
        soundMgr = gameObject.AddComponent<SoundManager>();
        httpMgr = gameObject.AddComponent<HttpManger>();
        platformHelper = gameObject.AddComponent<PlatformHelper>();
        roleSkillMgr = gameObject.AddComponent<RoleSkillManager>();
        cloudGestures.SetCustomGestureCallBack(bossMgr.GesturesCallBack);
        mapMgr.SetMapKeyPosCallBack(propMgr.HandlerProp);
        // Unnamed tasks get the name default; this one raises the map move rate every 10 counted
        // seconds.
        AddTimeTask(10, mapMgr.AddMapMoveRate);
        ShowStart();
    }

   void Update () 
    {
        // Nothing advances before GameStart or ReStartGame sets the start flag, after game over,
        // or while paused, so time tasks also stop during white-screen fades and revives.
        if (m_bIsGameOver || !m_bIsStartGame || m_bIsGamePause)
        {
            return;
        }
        // Whole seconds are counted only while no boss is out, so game duration and time tasks
        // stall during a boss fight while the managers below keep updating.
        if (!m_bIsBossAppear)
        {
            m_nTotalTime += Time.deltaTime;
            if(m_nTotalTime >= 1)
            {
                ++m_nCurGameDuration;
                // The remainder is dropped: an accumulated 1.02 seconds becomes 0, not 0.02.
                m_nTotalTime = 0;
                CheckTimeTaskCallBack();
            }
        }
        mapMgr.UpdateTime();
        propMgr.UpdateTime();
        roleMgr.UpdateTime();
        bossMgr.UpdateTime();
    }

    private void CheckTimeTaskCallBack()
    {
        for (int i = 0; i < timeTaskList.Count; i++)
        {
            timeTaskList[i].SubTotalTime();
            if (timeTaskList[i].nTotalTime == 0)
            {
                // The countdown is restored before the callback runs, so a task repeats every
                // nTime counted seconds.
                timeTaskList[i].ResetTotalTime();
                timeTaskList[i].callBack();
            }
        }
    }

    private void ResetTimeTaskInfo()
    {
        for (int i = 0; i < timeTaskList.Count; i++)
        {
            timeTaskList[i].ResetTotalTime();
        }
    }

    public void AddTimeTask(int time, Action callBack, string strTaskName = "default")
    {
        timeTaskList.Add(new TimeTask(time, callBack, strTaskName));
    }

    /// <summary>
    /// Only the first task with a matching name is removed, and every task added without a name
    /// shares the name default.
    /// </summary>
    public void RemoveTimeTask(string strTaskName)
    {
        for(int i = 0; i < timeTaskList.Count; i++)
        {
            if(timeTaskList[i].strTaskName == strTaskName)
            {
                timeTaskList.RemoveAt(i);
                break;
            }
        }
    }

    /// <summary>
    /// As in RemoveTimeTask, only the first task with a matching name is affected.
    /// </summary>
    public void PauseTimeTaskByTaskName(string strTaskName, bool isPause = true)
    {
        for (int i = 0; i < timeTaskList.Count; i++)
        {
            if (timeTaskList[i].strTaskName == strTaskName)
            {
                timeTaskList[i].PauseTimeTask(isPause);
                break;
            }
        }
    }

    /// <summary>
    /// 角色碰撞道具回调
    /// </summary>
    /// <param name="obj"></param>
    public void RoleCollisionCallBack(GameObject obj)
    {
        // If an object carries more than one of these components, a prop takes precedence over a
        // bull, and a bull over a tentacle gesture.
        PropBase prop = obj.GetComponent<PropBase>(); 
        TentacleBossGestures gestures = obj.GetComponent<TentacleBossGestures>();
        BossBull bull = obj.GetComponent<BossBull>();
        if (prop != null)
        {
            HandlerCollisionProp(prop);
        }
        else if(bull != null)
        {
            // Touching the bull always clears the shield, whether or not one was active, and
            // pushes the bull back.
            roleMgr.IsShield = false;
            bull.BackMove();
        }
        else if(gestures != null)
        {
            // Against a tentacle the order is shield, then sprint, then a spare life; only on the
            // last life does the boss manager handle the death. For example, with Life 2 and no
            // shield or sprint, Life becomes 1 and the role revives.
            if (roleMgr.IsShield)
            {
                roleMgr.IsShield = false;
                bossMgr.RemoveGesturesByGestures(gestures);
            }
            else if (roleMgr.IsSprint)
            {
                bossMgr.RemoveGesturesByGestures(gestures);
            }
            else if(roleMgr.Life > 1)
            {
                roleMgr.Life -= 1;
                gameMgr.RoleRevive(); 
            }
            else
            {
                bossMgr.RoleDieCallBack();
            }
        }
    }

    /// <summary>
    /// 处理碰撞到道具
    /// </summary>
    /// <param name="prop"></param>
    private void HandlerCollisionProp(PropBase prop)
    {
        PropData propData = prop.GetPropData();
        // A collectible prop gets its reward in the first chain and its visual or removal in the
        // second; anything else is treated as a hazard.
        if(propData.isCanCollect == true)     // 是否是可以收集的道具
        {
            int nType = propData.propId;
            if (nType == PropType.nShield)
            {
                roleMgr.IsShield = true;
            }
            else if(nType == PropType.nGold)
            {
                soundMgr.PlaySound(SoundType.strPropGold);
                int giveAddGold = 0;
                // An active shield adds a skill bonus to each coin: if ShieldRewardGold returns 2,
                // one coin gives 3 gold.
                if(roleMgr.IsShield)
                {
                    giveAddGold = roleSkillMgr.ShieldRewardGold();
                }
                AddGold(1 + giveAddGold);
            }
            
            if(propData.propId == PropType.nGoldBox)
            {
                GoldBoxProp newProp = prop as GoldBoxProp;
                gameMgr.AddGold(10);
                newProp.ShowBombEffect();
            }
            else if (propData.propId == PropType.nGold)
            {
                GoldProp newProp = prop as GoldProp;
                newProp.PlayGetGoldAnima();
            }
            else if(propData.propId == PropType.nDoor)
            {
                // The pause holds until the gold-map fade-out in EnterGoldSceneEffect clears it.
                m_bIsGamePause = true;
                DoorProp newProp = prop as DoorProp;
                soundMgr.PlaySound(SoundType.strPropDoor);
                newProp.PlayDisappearAnima(()=> {
                    EnterGoldSceneEffect();
                });
            }
            else if (propData.propId == PropType.nEnergySphere)
            {
                AddEnergySphere(1);
                prop.ShowBombEffect();
            }
            else
            {
                // Shields, and any other collectible without a special effect, are removed by
                // object name.
                propMgr.RemovePorpByName(prop.gameObject.name);
            }
        }
        else
        {
            // Sprint and shield both survive the hazard, and the shield is used up. The skill
            // check also runs in these branches, but its result only matters in the last branch.
            if (roleMgr.IsSprint)
            {
                roleSkillMgr.ImmunityJellyFishHurtAddGold(prop);
                prop.ShowBombEffect();
                ShakeMap();
            }
            else if (roleMgr.IsShield)
            {
                roleMgr.IsShield = false;
                roleSkillMgr.ImmunityJellyFishHurtAddGold(prop);
                prop.ShowBombEffect();
                ShakeMap();
            }
            else
            {
                // A skill immunity or god mode ends handling before the log line below; game over
                // is reached only without sprint, shield, immunity or god mode.
                bool isImmunity = roleSkillMgr.ImmunityJellyFishHurtAddGold(prop);
                if (isImmunity)
                {
                    prop.ShowBombEffect();
                    return;
                }
                if (roleMgr.IsGod)
                {
                    return;
                }
                ShakeMap();
                prop.ShowBombEffect();
                this.GameOver();
            }
            Debug.LogError("GameOver..... prop.gameObject.name = " + prop.gameObject.name);
        }
    }

    /// <summary>
    /// 重置数据 
    /// </summary>
    public void ResetData()
    {
        // Brings every manager and flag back to a new-round state but leaves the start flag false,
        // so callers must set it afterwards. BossDie(false) hides the gesture layer and clears its
        // line without changing the map.
        m_bIsPauseAllAnimaTag = false;
        m_nCurGameDuration = 0;
        m_nCollectEnergySphereCount = 0;
        m_nCollectGold = 0;
        m_bIsGameOver = false;
        m_bIsStartGame = false;
        m_bIsGamePause = false;
        m_nCurScore = 0;
        m_nCollectGold = 0;
        m_bIsBossAppear = false;
        bossMgr.DestroyBoss();
        roleMgr.IsSprint = false;
        m_nVideoReviveCount = 1;
        mapMgr.StopSprint();
        collectPropMgr.ResetData();
        m_bIsDrawLine = false;
        m_tweenMapScale.transform.localScale = Vector3.one;
        BossDie(false);
        roleMgr.ResetData();
        mapMgr.ResetData();
        propMgr.RemoveAllProp();
        soundMgr.ResetData();

        // A gold map stay of the last run ends with it, and task countdowns restart from their
        // full period.
        RemoveTimeTask("goldScene");
        PauseTimeTaskByTaskName(TimeTaskKey.strBossManager, false);
        ResetTimeTaskInfo();
    }

    /// <summary>
    /// 游戏结束
    /// </summary>
    public void GameOver()
    {
        // Once the round has ended, further calls do nothing, so a second hazard cannot take
        // another life.
        if(m_bIsGameOver)
        {
            return;
        }
        // Life 2 becomes 1 and the role revives; Life 1 becomes 0 and the death path runs.
        roleMgr.Life -= 1;
        if(roleMgr.Life > 0)
        {
            RoleRevive();
            return;
        }
        m_bIsGameOver = true;
        roleMgr.IsCanDrop = false;
        roleMgr.PlayRoleDie(()=> {
            // Since ResetData restores one video revive, the first death of a round offers the
            // revive view and later deaths show the game-over view.
            if (m_nVideoReviveCount > 0)
            {
                m_nVideoReviveCount--;
                uiMgr.ShowView(UIViewId.nReviveView, (view) => { });
            }
            else
            {
                uiMgr.ShowView(UIViewId.nGameOverView, (view) => {
                    soundMgr.PlaySound(SoundType.strRoleDie);
                });
            }
        });
    }

    /// <summary>
    /// 游戏开始
    /// </summary>
    public void GameStart(int gameModel, int nRoleId)
    {
        // A role the player does not own is refused with a prompt showing its name in the current
        // language, taken from the semicolon-separated name field.
        bool isOwnRole = gameMgr.m_playerInfo.IsOwnRoleByRoleId(nRoleId);
        RoleData roleData = LDataRoleManager.Instance.GetDataByKey(nRoleId.ToString());
        if (!isOwnRole)
        {
            string[] infos = Utils.Split(roleData.name, ";");
            uiMgr.ShowPromptInfo(3, infos[Common.nLanguage]);
            return;
        }
        SetGameModel(gameModel);
        ResetData();
        ChangeMap();
        roleMgr.SetCurSelectRoleById(nRoleId);
        // m_uiBattleView is set only in this callback. AddScore, AddGold, AddEnergySphere and
        // ReStartGame use it without a null check, so a battle view must have been shown first.
        uiMgr.ShowView(UIViewId.nBattleView, (view) => {
            uiMgr.HideView(UIViewId.nMainView, false);
            m_uiBattleView = view as BattleView;
            m_uiBattleView.ResetDatas();
        });
        m_bIsStartGame = true;
    }

    /// <summary>
    /// 重新开始游戏
    /// </summary>
    public void ReStartGame()
    {
        ResetData();
        m_bIsStartGame = true;
        m_uiBattleView.ResetDatas();
        propMgr.RemoveAllProp();
        roleMgr.RoleSkill();
    }

    public bool IsStartGame
    {
        get { return m_bIsStartGame; }
        set { m_bIsStartGame = value; }
    }
    public bool IsGamePause
    {
        get { return m_bIsGamePause; }
        // Writes through this setter also notify the prop and boss managers; the direct writes to
        // m_bIsGamePause elsewhere in this class do not.
        set 
        {
            m_bIsGamePause = value;
            propMgr.PausePropMove();
            bossMgr.PauseBossMove();
        }
    }


    /// <summary>
    /// 增加积分
    /// </summary>
    /// <param name="nScore"></param>
    public void AddScore(int nScore)
    {
        m_nCurScore += nScore;
        m_uiBattleView.ResetScore();
    }

    /// <summary>
    /// 增加金币
    /// </summary>
    /// <param name="nGold"></param>
    public void AddGold(int nGold)
    {
        m_nCollectGold += nGold;
        m_uiBattleView.ResetGold();
        // The gold effect is placed at the role position and shows the amount added.
        effectMgr.CreateGoldEffect(roleMgr.GetRolePos(), nGold);
    }

    /// <summary>
    /// 增加能量球
    /// </summary>
    /// <param name="nCount"></param>
    public void AddEnergySphere(int nCount)
    {
        m_nCollectEnergySphereCount += nCount;
        m_uiBattleView.ResetEnergyState(false);
    }

    private void SetGameModel(int modelId)
    {
        this.m_nCurGameModel = modelId;
    }
    
    /// <summary>
    /// 进入金币场景特效
    /// </summary>
    private void EnterGoldSceneEffect()
    {
        // The boss time task is paused for the gold-map stay and resumed by GoldSceneOver or by
        // ResetData.
        PauseTimeTaskByTaskName(TimeTaskKey.strBossManager);
        uiMgr.ShowView(UIViewId.nWhiteScreenView, (view) => {
            WhiteScreenView tempView  = view as WhiteScreenView;
            tempView.AlphaIn(()=> {
                // Map 6 is the gold map; m_nLastMapId is left unchanged so the stay can return to
                // the previous map.
                m_nCurMapId = 6;
                PlayCurMapBackgroundMusic();
                mapMgr.ResetMapSprites(()=> {
                    Debug.Log("切换地图成功");
                    propMgr.RemoveAllProp();
                    tempView.AlphaOut(()=> {
                        m_bIsGamePause = false;
                        uiMgr.DestroyView(UIViewId.nWhiteScreenView);
                    });
                });
            });
        });
        // The stay lasts 15 counted seconds plus what GoldSceneAddDuringTime returns, for example
        // 20 if it returns 5. The task is added at once, but its countdown only moves after the
        // fade-out unpauses the game.
        int nAddtimer = roleSkillMgr.GoldSceneAddDuringTime(15);
        AddTimeTask(15 + nAddtimer, GoldSceneOver, "goldScene");
    }

    /// <summary>
    /// 金币场景时间到了切换回之前的场景
    /// </summary>
    private void GoldSceneOver()
    {
        PauseTimeTaskByTaskName(TimeTaskKey.strBossManager, false);
        Debug.Log("金币场景时间到了");
        // The task removes itself so the return runs only once; m_bIsGamePause is set directly
        // here and cleared again after the fade-out.
        RemoveTimeTask("goldScene");
        m_bIsGamePause = true;
        uiMgr.ShowView(UIViewId.nWhiteScreenView, (view) => {
            WhiteScreenView tempView  = view as WhiteScreenView;
            tempView.AlphaIn(()=> {
                m_nCurMapId = m_nLastMapId;
                PlayCurMapBackgroundMusic();
                mapMgr.ResetMapSprites(()=> {
                    propMgr.RemoveAllProp();
                    tempView.AlphaOut(()=> {
                        m_bIsGamePause = false;
                        uiMgr.DestroyView(UIViewId.nWhiteScreenView);
                    });
                });
            });
        });
    }

    /// <summary>
    /// boss出现
    /// </summary>
    public void BossAppear(bool bIsDrawLine = true)
    {
        Debug.LogError("boss 出现移除所有道具");
        // When the boss arrives, props are cleared and the role is repositioned; the boss type is
        // set to the stone gesture type, which turns on line drawing and the gesture layer.
        m_bIsBossAppear = true;
        propMgr.RemoveAllProp();
        roleMgr.ResetPos();
        m_bIsDrawLine = false;
        m_nBossType = BossType.nStoneGesures;
        if (m_nBossType == BossType.nStoneGesures)
        {
            m_bIsDrawLine = true;
            fingerGestures.SetActive(true);
        }
    }

    /// <summary>
    /// boss消失
    /// </summary>
    public void BossDie(bool isChangeMap = true)
    {
        // The gesture layer is always hidden and its line cleared; only with isChangeMap does the
        // fight end with a transition, a new map and the boss flags cleared.
        fingerGestures.SetActive(false);
        fingerGestures.GetComponent<DrawLine>().ClearLine();
        if (isChangeMap)
        {
            effectMgr.ShowMapChangeEffect();
            this.ChangeMap();
            m_bIsBossAppear = false;
            m_bIsDrawLine = false;
        }
    }

    /// <summary>
    /// 播放当前背景音乐 
    /// </summary>
    public void PlayCurMapBackgroundMusic()
    {
        // Map data is looked up by the current id as a string key, so that id must exist in the
        // map table.
        MapData mapData = LDataMapManager.Instance.GetDataByKey(gameMgr.m_nCurMapId.ToString());
        soundMgr.PlayBacksound(mapData.backgroundMusic, true);
    }

    /// <summary>
    /// 同步battleView 破折号状态
    /// </summary>
    public void ResetEnergyState()
    {
        if(m_uiBattleView != null)
        {
            m_uiBattleView.ResetEnergyState(true);
        }
    }

    private void ShowStart()
    {
        Common.nLanguage = SaveData.GetNativeLanguage();
        uiMgr.ShowView(UIViewId.nStartView, (view) => { });
    }
 
    public void StartGame()
    {
        EnterGame();
    }

    private void EnterGame()
    {
       uiMgr.ShowView(UIViewId.nMainView, (view1) => {
           m_uiMainView = view1 as MainView;
           // The start, loading and story views are destroyed by name through Invoke, a tenth of a
           // second after the main view is shown.
           Invoke("DelayCloseOthers", 0.1f);
       });
    }

    private void DelayCloseOthers()
    {
        uiMgr.DestroyView(UIViewId.nLoadingView);
        uiMgr.DestroyView(UIViewId.nStartView);
        uiMgr.DestroyView(UIViewId.nStoryView);
    }

    /// <summary>
    /// 时间任务回调
    /// </summary>
    private void ChangeMapTimeTask()
    {
        // Skipped while on the gold map, whose exit is driven by its own time task.
        if(gameMgr.m_nCurMapId == 6)
        {
            return;
        }
        effectMgr.ShowMapChangeEffect();
        propMgr.RemoveAllProp();
        this.ChangeMap();
    }

    /// <summary>
    /// 改变地图
    /// </summary>
    private void ChangeMap()
    {
        // Draws again until the id differs from the current one, so two consecutive maps are never
        // the same; the result is also stored as the map to return to after the gold map.
        int nId = Utils.GetRandom(1, 6);
        while(true)
        {
            nId = Utils.GetRandom(1, 6);
            if (nId != m_nCurMapId)
                break;
        }
        m_nCurMapId = nId;
        m_nLastMapId = m_nCurMapId;
        mapMgr.ResetMapSprites(() => { });
    }
    
    public void RoleRevive()
    {
        roleMgr.RoleRevive();
        Debug.LogError("m_bIsBossAppear ============== " + m_bIsBossAppear );
        if(m_bIsBossAppear)
        {
            bossMgr.RoleRevive();
        }
        // The game stays paused after a revive until other code clears m_bIsGamePause.
        m_bIsGamePause = true;
    }

    /// <summary>
    /// 主界面进行刷新
    /// </summary>
    public void RefreshMainView()
    {
        if(m_uiMainView != null)
        {
            m_uiMainView.ResetShowInfo();
        }
    }

    /// <summary>
    /// Counts the successful payment results handled by ResultReward.
    /// </summary>
    private int tempIndex;
    /// <summary>
    /// 支付成功后获取 商品信息进行下发调用
    /// </summary>
    public void ResultReward()
    {
        Debug.Log("支付成功开始请求奖励");
        httpMgr.payResult((code, info) => {
            if(code == "1")
            {
                Debug.Log("支付成功开始进行 发放奖励。。。。。。");
                // A successful result carries product ids joined by underscores, and each id is
                // granted in turn.
                string[] strInfos = Utils.Split(info, "_");
                for(int i = 0; i < strInfos.Length; i++)
                {
                    PayCallBackGetGoods("1", strInfos[i]);
                }
                tempIndex++;
            }
        });
    }

    /// <summary>
    /// 支付成功发放奖励
    /// </summary>
    /// <param name="strCode"></param>
    /// <param name="strProductId"></param>
    public void PayCallBackGetGoods(string strCode, string strProductId)
    {
        // Only code 1 with a non-empty id grants anything, and the main view is refreshed only in
        // that case.
        if (strCode == "1" && strProductId != string.Empty)
        {
            bool isHave = false;
            foreach (var item in LDataShopManager.Instance.baseDataList)
            {
                // A product matches by either of its two ids. The first shop match adds gold,
                // saves locally, pushes the data to the server and stops the search.
                if (item.Value.productId == strProductId || item.Value.andProductId == strProductId)
                {
                    isHave = true;
                    ShopData data = item.Value;
                    gameMgr.m_playerInfo.AddGold(data.gold);
                    Debug.Log("222222222222222222222222222222222222222222");
                    SaveData.SavePlayerInfo(gameMgr.m_strPlayerUid);
                    PlayerPrefs.Save();
                    httpMgr.UpdateDataToServer(() => { });
                    break;
                }
            }
            if (!isHave)
            {
                foreach (var item in LDataRoleManager.Instance.baseDataList)
                {
                    // Roles are searched only when no shop item matched, and since there is no
                    // break, every role matching the id is granted, saved and announced.
                    if (item.Value.pruductId == strProductId || item.Value.andpruductId == strProductId)
                    {
                        Debug.Log("3333333333333333333333333333333333333333333");
                        gameMgr.m_playerInfo.AddNewRoleInfo(item.Value.roleId);
                        SaveData.SavePlayerInfo(gameMgr.m_strPlayerUid);
                        PlayerPrefs.Save();

                        httpMgr.UpdateDataToServer(() => { });

                        uiMgr.ShowPromptInfo(1, Utils.Split(item.Value.name, ";")[Common.nLanguage]);
                        // Buying role 2 or role 7 also submits its achievement.
                        if (item.Value.roleId == 2)
                        {
                            platformHelper.SubmitAchievement(AchievementType.nBiologist, -1);
                        }
                        else if(item.Value.roleId == 7)
                        {
                            platformHelper.SubmitAchievement(AchievementType.nMysteryMan, -1);
                        }
                    }
                }
            }
            RefreshMainView();
        }
    }

    public void TestClearPlayerDatas()
    {
    }

    /// <summary>
    /// 震动
    /// </summary>
    public void ShakeMap(float level = 10, float shakeTime = 0.3f, float fps = 60)
    {
        // Shakes with the values passed here, a level of 10 by default rather than the 6 set on
        // the component in Start.
        m_shakeMap.shake(level, shakeTime, fps);
    }

    /// <summary>
    /// 地图放大缩小
    /// </summary>
    /// <param name="bIsSprint"></param>
    public void Sprint(bool bIsSprint)
    {
        // Starting a sprint plays the map scale tween forward and notifies the boss manager;
        // stopping only reverses the tween.
        if(bIsSprint)
        {
            m_tweenMapScale.PlayForward();
            bossMgr.Sprint();
        }
        else
        {
            m_tweenMapScale.PlayReverse();
        }
    }
}
