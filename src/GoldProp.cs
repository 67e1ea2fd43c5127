/*
 * A collectible coin that speeds up its idle animation on setup. When collected, it plays
 * animation 1 once and then removes itself through the prop manager.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 游戏地图上的金币
/// </summary>
public class GoldProp : PropBase
{    
    // Use this for initialization
    void Start()
    {

    }    

    public override void InitPorpInfo(PropData data, int srack, float fOffsetY)
    {
        base.InitPorpInfo(data, srack, fOffsetY);
        // Runs after the base call has already started the normal animation.
        m_anima.SetAnimaSpeed(10f);
    }

    /// <summary>
    /// 播放获得金币动画
    /// </summary>
    public void PlayGetGoldAnima()
    {
        PlayAnimaByIndex(1, true, 10f, -1, 1, OpenAnimaFinished);
    }

    private void OpenAnimaFinished()
    {        
        GameMgr.propMgr.RemovePorpByName(gameObject.name);
    }
}
