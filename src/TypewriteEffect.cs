/*
 * Watches its Text every frame. Any text that differs from what this script last wrote is taken as
 * new content and restarted from zero characters. The length then grows with elapsed time until
 * the finish callback fires.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 打字机效果: a new text on this object's Text is shown a character at a time, then the finish
/// callback runs.
/// </summary>
public class TypewriteEffect : MonoBehaviour
{
    public float charsPerSecond = 20f;

    private Text m_text;
    private string m_strContent = string.Empty;
    private string m_strShown = string.Empty;
    private float m_fTime;
    private bool m_bIsTyping;
    private Action m_finishCallBack;

    void Awake()
    {
        m_text = GetComponent<Text>();
        m_strShown = m_text.text;
    }

    void Update()
    {
        // Comparing against the last written text tells this script's own writes apart from new
        // text set from outside.
        if (m_text.text != m_strShown)
        {
            m_strContent = m_text.text;
            m_fTime = 0;
            m_bIsTyping = true;
        }
        if (!m_bIsTyping)
        {
            return;
        }
        m_fTime += Time.deltaTime;
        // At 20 characters per second, 0.27 s shows (int)5.4 = 5 characters.
        int nCount = Mathf.Min((int)(m_fTime * charsPerSecond), m_strContent.Length);
        m_strShown = m_strContent.Substring(0, nCount);
        m_text.text = m_strShown;
        // An empty new text finishes on its first frame and still runs the callback. The callback
        // is kept, so it runs after every text.
        if (nCount == m_strContent.Length)
        {
            m_bIsTyping = false;
            if (m_finishCallBack != null)
            {
                m_finishCallBack();
            }
        }
    }

    public void SetFinishCallBack(Action callBack)
    {
        m_finishCallBack = callBack;
    }
}
