/*
 * A door prop that plays its disappear animation once, then removes itself through the prop
 * manager and runs the caller's callback.
 */
using System;
/// <summary>
/// 门
/// </summary>
public class DoorProp : PropBase
{
    private Action m_callBack;

    /// <summary>
    /// 播放门消失动画
    /// </summary>
    /// <param name="callBack">门消失动画播放完成回调</param>
    public void PlayDisappearAnima(Action callBack)
    {
        m_callBack = callBack;
        PlayAnimaByIndex(1, true, 10, -1, 1, DisappearAnimaFinished);
    }

    private void DisappearAnimaFinished()
    {
        // Removal happens before the callback, and the callback may be null.
        GameMgr.propMgr.RemovePorpByName(gameObject.name);
        if (m_callBack != null)
        {
            m_callBack();
        }
    }    
}
