/*
 * A floating score label. Show writes the number, then the label rises 300 units while scaling,
 * and it destroys itself 0.2 seconds after the rise ends.
 */
using LoGameFrame;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 加分特效
/// </summary>
public class ScoreEffect : MonoBehaviour
{
    private LoTweenPosition m_tweenPos;
    private LoTweenScale m_tweenScale;
    private Text m_textScore;
    private void Awake()
    {
        m_tweenPos = gameObject.GetComponent<LoTweenPosition>();
        m_tweenScale = gameObject.GetComponent<LoTweenScale>();
        m_textScore = gameObject.GetComponent<Text>();
    }
    
    /// <summary>
    /// 显示
    /// </summary>
    /// <param name="nScore">分数</param>
    public void Show(int nScore = 10)
    {
        // Uses the components cached in Awake, so Awake must have run first.
        m_textScore.text = nScore.ToString();
        m_tweenPos.From = transform.localPosition;
        m_tweenPos.To = new Vector3(transform.localPosition.x, transform.localPosition.y + 300f);
        m_tweenScale.Play();
        m_tweenPos.Play();
        // The finish hook is set after Play, so it relies on the tween not finishing inside Play
        // itself.
        m_tweenPos.onFinished = PlayFinished;
    }

    private void PlayFinished()
    {
        Invoke("OnDestroySelf", 0.2f);
    }

    private void OnDestroySelf()
    {
        Destroy(gameObject);
    }
}
