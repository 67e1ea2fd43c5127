using System;
using UnityEngine;

/// <summary>
/// 补间动画基类: Play/PlayForward 从 From 到 To, PlayReverse 从 To 回到 From, 各自在延时之后开始。
/// A tween runs while enabled: a play enables it and the end disables it; one that is enabled when
/// its object starts plays at once. Reaching the end calls onFinished as it is at that moment.
/// </summary>
public abstract class LoTweenBase : MonoBehaviour
{
    public enum PlayType
    {
        Once,
        PingPong
    }

    public float duration = 1f;
    public PlayType playType = PlayType.Once;
    public bool pause;
    public Action onFinished;

    private float m_fDelay;
    private float m_fTime;
    private bool m_bIsForward = true;
    private bool m_bIsPlaying;

    void Start()
    {
        if (!m_bIsPlaying)
        {
            Play();
        }
    }

    void Update()
    {
        if (!m_bIsPlaying || pause)
        {
            return;
        }
        if (m_fDelay > 0)
        {
            m_fDelay -= Time.deltaTime;
            return;
        }
        m_fTime += Time.deltaTime;
        float factor = duration > 0 ? Mathf.Clamp01(m_fTime / duration) : 1f;
        Sample(m_bIsForward ? factor : 1f - factor);
        if (factor < 1f)
        {
            return;
        }
        if (playType == PlayType.PingPong)
        {
            m_bIsForward = !m_bIsForward;
            m_fTime = 0;
            return;
        }
        m_bIsPlaying = false;
        enabled = false;
        if (onFinished != null)
        {
            onFinished();
        }
    }

    public void Play()
    {
        PlayForward();
    }

    public void PlayForward(float delay = 0)
    {
        Begin(true, delay);
    }

    public void PlayReverse(float delay = 0)
    {
        Begin(false, delay);
    }

    private void Begin(bool isForward, float delay)
    {
        m_bIsForward = isForward;
        m_fDelay = delay;
        m_fTime = 0;
        m_bIsPlaying = true;
        enabled = true;
        if (delay <= 0)
        {
            Sample(isForward ? 0f : 1f);
        }
    }

    /// <summary>
    /// 设置进度: 0 为 From, 1 为 To
    /// </summary>
    protected abstract void Sample(float factor);
}
