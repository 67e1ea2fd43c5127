/*
 * Schedules and runs boss fights for the level. A timed task calls BossAppear, which shows a
 * warning effect, then loads the stone giant prefab asynchronously under the role transform and
 * wires its death callbacks. Gesture results from the recognizer are filtered by score and
 * forwarded to whichever boss is alive. Each forwarding method checks the stone boss or the
 * tentacle boss field, so at most one is acted on per call. Death, revive and destroy paths all
 * run through DestroyBoss, which clears the field so later checks see no boss.
 */
using UnityEngine;

/// <summary>
/// Boss管理器(石头巨人、触手怪)
/// </summary>
public class BossManager : MonoBehaviour
{
    private StoneGiantBoss m_stoneBoss;
    private TentacleBoss m_tentacleBoss;

    void Start()
    {
        // Registers BossAppear under the strBossManager key with a value of 30.
        GameMgr.gameMgr.AddTimeTask(30, BossAppear, TimeTaskKey.strBossManager);
    }

    public void UpdateTime()
    {
        // Forwards the tick to the live boss; the stone boss is checked first.
        if (m_stoneBoss != null)
            m_stoneBoss.UpdateTime();
        else if (m_tentacleBoss != null)
            m_tentacleBoss.UpdateTime();
    }

    /// <summary>
    /// 加载Boss
    /// </summary>
    public void BossAppear()
    {
        // No boss is spawned on map id 6.
        if (GameMgr.gameMgr.m_nCurMapId == 6)
            return;

        GameMgr.gameMgr.BossAppear(true);
        // The prefab is loaded only after the warning effect reports completion, so the boss
        // appears after the warning.
        GameMgr.effectMgr.CreateBossAppearWarnEffect(() =>
        {
            GameMgr.loadMgr.LoadBossAsync("stoneGiantBoss", (obj) =>
            {
                // Parented under GameMgr.roleTrans. The die and role-die callbacks are set before
                // Appear, so the boss can report back to this manager from the moment it shows.
                GameObject bossObj = Utils.NewObject(obj, GameMgr.roleTrans);
                m_stoneBoss = bossObj.GetComponent<StoneGiantBoss>();
                m_stoneBoss.SetDieCallBack(BossDieCallBack);
                m_stoneBoss.SetRoleDieCallBack(RoleDieCallBack);
                m_stoneBoss.Appear();
            });
        });
    }

    /// <summary>
    /// 手势回调
    /// </summary>
    public void GesturesCallBack(PointCloudGesture gesture)
    {
        // Matches scoring below 0.35 are ignored, so a weak stroke removes no gesture from the
        // boss.
        if (gesture.MatchScore < 0.35)
        {
            Debug.Log("匹配度不高。。。。。。。。。。。。。");
            return;
        }

        // The template's resource name is turned into the gesture id that the boss uses.
        string resName = gesture.RecognizedTemplate.name;
        int nId = Utils.GetGesturesIdByResName(resName);
        Debug.Log(gesture.RecognizedTemplate.name + "     " + nId);
        // Uses Unity's object truth test, which is false for a destroyed component as well as for
        // null.
        if (m_stoneBoss)
        {
            m_stoneBoss.RemoveGestures(nId);
        }
        else if (m_tentacleBoss)
        {
            m_tentacleBoss.RemoveGestures(nId);
        }
    }

    public void RemoveGesturesByGestures(TentacleBossGestures gestures)
    {
        if (m_tentacleBoss)
        {
            // Passes 0 as the id together with the gesture object itself.
            m_tentacleBoss.RemoveGestures(0, gestures);
        }
    }

    /// <summary>
    /// Boss死亡回调
    /// </summary>
    private void BossDieCallBack(bool changeMap = true)
    {
        // The boss is destroyed before GameMgr is told. changeMap defaults to true on a normal
        // kill.
        DestroyBoss();
        GameMgr.gameMgr.BossDie(changeMap);
    }

    /// <summary>
    /// 角色被处死回调
    /// </summary>
    public void RoleDieCallBack()
    {
        // Passes false so the boss is cleared without a map change, then the game ends.
        BossDieCallBack(false);
        GameMgr.gameMgr.GameOver();
    }

    /// <summary>
    /// 销毁Boss
    /// </summary>
    public void DestroyBoss()
    {
        if (m_stoneBoss != null)
        {
            // Coroutines are stopped before Destroy, so none of the boss's routines keep running
            // while the object is being removed.
            m_stoneBoss.StopAllCoroutines();
            Destroy(m_stoneBoss.gameObject);
            // Clearing the field lets every other method here see that no boss exists.
            m_stoneBoss = null;
        }
        else if (m_tentacleBoss != null)
        {
            m_tentacleBoss.StopAllCoroutines();
            // The tentacle boss also drops its remaining gestures before its object is destroyed.
            m_tentacleBoss.RemoveAllGestures();
            Destroy(m_tentacleBoss.gameObject);
            m_tentacleBoss = null;
        }
    }

    /// <summary>
    /// 复活
    /// </summary>
    public void RoleRevive()
    {
        // Destroys the current boss, then runs the full appear sequence again, warning effect
        // included.
        DestroyBoss();
        BossAppear();
    }

    /// <summary>
    /// boss停止移动
    /// </summary>
    public void PauseBossMove()
    {
        // The tentacle boss is checked first here, the reverse of UpdateTime.
        if (m_tentacleBoss != null)
        {
            m_tentacleBoss.PauseBossMove();
        }
        else if (m_stoneBoss != null)
        {
            m_stoneBoss.PauseBossMove();
        }
    }

    public void Sprint()
    {
        // Only a tentacle boss reacts to a sprint.
        if (m_tentacleBoss != null)
        {
            m_tentacleBoss.Hurt();
        }
    }
}
