/*
 * Shared base for road props. Init must run first to add the animation component and record the
 * collider's starting size. InitPorpInfo then stores the prop data, starts the normal animation
 * and places the prop in one of five lanes. The stored size and position give a collision
 * rectangle, ShowBombEffect handles being hit, and three boolean flags are exposed for callers to
 * read and set.
 */
using UnityEngine;
using UnityEngine.UI;
using LoGameFrame;
using System;

public class PropBase : MonoBehaviour
{
    protected Animations m_anima;
    protected BoxCollider2D m_boxCollider;

    /// <summary>
    /// Collider size captured in Init; ResetBoxColliderSize and the collision rect both rely on it.
    /// </summary>
    private float m_fInitSizeWidth;
    private float m_fInitSizeHeight;

    protected PropData m_data;
    protected int m_PropId;

    private int m_nNormal = 0;

    protected Rect m_collisionRect;

    protected int m_nSrack;
    private bool m_bIsAlreadyShowScoreEffect;

    // 加分技能标志
    private bool m_bIsShowScoreEffectTag = true;
    // 躲避奖励金币标识
    private bool m_bIsDodgeRewardGoldTag = true;

    private void Awake()
    {
    }

    void Update()
    {

    }

    protected void ResetBoxColliderSize()
    {
        m_boxCollider.size = new Vector2(m_fInitSizeWidth, m_fInitSizeHeight);
    }

    protected void ChangeBoxColliderSize(float width, float height)
    {
        m_boxCollider.size = new Vector2(width, height);
    }

    /// <summary>
    /// Requires Init to have run, since m_anima is null before it. srack must be 0 to 4 to index
    /// horizontalPos.
    /// </summary>
    public virtual void InitPorpInfo(PropData data, int srack, float fOffsetY)
    {
        m_data = data;
        m_PropId = data.propId;
        m_nSrack = srack;

        m_anima.PlayAnima(m_nNormal);
        // For example, srack 3 with fOffsetY 200 puts the prop at (159.6, 200).
        transform.localPosition = new Vector3(horizontalPos[srack], fOffsetY);

        ResetCollisionRect();
    }

    public virtual void PlayAnimaByIndex(int index, bool isStopOther = true, float fPlaySpeed = 30f, float fduringTime = -1f, int fPlayCount = -1, Action callBack = null)
    {
        m_anima.PlayAnima(index, isStopOther, fPlaySpeed, fduringTime, fPlayCount, callBack);
    }

    public PropData GetPropData()
    {
        return m_data;
    }

    protected void ResetCollisionRect()
    {
        // Centres the starting collider size on the current position. At (0, 100) with a 100 by 80
        // collider, the rect is x -50, y 60, 100 wide and 80 high.
        m_collisionRect = new Rect(transform.localPosition.x - m_fInitSizeWidth * 0.5f, transform.localPosition.y - m_fInitSizeHeight * 0.5f, m_fInitSizeWidth, m_fInitSizeHeight);
    }

    public Rect GetCollisionRect()
    {
        return m_collisionRect;
    }

    public void ShowBombEffect()
    {
        // That bombEffect value skips everything below: no sound, no score and no effect.
        if (m_data.bombEffect == "-9999")
        {
            return;
        }

        GameMgr.soundMgr.PlaySound(m_data.hitSound);
 
        // Disabling the collider stops further trigger contacts from this object.
        BoxCollider2D m_boxCollider = gameObject.GetComponent<BoxCollider2D>();
        if(m_boxCollider!=null)
        m_boxCollider.enabled = false;
 
        //碰到物品时加分，碰撞一次，只加一次，这里将m_bIsShowScoreEffectTag标记为false
        if (m_data.breakScore> 0 &&m_bIsShowScoreEffectTag==true)
        {
            // 为了解决连续碰撞的问题
            m_bIsShowScoreEffectTag = false;
            GameMgr.gameMgr.AddScore(m_data.breakScore);
        }
        m_anima.StopAnima(0);//播放动画之前，停止骨骼其它状态播放
        Debug.Log("sssssssssssssssss = " + m_data.bombEffect);
        // The effect is created as a child of this prop once loading finishes.
        StartCoroutine(GameMgr.loadMgr.LoadEffectAsync(m_data.bombEffect, (bombObj) =>
        {
            GameObject effectObj = Utils.NewObject(bombObj, transform, 0f);
        }));
    }

    public bool IsScoreEffectTag
    {
        get { return m_bIsShowScoreEffectTag; }
        set { m_bIsShowScoreEffectTag = value; }
    }

    public bool IsAlreadyShowScoreEffect
    {
        get { return m_bIsAlreadyShowScoreEffect; }
        set { m_bIsAlreadyShowScoreEffect = value; }
    }

    public bool IsDodgeRewardGoldTag
    {
        get { return m_bIsDodgeRewardGoldTag; }
        set { m_bIsDodgeRewardGoldTag = value; }
    }

    public virtual void PauseMove(bool bIsPause)
    {

    }

    public void Init()
    {
        m_anima = gameObject.AddComponent<Animations>();
        m_boxCollider = gameObject.GetComponent<BoxCollider2D>();
        m_fInitSizeWidth = m_boxCollider.size.x;
        m_fInitSizeHeight = m_boxCollider.size.y;
    }

    // 道具横坐标
    public static float[] horizontalPos = {
        -319.2f,
        -159.6f,
        0,
        159.6f,
        319.2f
    };

}
