/*
 * Jitters localPosition around the spot it held when a shake began, by random x and y offsets
 * within shakeLevel. The z value is kept. When the time runs out, the object is put back.
 */
using UnityEngine;

/// <summary>
/// 镜头震动: shake 让 localPosition 在 time 秒内每秒抖动 fps 次，幅度不超过 level，结束后复位。
/// </summary>
public class ShakeMap : MonoBehaviour
{
    public float shakeLevel;        // 震动幅度
    public float setShakeTime;      // 震动时间
    public float shakeFps;          // 每秒震动次数

    private float m_fShakeTime;
    private float m_fFrameTime;
    private bool m_bIsShaking;
    private Vector3 m_vOriginPos;

    public void shake(float level, float time, float fps)
    {
        // If a shake starts while another is running, the first origin is kept, so repeated shakes
        // do not drift the resting spot.
        if (!m_bIsShaking)
        {
            m_vOriginPos = transform.localPosition;
        }
        shakeLevel = level;
        setShakeTime = time;
        shakeFps = fps;
        m_fShakeTime = time;
        m_fFrameTime = 0;
        m_bIsShaking = true;
    }

    void Update()
    {
        if (!m_bIsShaking)
        {
            return;
        }
        m_fShakeTime -= Time.deltaTime;
        if (m_fShakeTime <= 0)
        {
            m_bIsShaking = false;
            transform.localPosition = m_vOriginPos;
            return;
        }
        m_fFrameTime += Time.deltaTime;
        // With fps 20 a new offset is chosen once 0.05 s have gathered. The leftover time is
        // dropped on reset. With fps 0 the limit is infinite, so the object stays still until the
        // end.
        if (m_fFrameTime >= 1f / shakeFps)
        {
            m_fFrameTime = 0;
            transform.localPosition = m_vOriginPos + new Vector3(Random.Range(-shakeLevel, shakeLevel), Random.Range(-shakeLevel, shakeLevel));
        }
    }
}
