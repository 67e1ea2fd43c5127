/*
 * Shows a floating "+N" gold label that rises and fades, then removes itself. Awake caches the
 * position and alpha tweens and the child text. Show starts both tweens, and the position tween's
 * finish callback schedules destruction 0.2 seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 吃星星获得金币特效
/// </summary>
public class GoldEffect : MonoBehaviour
{
    private LoTweenPosition m_tweenPos;
    private LoTweenAlpha m_tweenAlpha;
    private Text m_textGold;

    void Awake()
    {
        m_tweenPos = gameObject.GetComponent<LoTweenPosition>();
        m_tweenAlpha = gameObject.GetComponent<LoTweenAlpha>();
        // The label must be the first child and carry a Text component.
        m_textGold = transform.GetChild(0).GetComponent<Text>();
    }

    public void Show(int nGold = 10)
    {
        m_textGold.text = "+" + nGold.ToString();
        m_tweenPos.From = transform.localPosition;
        // Moves 300 units straight up in local space from wherever the label currently sits.
        m_tweenPos.To = new Vector3(transform.localPosition.x, transform.localPosition.y + 300);

        m_tweenAlpha.Play();
        m_tweenPos.Play();
        // Assigned after Play is called.
        m_tweenPos.onFinished = PlayFinished;
    }

    private void PlayFinished()
    {
        // Invoke finds the method by its name string, so renaming OnDestroySelf breaks the delay.
        Invoke("OnDestroySelf", 0.2f);
    }

    private void OnDestroySelf()
    {
        Destroy(gameObject);
    }
}
