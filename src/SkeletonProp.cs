/*
 * A skeleton that cycles between warning and attack animations and fires a bullet from frame
 * callbacks. Warning plays animation 1 and schedules Attack, and Attack plays animation 0.
 * Callback indexes 3 and 4 of that animation launch prop 18 across the road and restart Warning.
 */
using UnityEngine;
using LoGameFrame;

/// <summary>
/// 骷髅
/// </summary>
public class SkeletonProp : PropBase
{

    private int m_nWarning = 1;
    private int m_nAttack = 0;

    private Vector3 m_nLaunchBulletStartPos;
    private Vector3 m_nLaunchBulletEndPos;

    private void Warning()
    {
        m_anima.PlayAnima(m_nWarning, true, 10f, -1f, -1, null);
        // Attack fires earlywarningTime minus one seconds later; for example, a value of 3 gives a
        // 2-second warning.
        Invoke("Attack", m_data.earlywarningTime - 1f);
    }

    private void Attack()
    {
        // A pause or game over skips this attack; the warning starts again for the next one.
        if (GameMgr.gameMgr.m_bIsGameOver || GameMgr.gameMgr.m_bIsGamePause)
        {
            Warning();
            return;
        }
        GameMgr.soundMgr.PlaySound(m_data.attackSound);
        m_anima.PlayAnima(m_nAttack, true, 10f, -1f, -1, null);
    }

    /// <summary>
    /// Skips the base setup, so it relies on Init for m_anima and places itself at the road edge
    /// instead of in a lane.
    /// </summary>
    public override void InitPorpInfo(PropData data, int srack, float fOffsetY)
    {
        m_PropId = data.propId;
        m_data = data;
        m_nSrack = srack;

        m_anima.SetFrameAnimaCallBack(m_nAttack, FrameCallBack);
        if (srack == 0)
        {
            transform.localPosition = new Vector3(-292f, fOffsetY);
            m_nLaunchBulletStartPos = new Vector3(-242f, fOffsetY + 50);
            m_nLaunchBulletEndPos = new Vector3(292, fOffsetY + 50);
            // The skeleton is mirrored on side 0. Its bullets start 50 units inward and 50 up, and
            // end at the far edge.
            transform.localScale = new Vector3(-1f, 1f, 1f);
        }
        else
        {
            transform.localPosition = new Vector3(292, fOffsetY);
            m_nLaunchBulletStartPos = new Vector3(242f, fOffsetY + 50);
            m_nLaunchBulletEndPos = new Vector3(-292f, fOffsetY + 50);
        }
        ResetCollisionRect();
        Warning();
    }

    private void FrameCallBack(int index)
    {
        if (index == 3)
        {
            GameMgr.propMgr.CreatePropByPropId(18, 1, 0, (prop) =>
            {
                BulletProp bp = (BulletProp)prop;
                bp.Launch(m_nLaunchBulletStartPos, m_nLaunchBulletEndPos);
                if (m_nSrack == 0)
                {
                    bp.transform.localScale = new Vector3(-1f, 1f, 1f);
                }
            });
        }
        else if (index == 4)
        {
            Warning();
        }
    }
}
