/*
 * Plays a flip-book animation in which each child object is one frame, and only the current frame
 * is kept active. Awake collects the children and hides them. Play resets the counters and shows
 * frame 0. Update then advances frames on accumulated time, wraps at the end and counts loops. A
 * completion callback fires once the loop count or the playing time reaches its limit, and a
 * separate callback reports each new frame index. The game manager's global pause flag, the Pause
 * property and an optional start delay each stop frames from advancing.
 */
using System;
using UnityEngine;

public class SpriteAnimation : MonoBehaviour
{
    bool m_isPlaying;
    Action m_callBack;
    float m_fTotalTime;
    float m_fPlaySpeed = 30;   //每秒播放多少帧动画
    int m_nCurFrameIndex;
    int m_nMaxFrameIndex;
    GameObject[] m_frames;
    bool m_isPause;
    float m_fPlayDuringTime;
    /// <summary>
    /// A value of -1 disables the time limit; any other value is a limit in seconds.
    /// </summary>
    float m_fPlayDuringMaxTime = -1;
    int m_nPlayCount;
    /// <summary>
    /// A value of -1 loops forever, so the completion callback needs a count above -1.
    /// </summary>
    int m_nPlayMaxCount = -1;
    Action<int> m_frameCallBack;
    float m_fDelayTime;
    void Awake()
    {
        m_frames = new GameObject[transform.childCount];
        for (int i = 0; i < transform.childCount; i++)
        {
            var child = transform.GetChild(i).gameObject;
            m_frames[i] = child;
            child.SetActive(false);
        }
        m_nMaxFrameIndex = m_frames.Length;
    }
    void Update()
    {
        if (GameMgr.gameMgr.m_bIsPauseAllAnimaTag)
        {
            return;
        }
        if (!m_isPlaying)
        {
            return;
        }
        if (Pause)
        {
            return;
        }
        if (m_fDelayTime > 0)
        {
            m_fDelayTime -= Time.deltaTime;
            return;
        }
        // Speed is frames per second, so at 30 the accumulator passes 1 after about 1/30 s. It is
        // then set to 0 rather than reduced by 1, so time beyond the threshold is dropped.
        m_fTotalTime += Time.deltaTime * m_fPlaySpeed;
        if (m_fTotalTime >= 1.0f)
        {
            m_nCurFrameIndex++;
            if (m_frameCallBack != null)
            {
                // Receives the new index before wrap-around, so on the last step it gets the frame
                // count rather than 0.
                m_frameCallBack(m_nCurFrameIndex);
            }
            if (m_nCurFrameIndex >= m_nMaxFrameIndex)
            {
                m_nPlayCount++;
                m_nCurFrameIndex = 0;
                // With a max count of 2, the callback runs on the second wrap and again on each
                // later wrap, because the count keeps rising and playing continues.
                if (m_nPlayCount >= m_nPlayMaxCount && m_nPlayMaxCount > -1)
                {
                    if (m_callBack != null)
                    {
                        m_callBack();
                    }
                }
            }
            UpdateFrame();
            m_fTotalTime = 0;
        }

        m_fPlayDuringTime += Time.deltaTime;
        // The duration check repeats on every Update, so once the limit is passed the callback
        // runs each frame while playing continues.
        if (m_fPlayDuringMaxTime > -1 && m_fPlayDuringTime >= m_fPlayDuringMaxTime)
        {
            if (m_callBack != null)
            {
                m_callBack();
            }
        }
    }
    public bool Pause
    {
        set
        {
            m_isPause = value;
        }
        get
        {
            return m_isPause;
        }
    }
    public void Play(float fPlaySpeed, float fduringTime = -1, int fPlayCount = -1, Action callBack = null)
    {
        gameObject.SetActive(true);
        m_isPlaying = true;
        m_fPlaySpeed = fPlaySpeed;
        m_fPlayDuringMaxTime = fduringTime;
        m_nPlayMaxCount = fPlayCount;
        m_callBack = callBack;
        m_fTotalTime = 0;
        m_fPlayDuringTime = 0;
        m_nPlayCount = 0;
        m_nCurFrameIndex = 0;
        UpdateFrame();
    }
    public void Stop()
    {
        m_isPlaying = false;
        gameObject.SetActive(false);
    }
    void UpdateFrame()
    {
        if (m_frames == null)
        {
            return;
        }
        for (int i = 0; i < m_frames.Length; i++)
        {
            if (m_nCurFrameIndex == i)
            {
                m_frames[i].SetActive(true);
            }
            else
            {
                m_frames[i].SetActive(false);
            }
        }
    }
    public float speed
    {
        get
        {
            return m_fPlaySpeed;
        }
        set
        {
            m_fPlaySpeed = value;
        }
    }
    public void SetCallBack(Action callBack)
    {
        m_callBack = callBack;
    }
    public void SetFrameCallBack(Action<int> callBack)
    {
        m_frameCallBack = callBack;
    }
    public void SetDelayTime(float fTime)
    {
        m_fDelayTime = fTime;
        // Hides all frames during the delay; the next UpdateFrame after the delay shows the
        // current frame again.
        for (int i = 0; i < m_frames.Length; i++)
        {
            m_frames[i].SetActive(false);
        }
    }
}
