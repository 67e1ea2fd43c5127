/*
 * Drives a fixed set of sprite animations, one per child object, so that one is current at a time.
 * Awake adds a SpriteAnimation to each child and keeps them in an array by sibling order.
 * PlayAnima starts the chosen slot and, by default, stops the rest. The speed and callback setters
 * act on whichever slot PlayAnima made current. ResetCurAnimaIndex clears that choice, so the next
 * PlayAnima runs even for the same index.
 */
using UnityEngine;
using System.Collections;using System;/// <summary>
/// 动作集合(固定队形)
/// </summary>

public class Animations : MonoBehaviour
{
    /// <summary>
    /// Awake fills the five slots in sibling order. Unused slots stay null, and the loops here skip
    /// them.
    /// </summary>
    private SpriteAnimation[] m_animaList = new SpriteAnimation[5];     // 动作列表
    /// <summary>
    /// Slot last passed to PlayAnima. A value of -1 means no slot is current, which lets the next
    /// PlayAnima run for any index.
    /// </summary>
    private int curAnimaIndex = -1;

    private void Awake()
    {
        // Child i gets slot i, so child order in the hierarchy decides which index plays which
        // animation. The array has five slots.
        for (int i = 0; i < transform.childCount; ++i)
        {
            Transform child = transform.GetChild(i);
            m_animaList[i] = child.gameObject.AddComponent<SpriteAnimation>();
        }
    }

    void Update()
    {
    }

    /// <summary>
    /// 播放动作
    /// </summary>
    /// <param name="animaIndex">动作索引</param>
    /// <param name="isStopOther">是否停止其余动作</param>
    /// <param name="fPlaySpeed">动作速度</param>
    /// <param name="fduringTime">播放时间</param>
    /// <param name="fPlayCount">播放次数</param>
    /// <param name="callBack">动作播放完成回调函数（播放次数设置为1，回调有效）</param>
    public void PlayAnima(int animaIndex, bool isStopOther = true, float fPlaySpeed = 30.0f, float fduringTime = -1, int fPlayCount = -1, Action callBack = null)
    {
        // Asking again for the current slot does nothing, so a running animation is not restarted.
        // StopAnima does not clear this index, so to replay after a stop, call ResetCurAnimaIndex
        // first.
        if (animaIndex == curAnimaIndex)
            return;

        // Stored before the loop even when the index matches no filled slot. Nothing then plays,
        // but other slots are still stopped when isStopOther is true.
        curAnimaIndex = animaIndex;

        for (int i = 0; i < m_animaList.Length; ++i)
        {
            if (m_animaList[i] != null)
            {
                if (curAnimaIndex == i)
                {
                    m_animaList[i].Play(fPlaySpeed, fduringTime, fPlayCount, callBack);
                }
                else if (isStopOther)
                {
                    m_animaList[i].Stop();
                }
            }
        }
    }

    /// <summary>
    /// 停止动作
    /// </summary>
    public void StopAnima(int animaIndex)
    {
        if (m_animaList[animaIndex] != null)
        {
            m_animaList[animaIndex].Stop();
        }
        else
        {
            Debug.LogError("没有这个动作!");
        }
    }

    /// <summary>
    /// 设置动作速度
    /// </summary>
    /// <param name="fSpeed">播放速度</param>
    public void SetAnimaSpeed(float fSpeed)
    {
        // Acts on the current slot, so PlayAnima must have run first. While curAnimaIndex is -1,
        // this indexing throws.
        m_animaList[curAnimaIndex].speed = fSpeed;
    }

    /// <summary>
    /// 设置回调
    /// </summary>
    /// <param name="callBack">动作播放完成回调</param>
    public void SetAnimaCallBack(Action callBack)
    {
        // Same rule as SetAnimaSpeed: a current slot must exist, or the -1 index throws.
        m_animaList[curAnimaIndex].SetCallBack(callBack);
    }

    /// <summary>
    /// 设置某个动画的帧动画回调
    /// </summary>
    public void SetFrameAnimaCallBack(int index, Action<int> callBack)
    {
        // Takes an explicit index rather than the current one, so it can be set up before any
        // PlayAnima call.
        m_animaList[index].SetFrameCallBack(callBack);
    }

    /// <summary>
    /// 重置当前动画(重播同一动画)
    /// </summary>
    public void ResetCurAnimaIndex()
    {
        curAnimaIndex = -1;
    }
}
