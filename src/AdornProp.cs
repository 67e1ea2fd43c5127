/*
 * Places a roadside decoration that takes no collisions. After the shared prop setup it picks one
 * of the current map's two adornment sprites and loads it asynchronously. Once the sprite arrives,
 * it pins the decoration to the left or right edge and mirrors it on the right.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 路径装饰物
/// </summary>
public class AdornProp : PropBase
{
    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="data"></param>
    /// <param name="srack"></param>
    /// <param name="fOffsetY"></param>
    public override void InitPorpInfo(PropData data, int srack, float fOffsetY)
    {
        base.InitPorpInfo(data, srack, fOffsetY);

        MapData mapData = LDataMapManager.Instance.GetDataByKey(GameMgr.gameMgr.m_nCurMapId.ToString());

        string adornName = mapData.adorn1;
        // Uses adorn2 only when GetRandom(0, 2) returns 1; otherwise adorn1 stays.
        if (Utils.GetRandom(0, 2) == 1)
        {
            adornName = mapData.adorn2;
        }        

        gameObject.GetComponent<BoxCollider2D>().enabled = false;
        // Until this callback runs, the prop keeps the lane position that the base call set.
        GameMgr.loadMgr.LoadMapResAsync(adornName, (Sprite sp) =>
        {
            transform.GetChild(0).GetChild(0).GetComponent<Image>().sprite = sp;
            transform.GetChild(0).GetChild(0).GetComponent<Image>().SetNativeSize();
            // Only side 0 counts as left; any other value puts the sprite at x 491 and flips it
            // horizontally.
            if (srack == 0)
            {
                transform.localPosition = new Vector3(-491f, fOffsetY);
            }
            else
            {
                transform.localPosition = new Vector3(491f, fOffsetY);
                transform.localScale = new Vector3(-1f, 1f, 1f);
            }
        });
    }
}
