/*
 * A spider at one road edge that fires prop 17 across the road on a fixed repeat. Warning starts
 * the warning animation and schedules Attack immediately and then every earlywarningTime seconds.
 */
using UnityEngine;
using LoGameFrame;

/// <summary>
/// 蜘蛛
/// </summary>
public class Spider : PropBase
{

    private int m_nWarning = 0;

    private Vector3 m_nLaunchBulletStartPos;
    private Vector3 m_nLaunchBulletEndPos;

    private void Warning()
    {
        m_anima.PlayAnima(m_nWarning, true, 10f, -1f, -1, null);
        InvokeRepeating("Attack", 0, m_data.earlywarningTime);
    }

    private void Attack()
    {
        // The repeat keeps running; a paused or ended game only skips this shot.
        if (GameMgr.gameMgr.m_bIsGameOver || GameMgr.gameMgr.m_bIsGamePause)
        {
            return;
        }
        GameMgr.soundMgr.PlaySound(m_data.attackSound);
        GameMgr.propMgr.CreatePropByPropId(17, 1, 0, (prop) =>
        {
            BulletProp bp = (BulletProp)prop;
            bp.Launch(m_nLaunchBulletStartPos, m_nLaunchBulletEndPos);
            // Mirrors the bullet when the spider itself is mirrored on the right side.
            if (m_nSrack != 0)
            {
                bp.transform.localScale = new Vector3(-1f, 1f, 1f);
            }
        });        
    }

    public override void InitPorpInfo(PropData data, int srack, float fOffsetY)
    {
        m_PropId = data.propId;
        m_data = data;
        m_nSrack = srack;
        if (srack == 0)
        {
            // Skips the base setup. Bullets start 50 units inward from the body and end at the
            // opposite edge.
            transform.localPosition = new Vector3(-398f, fOffsetY);
            m_nLaunchBulletStartPos = new Vector3(-348f, fOffsetY);
            m_nLaunchBulletEndPos = new Vector3(398f, fOffsetY);
        }
        else
        {
            transform.localPosition = new Vector3(398f, fOffsetY);
            transform.localScale = new Vector3(-1f, 1f, 1f);
            m_nLaunchBulletStartPos = new Vector3(348f, fOffsetY);
            m_nLaunchBulletEndPos = new Vector3(-398f, fOffsetY);
        }
        Warning();
    }
}
