/*
 * A projectile prop that flies once between two points and then removes itself from the prop
 * manager. InitPorpInfo must run before Launch, because it fetches the tween that Launch drives.
 */
using LoGameFrame;
using UnityEngine;

/// <summary>
/// 子弹类
/// </summary>
public class BulletProp : PropBase
{
    private LoTweenPosition m_tweenPos;

    public override void InitPorpInfo(PropData data, int srack, float fOffsetY)
    {
        base.InitPorpInfo(data, srack, fOffsetY);

        m_tweenPos = gameObject.GetComponent<LoTweenPosition>();
        m_tweenPos.onFinished = MoveFinished;
    }

    /// <summary>
    /// 发射
    /// </summary>
    /// <param name="s1">起点</param>
    /// <param name="e1">终点</param>
    public void Launch(Vector3 s1, Vector3 e1)
    {
        m_tweenPos.From = s1;
        m_tweenPos.To = e1;
        m_tweenPos.Play();
    }

    private void MoveFinished()
    {
        // When the flight ends, removal goes through the prop manager by this object's name.
        GameMgr.propMgr.RemovePorpByName(gameObject.name);
    }

    public override void PauseMove(bool bIsPause)
    {
        m_tweenPos.pause = bIsPause;
    }
}
