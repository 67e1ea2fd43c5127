/*
 * Puts a stone at the left edge (x -274) for side 0 or at the mirrored right edge (x 274)
 * otherwise, overwriting the lane x from the base setup. The collision rect keeps the lane
 * position the base computed.
 */
using UnityEngine;

/// <summary>
/// 石头类
/// </summary>
public class Stone : PropBase
{
    /// <summary>
    /// 初始化
    /// </summary>
    public override void InitPorpInfo(PropData data, int srack, float fOffsetY)
    {
        base.InitPorpInfo(data, srack, fOffsetY);

        m_PropId = data.propId;
        m_data = data;
        if (srack == 0)
        {
            transform.localPosition = new Vector3(-274f, fOffsetY);
        }
        else
        {
            transform.localPosition = new Vector3(274f, fOffsetY);
            transform.localScale = new Vector3(-1f, 1f, 1f);
        }
    }
}
