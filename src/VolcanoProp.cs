/*
 * A volcano at one road edge that launches prop 16 across the road. Warning plays the warning
 * animation and invokes Attack at once and then every earlywarningTime seconds, and shots are
 * skipped while the game is paused or over.
 */
using UnityEngine;
using LoGameFrame;

/// <summary>
/// 火山
/// </summary>
public class VolcanoProp : PropBase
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
        if (GameMgr.gameMgr.m_bIsGameOver || GameMgr.gameMgr.m_bIsGamePause)
        {
            return;
        }
        GameMgr.soundMgr.PlaySound(m_data.attackSound);
        GameMgr.propMgr.CreatePropByPropId(16, 1, 0,(prop) =>
        {
            BulletProp bp = (BulletProp)prop;
            bp.Launch(m_nLaunchBulletStartPos, m_nLaunchBulletEndPos);
            // Flips the bullet on the right side, where the volcano itself is mirrored.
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
            transform.localPosition = new Vector3(-335f, fOffsetY);
            // Bullets start 50 units inward from the volcano and end at the opposite edge; on side
            // 0, for example, they fly from x -285 to x 335.
            m_nLaunchBulletStartPos = new Vector3(-285f, fOffsetY);
            m_nLaunchBulletEndPos = new Vector3(335f, fOffsetY);
        }
        else
        {
            transform.localPosition = new Vector3(335f, fOffsetY);
            transform.localScale = new Vector3(-1f, 1f, 1f);
            m_nLaunchBulletStartPos = new Vector3(285f, fOffsetY);
            m_nLaunchBulletEndPos = new Vector3(-335f, fOffsetY);
        }
        // Recomputes the collision rect at the edge position, since the base setup was skipped.
        ResetCollisionRect();
        Warning();
    }
}
