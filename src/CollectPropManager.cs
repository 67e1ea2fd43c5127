/*
 * Spawns collectible props by chance on timers. Start registers each spawner with
 * GameMgr.AddTimeTask together with a number. Each callback rolls Utils.GetRandom(0, 100) against
 * a threshold and asks the prop manager for a prop. The box and shield spawners use counters so
 * that a run of misses ends with a guaranteed spawn. The energy sphere chance rises over time up
 * to a cap. ResetData puts the counters and the rate back for a new run.
 */
using UnityEngine;

/// <summary>
/// 采集道具管理器
/// </summary>
public class CollectPropManager : MonoBehaviour
{
    /// <summary>
    /// Consecutive chest misses. Reaching 3 forces the next chest.
    /// </summary>
    private int m_nRandomBoxCount = 0;           // 掉落宝箱计数
    /// <summary>
    /// Shield calls since the last shield, counted before each roll.
    /// </summary>
    private int m_nCreateShieldCount = 0;        // 掉落护盾计数
    /// <summary>
    /// Energy sphere roll threshold. It is raised by 5 per AddEnergySphereRateTimeTask call, up to
    /// 40.
    /// </summary>
    private int m_nEnergySphereRate = 30;        // 掉落能量球概率

    // Use this for initialization
    void Start()
    {
        GameMgr.gameMgr.AddTimeTask(2, CreateGoldTimeTask);
        GameMgr.gameMgr.AddTimeTask(15, CreateGoldBoxTimeTask);
        GameMgr.gameMgr.AddTimeTask(3, CreateEnergySphereTimeTask);
        GameMgr.gameMgr.AddTimeTask(10, AddEnergySphereRateTimeTask);
        GameMgr.gameMgr.AddTimeTask(10, CreateShieldTimeTask);
        GameMgr.gameMgr.AddTimeTask(10, CreateDoorTimeTask);
        GameMgr.gameMgr.AddTimeTask(3, CreateMapAdorn);
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// 掉落金币计时任务
    /// </summary>
    private void CreateGoldTimeTask()
    {
        //游戏时间大于 30 
        if (GameMgr.gameMgr.m_nCurGameDuration >= 30 && GameMgr.gameMgr.m_nCollectGold < 5)
        {
            // A run of at least 30 with fewer than 5 gold collected gets the higher threshold of
            // 40. Otherwise, from 10 on, the threshold is 30. Below 10, no gold spawns.
            CreateGoldProp(40);
        }
        else if (GameMgr.gameMgr.m_nCurGameDuration >= 10)
        {
            CreateGoldProp(30);
        }
    }

    private void CreateGoldProp(int value)
    {
        // Spawns when the roll is not above value, so value 40 accepts rolls 0 through 40.
        int nNum = Utils.GetRandom(0, 100);
        if (value >= nNum)
        {
            GameMgr.propMgr.CreatePropByPropId(PropType.nGold);
        }
    }

    /// <summary>
    /// 掉落宝箱计时任务
    /// </summary>
    private void CreateGoldBoxTimeTask()
    {
        int nNum = Utils.GetRandom(0, 100);
        // Example: three misses move the counter 0→1→2→3, so the fourth call spawns whatever the
        // roll, then resets the counter.
        if (nNum <= 30 || m_nRandomBoxCount >= 3)
        {
            m_nRandomBoxCount = 0;
            GameMgr.propMgr.CreatePropByPropId(PropType.nGoldBox);
        }
        else
        {
            ++m_nRandomBoxCount;
        }
    }

    /// <summary>
    /// 掉落能量球计时任务
    /// </summary>
    private void CreateEnergySphereTimeTask()
    {
        int nNum = Utils.GetRandom(0, 100);
        if (nNum <= m_nEnergySphereRate)
        {
            GameMgr.propMgr.CreatePropByPropId(PropType.nEnergySphere);
        }
    }

    /// <summary>
    /// 增加能量球掉落概率计时任务
    /// </summary>
    private void AddEnergySphereRateTimeTask()
    {
        // Starting from 30, the rate goes 35, 40, then stays at 40.
        m_nEnergySphereRate += 5;
        m_nEnergySphereRate = Mathf.Min(m_nEnergySphereRate, 40);
    }

    /// <summary>
    /// 护盾计时任务
    /// </summary>
    private void CreateShieldTimeTask()
    {
        ++m_nCreateShieldCount;
        int nNum = Utils.GetRandom(0, 100);
        // The counter is already raised, so the first call after a spawn needs a roll under 20.
        // The next call has a count of 2, which always spawns, so a shield comes at least every
        // second call.
        if (m_nCreateShieldCount > 1 || nNum < 20)
        {
            m_nCreateShieldCount = 0;
            GameMgr.propMgr.CreatePropByPropId(PropType.nShield);
        }
    }

    /// <summary>
    /// 传送门计时任务
    /// </summary>
    private void CreateDoorTimeTask()
    {
        Debug.LogError("CreateDoorTimeTask 创建传送门");
        int nNum = Utils.GetRandom(0, 100);
        // A door spawns only on rolls under 10.
        if (nNum < 10)
        {
            GameMgr.propMgr.CreatePropByPropId(PropType.nDoor);
        }
    }

    /// <summary>
    /// 生成地图背景物件
    /// </summary>
    private void CreateMapAdorn()
    {
        // A map whose adorn1 entry is the "-9999" string gets no adornment.
        if (LDataMapManager.Instance.GetDataByKey(GameMgr.gameMgr.m_nCurMapId.ToString()).adorn1 == "-9999")
            return;

        int num = Utils.GetRandom(0, 100);
        // Prop id 20 is the "adorn" row in LDataPropManager.
        GameMgr.propMgr.CreatePropByPropId(20);
    }

    /// <summary>
    /// 重置数据
    /// </summary>
    public void ResetData()
    {
        m_nRandomBoxCount = 0;
        // The rate restarts at 20, below the initial 30, and climbs again by 5 per tick to 40.
        m_nEnergySphereRate = 20;
        m_nCreateShieldCount = 0;
    }
}
