/*
 * Short-lived prompt whose first child carries a position tween and an alpha tween. When the
 * position tween ends, the alpha tween plays in reverse while the child moves 300 units further
 * up, and the object destroys itself when the fade ends. The view moves itself to the last sibling
 * in Awake and on every frame, so it draws above its siblings.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class PropmtView : IViewTiny
{
    public Text m_textContent;

    private LoTweenAlpha m_tweenAlpha;
    private LoTweenPosition m_tweenPos;

    private void Awake()
    {
        m_tweenAlpha = transform.GetChild(0).GetComponent<LoTweenAlpha>();
        m_tweenPos = transform.GetChild(0).GetComponent<LoTweenPosition>();
        m_tweenPos.onFinished = TweenPositionFinished;
        transform.SetAsLastSibling();
    }

    private void Update()
    {
        transform.SetAsLastSibling();
    }

    private void TweenPositionFinished()
    {
        m_tweenAlpha.PlayReverse(1f);
        m_tweenAlpha.onFinished = TweenAlphaFinished;

        // Clearing the callback keeps the second position tween from calling this method again
        // when it finishes.
        m_tweenPos.onFinished = null;
        m_tweenPos.From = m_tweenPos.transform.localPosition;
        m_tweenPos.To = m_tweenPos.transform.localPosition + new Vector3(0f, 300f, 0f);
        m_tweenPos.PlayForward(1f);
    }

    private void TweenAlphaFinished()
    {
        Destroy(gameObject);
    }

    public void SetShowInfo(string strContent, string strReplace = "")
    {
        // "XXX" in the content is replaced only when a non-empty replacement is given.
        if (strReplace != string.Empty) {
            strContent = strContent.Replace("XXX", strReplace);
        }
        m_textContent.text = strContent;
        m_textContent.color = PromptColor.Colors[0];
    }
}
