/*
 * A gold box whose open call stops animation 0, plays the gold sound and adds 10 gold each time it
 * is called; it does not remove itself.
 */
using UnityEngine;
/// <summary>
/// 金币箱
/// </summary>
public class GoldBoxProp : PropBase
{   
    void Start()
    {
        
    }

    /// <summary>
    /// 播放打开金币箱动画
    /// </summary>
    public void PlayOpenBoxAnima()
    {
        m_anima.StopAnima(0);
        GameMgr.soundMgr.PlaySound(SoundType.strPropGold);
        GameMgr.gameMgr.AddGold(10);
    }

    private void OpenAnimaFinished()
    {
       
    }
}
